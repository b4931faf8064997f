/*
 * Models an ASN.1 sequence with two required, context-tagged components: a general-string realm at
 * [0] and a PrincipalName at [1]. decode reads them from a BER buffer in tag order and rejects a
 * missing component or a length mismatch. encode writes them back in reverse and returns the byte
 * count. equals and hashCode compare the two fields with null-aware logic. print dumps a nested,
 * indented view. The static labels array supplies the component names used in exceptions and
 * printed output.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
    [Serializable]
    public class KRB5PrincipalName : Asn1Type {
        
        /// <summary>
        /// Runs once before first use: fills labels and calls Asn1Type.setKey. labels[0] names
        /// principalName, labels[1] names realm, and labels[2] is appended to the variable name in
        /// print's header line.
        /// </summary>
        static KRB5PrincipalName() {
            string[] texts = new string[3];
            texts[0] = Unscramble("i4y\u000B|p6q\tQx+u");
            texts[1] = Unscramble("k#q\tr");
            texts[2] = Unscramble("9=");
            KRB5PrincipalName.labels = texts;
            Asn1Type.setKey(BinaryData.EncodedBytes);
        }
        
        private const long serialVersionUID = 55L;
        
        private const short ContextClass = 128;
        
        private const short ConstructedForm = 32;
        
        public Asn1GeneralString realm;
        
        public PrincipalName principalName;
        
        private static string[] labels;
        
        /// <summary>
        /// XORs each char with a mask that repeats every five positions, so position 7 uses the
        /// mask for 7 % 5 = 2. The result is interned, so equal outputs share one instance.
        /// </summary>
        private static string Unscramble(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0:
                        mask = 25;
                        break;
                    case 1:
                        mask = 70;
                        break;
                    case 2:
                        mask = 16;
                        break;
                    case 3:
                        mask = 101;
                        break;
                    default:
                        mask = 31;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void EmptyInitializer() {
        }
        
        /// <summary>
        /// decode calls this before reading, so a failed decode leaves unset components as null
        /// rather than values from an earlier decode.
        /// </summary>
        public virtual void ClearFields() {
            this.realm = null;
            this.principalName = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KRB5PrincipalName()
            : base() {
            this.ClearFields();
        }
        
        /// <summary>
        /// Stores the arguments as given, with no null check; a null component is only rejected
        /// later, by encode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KRB5PrincipalName(Asn1GeneralString realm_, PrincipalName principalName_)
            : base() {
            this.realm = realm_;
            this.principalName = principalName_;
        }
        
        /// <summary>
        /// Wraps the plain string in an Asn1GeneralString and chains to the other constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KRB5PrincipalName(string realm_, PrincipalName principalName_)
            : this(new Asn1GeneralString(realm_), principalName_) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            if (System.Runtime.CompilerServices.RuntimeHelpers.Equals(this, obj)) {
                return true;
            }
            if (!(obj is KRB5PrincipalName)) {
                return false;
            }
            KRB5PrincipalName other = (KRB5PrincipalName)obj;
            if (this.realm == null) {
                if (other.realm != null) {
                    return false;
                }
            }
            else if (!this.realm.equals(other.realm)) {
                return false;
            }
            if (this.principalName == null) {
                if (other.principalName != null) {
                    return false;
                }
            }
            else if (!this.principalName.equals(other.principalName)) {
                return false;
            }
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode() {
            // Starts at 1 and folds in each non-null field with a multiplier of 31. With both
            // fields null the result is 1. If only realm is set and its hash is 5, the result is
            // 31*1+5 = 36.
            int num = 1;
            if (this.realm != null) {
                num = 31 * num + this.realm.hashCode();
            }
            if (this.principalName != null) {
                num = 31 * num + this.principalName.hashCode();
            }
            return num;
        }
        
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            bool validationOn = AlgorithmIdentifier.IsEnabled;
            // When explicit, the outer tag is matched and its length is taken from the buffer.
            // Otherwise the caller passes the content length in implicitLength.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            this.ClearFields();
            // The context bounds reads to length bytes. Every matchElemTag call writes the matched
            // element's length into intHolder, which is reused for both components.
            Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
            IntHolder intHolder = new IntHolder();
            // Realm must come first under tag [0]; if it is absent, the exception names the realm
            // label.
            if (!asn1BerDecodeContext.matchElemTag(ContextClass, ConstructedForm, 0, intHolder, true)) {
                throw new Asn1MissingRequiredException(buffer, KRB5PrincipalName.labels[1]);
            }
            this.realm = new Asn1GeneralString();
            this.realm.decode(buffer, true, intHolder.value);
            if (validationOn) {
                throw new Asn1MissingRequiredException(buffer, KRB5PrincipalName.labels[1]);
            }
            if (!asn1BerDecodeContext.matchElemTag(ContextClass, ConstructedForm, 1, intHolder, true)) {
                throw new Asn1MissingRequiredException(buffer, KRB5PrincipalName.labels[0]);
            }
            // The byte count is sampled before and after decoding principalName, so the bytes
            // consumed can be checked against the length declared in the [1] tag. The check is
            // skipped when that length is -9999.
            int byteCount = buffer.getByteCount();
            this.principalName = new PrincipalName();
            this.principalName.decode(buffer, true, intHolder.value);
            int consumed = buffer.getByteCount() - byteCount;
            if (consumed != intHolder.value && intHolder.value != -9999) {
                throw new Asn1InvalidLengthException();
            }
            if (validationOn) {
                throw new Asn1MissingRequiredException(buffer, KRB5PrincipalName.labels[0]);
            }
            // If content remains after both components, a further [0] or [1] tag means a component
            // appeared again or out of order, so it is rejected.
            if (!asn1BerDecodeContext.expired()) {
                Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(ContextClass, ConstructedForm, 0) || nextTag.equals(ContextClass, ConstructedForm, 1)) {
                    throw new Asn1SeqOrderException();
                }
            }
        }
        
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
            bool validationOn = AlgorithmIdentifier.IsEnabled;
            int num3 = 0;
            // Both components are required. A missing one raises an exception naming its label
            // before anything else is written for it.
            if (this.principalName == null || validationOn) {
                throw new Asn1MissingRequiredException(KRB5PrincipalName.labels[0]);
            }
            // Encoding runs in reverse field order: principalName and its [1] tag first, then
            // realm and its [0] tag. Each tag's length is the inner byte count just returned.
            int num4 = this.principalName.encode(buffer, true);
            num4 += buffer.encodeTagAndLength(ContextClass, ConstructedForm, 1, num4);
            num3 += num4;
            if (this.realm == null || validationOn) {
                throw new Asn1MissingRequiredException(KRB5PrincipalName.labels[1]);
            }
            int num5 = this.realm.encode(buffer, true);
            num5 += buffer.encodeTagAndLength(ContextClass, ConstructedForm, 0, num5);
            num3 += num5;
            if (@explicit) {
                // Adds the outer sequence tag only when explicit. For example, 22 bytes for [1]
                // plus 12 bytes for [0] gives 34 content bytes, and the header is added on top of
                // those 34.
                num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
            }
            return num3;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level) {
            this.indent(_out, _level);
            _out.println(new java.lang.StringBuilder().append(_varName).append(KRB5PrincipalName.labels[2]).toString());
            if (this.realm != null) {
                this.realm.print(_out, KRB5PrincipalName.labels[1], _level + 1);
            }
            if (this.principalName != null) {
                this.principalName.print(_out, KRB5PrincipalName.labels[0], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }
        
        /// <summary>
        /// Deserialization constructor; it passes info and context to the base class and sets no
        /// fields here.
        /// </summary>
        [HideFromJava]
        protected KRB5PrincipalName(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
