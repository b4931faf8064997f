/*
 * Holds an ASN.1 value with three optional members (a CRL list, a basic OCSP response list and
 * other revocation values) and converts it to and from BER. decode reads the members in tag order
 * [0], [1], [2] from a Asn1BerDecodeBuffer and rejects an out-of-order member, while encode writes
 * them into a Asn1BerEncodeBuffer. The static constructor fills the PrintLabels used by print and
 * calls Asn1Type.setKey once, when the class is first initialized. init is the shared reset used
 * by the default constructor and by decode, so a reused instance never keeps members from an
 * earlier decode.
 */
#pragma warning disable 109


namespace tr.gov.galrebex.renvevik.raldevia.asn.cms {
    [global::System.Serializable]
    public class RevocationValues : com.garlabex.asn1j.runtime.Asn1Type {
        private new const long serialVersionUID = 55L;
        /// <summary>
        /// A null member means it is absent; encode skips it and decode leaves it null unless its
        /// tag is present.
        /// </summary>
        public global::tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfCertificateList crlVals;
        public global::tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfBasicOCSPResponse ocspVals;
        public global::tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherRevVals otherRevVals;
        /// <summary>
        /// Set only in the static constructor; print reads indices 2, 3, 1 and 0 in that order, so
        /// the array must keep exactly four entries.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string[] PrintLabels;
        
        [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RunStaticInitializer() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RevocationValues() {
            this.init();
        }
        
        /// <summary>
        /// Clears all three members; decode calls it first, so a member missing from the input ends
        /// up null.
        /// </summary>
        public virtual void init() {
            this.crlVals = null;
            this.ocspVals = null;
            this.otherRevVals = null;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RevocationValues(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfCertificateList crlVals_, global::tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfBasicOCSPResponse ocspVals_, global::tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherRevVals otherRevVals_
        ) {
            this.crlVals = crlVals_;
            this.ocspVals = ocspVals_;
            this.otherRevVals = otherRevVals_;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(
        new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", 
        "java.io.IOException"})]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            // With an explicit outer tag the length comes from matching Asn1Tag.azl in the buffer,
            // and otherwise the caller's implicitLength is used; both are passed to the context
            // that bounds the member reads.
            int length = (@explicit) ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
            
            this.init();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            global::com.garlabex.asn1j.runtime.IntHolder elemLength = new global::com.garlabex.asn1j.runtime.IntHolder();
            // Each member has class 128, form 32 and its own tag number (0, 1 or 2), and is
            // optional: if matchElemTag finds no match, the member stays null and the next tag is
            // tried.
            if (context.matchElemTag((short)128, (short)32, 0, elemLength, true)) {
                int startCount = buffer.getByteCount();
                this.crlVals = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfCertificateList();
                // The member is decoded with its own explicit tag, inside the length that
                // matchElemTag stored in elemLength.
                this.crlVals.decode(buffer, true, elemLength.value);
                // When the member length is -9999 no byte count can be checked, so a closing EOC
                // tag is matched here instead.
                if (elemLength.value == -9999) global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
                // Bytes read by the member must equal its declared length; for a declared length
                // of 100 with 98 bytes read, Asn1InvalidLengthException is thrown, unless the
                // length is -9999.
                int consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value) {
                    if (elemLength.value != -9999) throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            
            if (context.matchElemTag((short)128, (short)32, 1, elemLength, true)) {
                int startCount = buffer.getByteCount();
                this.ocspVals = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfBasicOCSPResponse();
                this.ocspVals.decode(buffer, true, elemLength.value);
                if (elemLength.value == -9999) global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
                int consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value) {
                    if (elemLength.value != -9999) throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            
            if (context.matchElemTag((short)128, (short)32, 2, elemLength, true)) {
                int startCount = buffer.getByteCount();
                this.otherRevVals = new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherRevVals();
                this.otherRevVals.decode(buffer, true, elemLength.value);
                if (elemLength.value == -9999) global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
                int consumed = buffer.getByteCount() - startCount;
                if (consumed != elemLength.value) {
                    if (elemLength.value != -9999) throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            
            // If bytes remain and the next tag is [0], [1] or [2], the members were out of order;
            // for input [1] then [0], [1] is decoded, [0] is left over here, and
            // Asn1SeqOrderException is thrown.
            if (!context.expired()) {
                global::com.garlabex.asn1j.runtime.Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals((short)128, (short)32, 0) || nextTag.equals((short)128, (short)32, 1) || nextTag.equals((short)128, (short)32, 2)) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
            // The outer value's own EOC is matched only when its explicit length was -9999; an
            // implicit caller handles its own end.
            if (@explicit && length == -9999) global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.EOC);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.ThrowsAttribute(
        new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            int totalLength = 0;
            int elementLength;
            // Each tag and length is written after its content, so members go in last to first
            // (otherRevVals, ocspVals, crlVals), which gives [0], [1], [2] order in the finished
            // output.
            if (this.otherRevVals != null) {
                elementLength = this.otherRevVals.encode(buffer, true);
                // The returned length covers the member's content plus its tag and length bytes,
                // and that sum is added to the total.
                elementLength += buffer.encodeTagAndLength((short)128, (short)32, 2, elementLength);
                totalLength += elementLength;
            }
            
            if (this.ocspVals != null) {
                elementLength = this.ocspVals.encode(buffer, true);
                elementLength += buffer.encodeTagAndLength((short)128, (short)32, 1, elementLength);
                totalLength += elementLength;
            }
            
            if (this.crlVals != null) {
                elementLength = this.crlVals.encode(buffer, true);
                elementLength += buffer.encodeTagAndLength((short)128, (short)32, 0, elementLength);
                totalLength += elementLength;
            }
            
            // Only with @explicit is an outer Asn1Tag.azl header added around the summed member
            // lengths; the return value includes it.
            if (@explicit) {
                totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
            }
            
            return totalLength;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level) {
            this.indent(_out, _level);
            // Prints the name with label 2, then each present member one level deeper, then a
            // closing brace at the same indent level.
            _out.println(new java.lang.StringBuilder().append(_varName).append(PrintLabels[2]).toString());
            if (this.crlVals != null)
                this.crlVals.print(_out, PrintLabels[3], _level + 1);
            
            if (this.ocspVals != null)
                this.ocspVals.print(_out, PrintLabels[1], _level + 1);
            
            if (this.otherRevVals != null)
                this.otherRevVals.print(_out, PrintLabels[0], _level + 1);
            
            this.indent(_out, _level);
            _out.println("}");
        }
        
        /// <summary>
        /// Transforms each character by XOR with a mask chosen by its index mod 5; for example,
        /// index 7 gives 7 % 5 = 2 and mask 117.
        /// </summary>
        private static string DecodeLabel(string encoded) {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++) {
                int mask;
                switch (index % 5) {
                    case 0:
                        mask = 105;
                        break;
                    case 1:
                        mask = 14;
                        break;
                    case 2:
                        mask = 117;
                        break;
                    case 3:
                        mask = 109;
                        break;
                    default:
                        mask = 39;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            // Interning means that equal results share a single string instance.
            return string.Intern(new string(chars));
        }
        
        static RevocationValues() {
            string[] labels = new string[4];
            labels[0] = DecodeLabel(", otherRevVals=");
            labels[1] = DecodeLabel("; ocspVals=");
            labels[2] = DecodeLabel("Iu");
            labels[3] = DecodeLabel("\n|\u0019;F\u0005}");
            PrintLabels = labels;
            // Runs once during class initialization, after the labels are set.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cms.SecondaryBlob.TimestampKey);
        }
        
        [global::IKVM.Attributes.HideFromJavaAttribute]
        protected RevocationValues(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e) {
        }
    }
}
