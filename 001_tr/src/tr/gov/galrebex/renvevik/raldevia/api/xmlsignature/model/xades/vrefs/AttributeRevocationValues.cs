/*
 * Models a revocation-values element that is also marked as an unsigned signature property, on top
 * of RevocationValuesType. Its only own behavior is getLocalName, which returns a name computed
 * once by the static constructor. After the base type's static setup, each character of a literal
 * is XORed with a key chosen by its index modulo 5, and the interned string is stored in
 * localName. Construction, from a context or from an existing DOM element, is left to the base
 * class.
 */
using System.Runtime.CompilerServices;


#pragma warning disable 109

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs {
    [global::IKVM.Attributes.Implements(new string[] { @"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement" })]
    public class AttributeRevocationValues : RevocationValuesType, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AttributeRevocationValues(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aContext) {}
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public AttributeRevocationValues (global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aElement, aContext) {}
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]

        private static string localName;

        // Calling this empty method forces the static constructor to run, which guarantees
        // localName is assigned before later use.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TouchRevocationValues () {}

        public override string getLocalName() {
            return localName;
        }

        static AttributeRevocationValues () {
            RevocationValuesType.InitializeStatics();
            char[] chars = "S%b38p$b$\u0003w'y\"0f8y/\u0007s=c$\"".ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int key;
                // Index 8 gives 8 % 5 = 3 and key 65; indexes 1, 6, 11 and indexes 4, 9, 14 all
                // share key 81.
                switch (i % 5) {
                case 0:
                    key = 18;
                    break;
                case 1:
                    key = 81;
                    break;
                case 2:
                    key = 22;
                    break;
                case 3:
                    key = 65;
                    break;
                default:
                    key = 81;
                    break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            localName = string.Intern(new string(chars));
        }
    }
}
