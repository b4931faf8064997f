/*
 * Defines the abstract base for XAdES model elements: it supplies one namespace string that all
 * subclasses report through getNamespace. Both constructors only forward to BaseElement, one to
 * build a new element from a Context and one to wrap an existing DOM element. The namespace is set
 * once, in the static constructor, by running a stored string through Decode. That static
 * constructor first calls BaseElement.InitializeStatics, so the base class's statics are ready
 * before this class sets its own.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using org.w3c.dom;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
    public abstract class XAdESBaseElement   : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement {
        public static int SharedValue;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string NamespaceUri;

        /// <summary>
        /// Has an empty body. Calling it forces this class's static constructor to run first,
        /// because an explicit static constructor runs before any static member is used; subclasses
        /// call it to get NamespaceUri set. NoInlining keeps the call from being optimised away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureBaseInitialized() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public XAdESBaseElement(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) 
    : base(aContext)
{
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public XAdESBaseElement(org.w3c.dom.Element aElement, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) 
    : base(aElement, aContext)
{
        }

        /// <summary>
        /// Every subclass gets the same value here, fixed once by the static constructor; it stays
        /// null until that constructor has run.
        /// </summary>
        public override string getNamespace() {
            return NamespaceUri;
        }

        /// <summary>
        /// XORs each character with a mask that cycles every five positions (123, 126, 23, 64, 32).
        /// For example, a character with code 0 at index 1 becomes 126, and index 5 reuses mask
        /// 123. An empty input returns an empty string. Interning makes equal results share one
        /// pooled instance.
        /// </summary>
        private static string Decode(string value) {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0:
                    mask = 123;
                    break;
                    case 1:
                    mask = 126;
                    break;
                    case 2:
                    mask = 23;
                    break;
                    case 3:
                    mask = 64;
                    break;
                    default:
                    mask = 32;
                    break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        static XAdESBaseElement() {
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement.InitializeStatics();
            NamespaceUri = Decode("\u0013\nc0\u001ATQb2IU\u001Bc3IU\u0011e'\u000FKO.p\u0013T\u0008&n\u0013UL4");
        }
    }
}
