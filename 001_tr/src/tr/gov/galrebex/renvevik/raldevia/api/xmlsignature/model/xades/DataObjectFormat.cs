/*
 * Models a DataObjectFormat element of an XAdES signature. It is either built from given values,
 * which it writes into mElement, or read back from an existing DOM element. Both constructors
 * require an object reference and at least one of description, object identifier or MIME type;
 * they throw XMLSignatureException otherwise. Attribute names, element names, namespace text and
 * error messages all come from a shared string table that the static constructor fills once before
 * any instance is made.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades {
    
    public class DataObjectFormat : XAdESBaseElement {

        private string objectReference;
        private string description;
        private ObjectIdentifier objectIdentifier;
        private string mimeType;
        private string encoding;
        /// <summary>
        /// Table of names and message texts that both constructors and getLocalName index into;
        /// entry 1 is passed as the namespace for every child element.
        /// </summary>
        private static string[] strings;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public DataObjectFormat(Context aContext, string aObjectReference, string aDescription, ObjectIdentifier aObjectIdentifier, string aMIMEType, string aEncoding) : base(aContext) {
            addLineBreak();
            this.objectReference = aObjectReference;
            this.description = aDescription;
            this.objectIdentifier = aObjectIdentifier;
            this.mimeType = aMIMEType;
            this.encoding = aEncoding;
            // Only null is rejected here, while the parsing constructor also rejects references
            // that are blank after trimming.
            if (objectReference == null) {
                throw new XMLSignatureException(DataObjectFormat.strings[6], new object[1] {
                    DataObjectFormat.strings[3]
                });
            }
            // Encoding alone does not satisfy this rule, so a call that passes only a reference
            // and an encoding throws.
            if (description == null && objectIdentifier == null && mimeType == null) {
                throw new XMLSignatureException(DataObjectFormat.strings[5]);
            }
            // The reference attribute is set before any child is added, and the children that are
            // present follow in a fixed order: description, identifier, MIME type, encoding.
            this.mElement.setAttributeNS(null, DataObjectFormat.strings[3], this.objectReference);
            if (this.description != null) {
                this.insertTextElement(DataObjectFormat.strings[1], DataObjectFormat.strings[7], this.description);
            }
            if (this.objectIdentifier != null) {
                // The identifier brings its own element, which is appended as is and followed by a
                // line break, instead of being written as a text child.
                this.mElement.appendChild(this.objectIdentifier.getElement());
                this.addLineBreak();
            }
            if (this.mimeType != null) {
                this.insertTextElement(DataObjectFormat.strings[1], DataObjectFormat.strings[8], this.mimeType);
            }
            if (this.encoding != null) {
                this.insertTextElement(DataObjectFormat.strings[1], DataObjectFormat.strings[4], this.encoding);
            }
        }

        [IKVM.Attributes.ThrowsAttribute(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataObjectFormat(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext) {
            this.objectReference = this.mElement.getAttributeNS(null, DataObjectFormat.strings[3]);
            // Trimming also rejects whitespace-only values: "  " trims to length 0, which is less
            // than 1, so it throws.
            if (objectReference == null || java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(this.objectReference)) < 1) {
                throw new XMLSignatureException(DataObjectFormat.strings[6], new object[1] {
                    DataObjectFormat.strings[3]
                });
            }
            // The identifier is only looked up here; it is wrapped in an ObjectIdentifier after
            // validation, so the check below tests the raw element's presence.
            org.w3c.dom.Element identifierElement = this.selectChildElement(DataObjectFormat.strings[1], DataObjectFormat.strings[2]);
            this.description = this.getChildText(DataObjectFormat.strings[1], DataObjectFormat.strings[7]);
            this.mimeType = this.getChildText(DataObjectFormat.strings[1], DataObjectFormat.strings[8]);
            this.encoding = this.getChildText(DataObjectFormat.strings[1], DataObjectFormat.strings[4]);
            // This is the same presence rule as the building constructor, so a parsed element that
            // has only an encoding is refused.
            if (description == null && identifierElement == null && mimeType == null) {
                throw new XMLSignatureException(DataObjectFormat.strings[5]);
            }
            if (identifierElement != null) {
                this.objectIdentifier = new ObjectIdentifier(identifierElement, this.mContext);
            }
        }

        public virtual string getObjectReference() {
            return this.objectReference;
        }

        public virtual string getDescription() {
            return this.description;
        }

        public virtual ObjectIdentifier getObjectIdentifier() {
            return this.objectIdentifier;
        }

        public virtual string getMIMEType() {
            return this.mimeType;
        }

        public virtual string getEncoding() {
            return this.encoding;
        }

        /// <summary>
        /// The element's local name comes from entry 0 of the table instead of a literal.
        /// </summary>
        public override string getLocalName() {
            return DataObjectFormat.strings[0];
        }

        /// <summary>
        /// Each character is XORed with one of five masks, chosen by its position modulo 5. For
        /// example, index 7 gives 7 % 5 = 2, so the mask is 89. Applying the same XOR again
        /// restores the input. The result is interned, so equal outputs share one instance.
        /// </summary>
        private static string Decode(string encoded) {
            char[] chars = encoded.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0: mask = 47; break;
                    case 1: mask = 84; break;
                    case 2: mask = 89; break;
                    case 3: mask = 62; break;
                    default: mask = 88; break;
                }
                chars[i] = (char) (chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// The runtime runs this before the first instance or static use, so strings is filled
        /// before any constructor reads it.
        /// </summary>
        static DataObjectFormat() {
            string[] rw = new string[9];
            rw[0] = Decode("k5-_\u0017M><],i;+S9[");
            rw[1] = Decode("G -Nb\u0000{,L1\u00011-M1\u0001;+Yw\u001Fe`\u000Ek\u0000\"h\u0010k\u0001fz");
            rw[2] = Decode("`63[;[\u001D=[6[=?W=]");
            rw[3] = Decode("`63[;[\u0006<X=]17]=");
            rw[4] = Decode("j::Q<F:>");
            rw[5] = Decode("L;+[vB;=[4\u000190M+F:>z9[5\u0016\\2J7-x7]98J\u001B@:-[6[");
            rw[6] = Decode("J&+Q*\\z7K4C");
            rw[7] = Decode("k1*]*F$-W7A");
            rw[8] = Decode("b=4[\u000CV$<");
            strings = rw;
        }
    }
}
