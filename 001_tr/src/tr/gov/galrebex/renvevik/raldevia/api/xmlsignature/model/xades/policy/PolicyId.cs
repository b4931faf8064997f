/*
 * Represents a policy identifier element. It reuses ObjectIdentifier completely and changes only
 * the local name it reports. The first constructor builds the element from an identifier, a
 * description and a list of documentation reference strings. The second wraps an existing DOM
 * element. Both pass their arguments straight to ObjectIdentifier. The local name is stored in
 * ElementName, which the static constructor sets through Decode.
 */
using System;
using System.Collections.Generic;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using org.w3c.dom;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy
{
    public class PolicyId   : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.ObjectIdentifier {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string ElementName;

        /// <summary>
        /// Has an empty body. Calling it runs this class's static constructor, which sets
        /// ElementName before any instance asks for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsurePolicyInitialized() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/Context;Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/Identifier;Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;)V")]
        public PolicyId(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aBaglam, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.Identifier aIdentifier, string aDescription, java.util.List aDocumentationReferences) 
    : base(aBaglam, aIdentifier, aDescription, aDocumentationReferences)
{
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public PolicyId(org.w3c.dom.Element aElement, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) 
    : base(aElement, aContext)
{
        }

        public override string getLocalName() {
            return ElementName;
        }

        /// <summary>
        /// Same XOR routine as the other element classes, with its own mask cycle of 124, 11, 41,
        /// 107 and 15. For example, a character with code 0 at index 2 becomes 41, and the cycle
        /// starts again at index 5.
        /// </summary>
        private static string Decode(string value) {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0:
                    mask = 124;
                    break;
                    case 1:
                    mask = 11;
                    break;
                    case 2:
                    mask = 41;
                    break;
                    case 3:
                    mask = 107;
                    break;
                    default:
                    mask = 15;
                    break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Calls ObjectIdentifier.Noop before setting ElementName, following the same order the
        /// other element classes use: touch the base type first, then set their own statics.
        /// </summary>
        static PolicyId() {
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.ObjectIdentifier.Noop();
            ElementName = Decode("");
        }
    }
}
