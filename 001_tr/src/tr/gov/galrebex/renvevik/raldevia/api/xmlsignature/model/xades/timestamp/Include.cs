/*
 * Wraps a DOM element that carries a URI string and an optional Boolean flag, keeping both in
 * fields and mirroring each into an attribute of the element. One constructor reads both
 * attributes from an existing element, and the other builds a new element from given values. The
 * setters update the field and the attribute together so they stay in step. Attribute and local
 * names come from the Names table, which the static constructor builds once through Decode.
 */
using System;

using IKVM.Attributes;

using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using j = java;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp {
    
    
    public class Include : XAdESBaseElement {
        private string mURI;
        private java.lang.Boolean mReferencedData;
        private static readonly string[] Names;

        public static void RunStaticInitializer() {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public Include(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext) {
            // The URI is read from the attribute named by Names[1] and the flag from Names[0],
            // both without a namespace.
            mURI = mElement.getAttributeNS(null, Names[1]);
            string referencedData = mElement.getAttributeNS(null, Names[0]);
            // The flag stays null only when the read gives null. Otherwise Boolean.valueOf yields
            // true just for the text "true" in any letter case, and any other text becomes false.
            if (referencedData != null) {
                mReferencedData = java.lang.Boolean.valueOf(referencedData);
            }
        }

        public Include(Context aContext, string aURI, java.lang.Boolean aReferencedData) : base(aContext) {
            mURI = aURI;
            mReferencedData = aReferencedData;
            mElement.setAttributeNS(null, Names[1], mURI);
            // A null flag leaves the attribute off, so the element carries it only when a value
            // was given.
            if ((object)aReferencedData != null) {
                mElement.setAttributeNS(null, Names[0], aReferencedData.toString());
            }
        }

        public virtual string getURI() {
            return mURI;
        }

        public virtual java.lang.Boolean getReferencedData() {
            return mReferencedData;
        }

        public virtual void setURI(string aURI) {
            mURI = aURI;
            mElement.setAttributeNS(null, Names[1], mURI);
        }

        public virtual void setReferencedData(java.lang.Boolean aReferencedData) {
            mReferencedData = aReferencedData;
            // Clearing to null removes the attribute instead of writing a placeholder value, which
            // matches the constructor that omits it.
            if ((object)aReferencedData == null) {
                mElement.removeAttributeNS(null, Names[0]);
            } else {
                mElement.setAttributeNS(null, Names[0], aReferencedData.toString());
            }
        }

        public override string getLocalName() {
            return Names[2];
        }

        private static int KeyAt(int index) {
            // Keys repeat every five positions. For example, index 7 gives 7 % 5 = 2 and so uses
            // the same key as index 2.
            switch (index % 5) {
            case 0:
                return 34;
            case 1:
                return 122;
            case 2:
                return 47;
            case 3:
                return 87;
            default:
                return 66;
            }
        }

        /// <summary>
        /// XORs each char with KeyAt(i), so applying it twice returns the input. The result is
        /// interned so equal names share one instance.
        /// </summary>
        private static string Decode(string value) {
            char[] chars = java.lang.String.instancehelper_toCharArray(value);
            for (int i = 0; i < chars.Length; i++) {
                chars[i] = (char)(chars[i] ^ KeyAt(i));
            }
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }

        static Include() {
            // Called before the table is built, so whatever base setup it performs comes before
            // any name is decoded.
            XAdESBaseElement.EnsureBaseInitialized();
            Names = new string[] {
                Decode("P\u001FI20G\u0014L2&f\u001B[6"),
                Decode("w(f"),
                Decode("k\u0014L;7F\u001F")
            };
        }
    }
}
