using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
    /**
     * Class implementing the "Explicit Policy-Based
     * Electronic Signature" (EPES) format of XML Advanced Electronic Signatures "XAdES".
     */
    public class EPES : BasicSignatureFormat
    {
        /// <summary>
        /// Left empty; it performs no initialisation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeDefaultsPolicy()
        {
        }

        /// <summary>
        /// Adds no behaviour of its own, so every evolution step is inherited from the basic
        /// format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPES(Context aContext, XMLSignature aSignature) :
            base(aContext, aSignature)
        {
        }
    }
}
