/*
 * Represents a revocation-references element as a CompleteRevocationRefs subtype whose only own
 * behavior is its local name. The static constructor first runs the base class's static setup. It
 * then builds the name by XORing each character of a literal with a key picked by position modulo
 * 5, and caches the interned result in localName, which getLocalName returns on every call. Both
 * constructors leave all parsing or element creation to the base class.
 */
using System.Runtime.CompilerServices;


#pragma warning disable 109

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs {
    public class AttributeRevocationRefs : CompleteRevocationRefs {
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]

        private static string localName;
        /// <summary>
        /// The body is empty, but calling any static member first runs the static constructor, so a
        /// call guarantees localName is assigned; NoInlining keeps the call in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void TouchRevocationRefs () {}
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public AttributeRevocationRefs (global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aElement, aContext) {}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AttributeRevocationRefs(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aContext) {}
        
        public override string getLocalName() {
            return localName;
        }

        static AttributeRevocationRefs () {
            CompleteRevocationRefs.InitializeStatics();
            char[] chars = "#D~.k\u000b\u0005 x#)\\C^_>}.pw1}1{6c2xQ\u0013N3}2fCPC;z7rKETJ=y#~NZP'i!x".ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int key;
                // The key repeats every five characters; for example index 7 gives 7 % 5 = 2, so
                // key 95.
                switch (i % 5) {
                case 0:
                    key = 94;
                    break;
                case 1:
                    key = 100;
                    break;
                case 2:
                    key = 95;
                    break;
                case 3:
                    key = 74;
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
