/*
 * Holds a two-part ASN.1 SEQUENCE of an INTEGER (anahNo) and an OCTET STRING (veri), and reads,
 * writes and prints it in BER. decode requires anahNo then veri inside the outer length, and
 * encode writes the parts in the reverse order before the outer header. Both methods reject a
 * missing part, and both they and print label the parts with strings from texts. texts is built
 * once in the static constructor, which also passes ByteTable.Data to the runtime.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia {
    [System.Serializable]
    public class ESYAVTVeri : global::com.garlabex.asn1j.runtime.Asn1Type {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// Universal INTEGER element (tag 2); null after init until it is assigned or decoded.
        /// </summary>
        public global::com.garlabex.asn1j.runtime.Asn1Integer anahNo;
        /// <summary>
        /// Universal OCTET STRING element (tag 4); null after init until it is assigned or decoded.
        /// </summary>
        public global::com.garlabex.asn1j.runtime.Asn1OctetString veri;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static readonly string[] texts;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void NoOperationAlt() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ESYAVTVeri() {
            init();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ESYAVTVeri(long anahNo_, byte[] veri_) {
            anahNo = new global::com.garlabex.asn1j.runtime.Asn1Integer(anahNo_);
            veri = new global::com.garlabex.asn1j.runtime.Asn1OctetString(veri_);
        }
        public virtual void init() {
            anahNo = null;
            veri = null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ESYAVTVeri(global::com.garlabex.asn1j.runtime.Asn1Integer anahNo_, global::com.garlabex.asn1j.runtime.Asn1OctetString veri_) {
            anahNo = anahNo_;
            veri = veri_;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            // When explicit, the outer tag is matched here and its length is read; otherwise the
            // caller has already consumed the tag and passes the content length.
            int length = @explicit
                ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl)
                : implicitLength;
            // Drops values from any earlier decode before reading.
            init();
            // Bounds the element matching below to the outer content length.
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            global::com.garlabex.asn1j.runtime.IntHolder elementLength = new global::com.garlabex.asn1j.runtime.IntHolder();
            // The INTEGER must come first; its length lands in elementLength for the decode call.
            if (!context.matchElemTag((short)0, (short)0, 2, elementLength, false)) {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, texts[1]);
            }
            anahNo = new global::com.garlabex.asn1j.runtime.Asn1Integer();
            anahNo.decode(buffer, true, elementLength.value);
            if (!context.matchElemTag((short)0, (short)0, 4, elementLength, false)) {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, texts[0]);
            }
            veri = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
            veri.decode(buffer, true, elementLength.value);
            // If content remains and the next tag is another INTEGER or OCTET STRING, that is an
            // element out of order; any other trailing tag passes without error.
            if (!context.expired()) {
                global::com.garlabex.asn1j.runtime.Asn1Tag tag = buffer.peekTag();
                if (tag.equals((short)0, (short)0, 2) || tag.equals((short)0, (short)0, 4)) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            int length = 0;
            // Parts go in the reverse of decode's order, and the outer header comes last because
            // it needs the summed length.
            if ((object)veri == null) {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(texts[0]);
            }
            length += veri.encode(buffer, true);
            if ((object)anahNo == null) {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(texts[1]);
            }
            length += anahNo.encode(buffer, true);
            if (@explicit) {
                length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
            }
            // Total bytes written; for example, 6 for veri plus 3 for anahNo gives 9, plus the
            // header bytes when explicit.
            return length;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            // Prints the name line, each non-null part one level deeper, then a closing brace at
            // the original level.
            indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(texts[2]).toString());
            if ((object)anahNo != null) {
                anahNo.print(_out, texts[1], _level + 1);
            }
            if ((object)veri != null) {
                veri.print(_out, texts[0], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
        /// <summary>
        /// XORs each char with a mask chosen by index mod 5 from 52, 40, 99, 94, 127; for example,
        /// index 7 gives 7 % 5 = 2 and mask 99.
        /// </summary>
        private static string Reveal(string value) {
            char[] chars = value.ToCharArray();
            for (int index = 0; index < chars.Length; index++) {
                int mask;
                switch (index % 5) {
                case 0:
                    mask = 52;
                    break;
                case 1:
                    mask = 40;
                    break;
                case 2:
                    mask = 99;
                    break;
                case 3:
                    mask = 94;
                    break;
                default:
                    mask = 127;
                    break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            // Interning returns one shared instance for equal strings.
            return string.Intern(new string(chars));
        }
        static ESYAVTVeri() {
            texts = new string[3];
            texts[0] = Reveal("BM\u00117");
            texts[1] = Reveal("UF\u000261[");
            texts[2] = Reveal("\u0014S");
            // Runs after texts is filled, each time the class initializes.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        protected ESYAVTVeri(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    }
}
