/*
 * Wraps a DOM element holding a digest algorithm, a digest value and an optional URI. Parsing
 * finds the digest method element from the first child, reads its algorithm attribute, then reads
 * the next element's text as base64 digest bytes, plus the URI attribute. When the object is built
 * from values, and after every setter, setupChildren clears the element and writes it again from
 * the fields. The fields are therefore the source of truth, and each change costs a full rebuild.
 * Names are decoded once in the static constructor and supply the element and attribute names.
 */
using System;

using IKVM.Attributes;

using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using org.w3c.dom;
using j = java;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp {
    
    
    public class ReferenceInfo : XAdESBaseElement {
        private DigestMethod mDigestMethod;
        private byte[] mDigestValue;
        private string mURI;
        private static readonly string[] Names;

        public static void RunStaticInitializer() {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public ReferenceInfo(Element aElement, Context aContext) : base(aElement, aContext) {
            // Relies on order: the digest method is located starting from the first child node,
            // and the digest value starting from the node right after the method element.
            Element digestMethodElement = XmlUtil.getNextElement(((Node)aElement).getFirstChild());
            string algorithm = getAttribute(digestMethodElement, Names[5]);
            // The algorithm text becomes a DigestMethod here, and later rebuilds write it back
            // through getUrl.
            mDigestMethod = DigestMethod.resolve(algorithm);
            Element digestValueElement = XmlUtil.getNextElement(((Node)digestMethodElement).getNextSibling());
            mDigestValue = XmlUtil.getBase64DecodedText(digestValueElement);
            mURI = getAttribute(mElement, Names[3]);
        }

        /// <summary>
        /// Builds a fresh element from values. aDigestMethod must be non-null, since setupChildren
        /// calls getUrl on it, and the digest array is stored as passed, not copied.
        /// </summary>
        public ReferenceInfo(Context aContext, DigestMethod aDigestMethod, byte[] aDigestValue, string aURI) : base(aContext) {
            mDigestMethod = aDigestMethod;
            mDigestValue = aDigestValue;
            mURI = aURI;
            setupChildren();
        }

        /// <summary>
        /// Rebuilds in a fixed order: remove every child, add a line break, insert the method
        /// element with its algorithm attribute, then the value element with base64 text, then the
        /// URI and Id attributes. Removing children first keeps each rebuild from appending
        /// duplicate children.
        /// </summary>
        private void setupChildren() {
            XmlUtil.removeChildren(mElement);
            addLineBreak();
            Element digestMethodElement = insertElement(Names[6], Names[2]);
            digestMethodElement.setAttribute(Names[5], mDigestMethod.getUrl());
            Element digestValueElement = insertElement(Names[6], Names[4]);
            XmlUtil.setBase64EncodedText(digestValueElement, mDigestValue);
            // A null URI or Id is skipped, so only values that are set are written as attributes.
            if (mURI != null) {
                mElement.setAttributeNS(null, Names[3], mURI);
            }
            // mId comes from the base element and is written under the name Names[1].
            if (mId != null) {
                mElement.setAttributeNS(null, Names[1], mId);
            }
        }

        public virtual DigestMethod getDigestMethod() {
            return mDigestMethod;
        }

        public virtual void setDigestMethod(DigestMethod aDigestMethod) {
            mDigestMethod = aDigestMethod;
            setupChildren();
        }

        public virtual byte[] getDigestValue() {
            return mDigestValue;
        }

        /// <summary>
        /// Each setter stores its value and then rebuilds all children, so the element never lags
        /// behind the fields.
        /// </summary>
        public virtual void setDigestValue(byte[] aDigestValue) {
            mDigestValue = aDigestValue;
            setupChildren();
        }

        public virtual string getURI() {
            return mURI;
        }

        public virtual void setURI(string aURI) {
            mURI = aURI;
            setupChildren();
        }

        public override string getLocalName() {
            return Names[0];
        }

        /// <summary>
        /// The key cycles every five positions. For example, index 12 gives 12 % 5 = 2 and uses the
        /// key for position 2.
        /// </summary>
        private static int KeyAt(int index) {
            switch (index % 5) {
            case 0:
                return 80;
            case 1:
                return 35;
            case 2:
                return 121;
            case 3:
                return 90;
            default:
                return 45;
            }
        }

        /// <summary>
        /// XORs each char with KeyAt(i) and interns the resulting string.
        /// </summary>
        private static string Decode(string value) {
            char[] chars = java.lang.String.instancehelper_toCharArray(value);
            for (int i = 0; i < chars.Length; i++) {
                chars[i] = (char)(chars[i] ^ KeyAt(i));
            }
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }

        static ReferenceInfo() {
            // Called before decoding, so base setup comes before the names table is filled.
            XAdESBaseElement.EnsureBaseInitialized();
            Names = new string[] {
                Decode(""),
                Decode("\u0019G"),
                Decode(""),
                Decode("\u0005q0"),
                Decode(""),
                Decode(""),
                Decode("")
            };
        }
    }
}
