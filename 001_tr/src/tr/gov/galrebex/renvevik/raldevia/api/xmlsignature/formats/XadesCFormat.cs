/*
 * Represents a signature already at the XAdES-C level and decides how it may be evolved further.
 * Requests to go back to T, stay at C, or jump straight to X-L or A throw an XMLSignatureException
 * built from the static messages array and the signature types involved. Evolving to X type 1 or
 * type 2 builds a timestamp from the context's timestamp configuration and appends it to the
 * signature's unsigned signature properties. It then calls the three timestamp-validation-data
 * helpers and returns a new XadesXFormat over the same context and signature, which came from
 * FormatBase through the constructor.
 */
using SignatureType = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition.SignatureType;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
    public class XadesCFormat : FormatBase
    {
        /**
         * Logging
         */
        private static Logger logger;

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] messages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeDefaults()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XadesCFormat(Context aContext, XMLSignature aSignature) :
            base(aContext, aSignature)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public override SignatureFormat evolveToT()
        {
            // Going back to T is refused; the message arguments are the current type C and the
            // requested type T.
            throw new XMLSignatureException(messages[0], new object[] { SignatureType.XADES_C, SignatureType.XADES_T });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public override SignatureFormat evolveToC()
        {
            // The signature is already at C, so this request is refused with only the current type
            // as argument.
            throw new XMLSignatureException(messages[2], new object[] { SignatureType.XADES_C });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public override SignatureFormat evolveToX1()
        {
            // Both the digest method and the timestamp-server settings come from the context's
            // timestamp configuration, so changing that configuration changes the timestamp this
            // step requests.
            TimestampConfig timestampConfig = mContext.getConfig().getTimestampConfig();
            TSSettings tsSettings = timestampConfig.getSettings();
            SigAndRefsTimeStamp sigAndRefsTimeStamp = new SigAndRefsTimeStamp(mContext, mSignature, timestampConfig.getDigestMethod(), tsSettings);
            UnsignedSignatureProperties unsignedSignatureProperties = mSignature.getQualifyingProperties().getUnsignedProperties().getUnsignedSignatureProperties();
            // The chain of getters assumes the qualifying properties and unsigned properties
            // already exist on the signature; the new timestamp is appended to them in place.
            unsignedSignatureProperties.addSigAndRefsTimeStamp(sigAndRefsTimeStamp);
            // These helpers run only after the new timestamp is attached, for the signature
            // timestamp, the all-data-objects timestamps and the individual data-objects
            // timestamps.
            addTimestampValidationDataForSignatureTS();
            addTimestampValidationDataForAllDataObjectsTS();
            addTimestampValidationDataForIndividualDataObjectsTS();
            // The returned format wraps the same context and signature objects, so the caller
            // continues from X with the changes already made here.
            return new XadesXFormat(mContext, mSignature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public override SignatureFormat evolveToX2()
        {
            TimestampConfig timestampConfig = mContext.getConfig().getTimestampConfig();
            TSSettings tsSettings = timestampConfig.getSettings();
            // This is the only step where X type 2 differs from X type 1: a RefsOnlyTimeStamp is
            // built instead of a SigAndRefsTimeStamp.
            RefsOnlyTimeStamp refsOnlyTimeStamp = new RefsOnlyTimeStamp(mContext, mSignature, timestampConfig.getDigestMethod(), tsSettings);
            UnsignedSignatureProperties unsignedSignatureProperties = mSignature.getQualifyingProperties().getUnsignedProperties().getUnsignedSignatureProperties();
            unsignedSignatureProperties.addRefsOnlyTimeStamp(refsOnlyTimeStamp);
            addTimestampValidationDataForSignatureTS();
            addTimestampValidationDataForAllDataObjectsTS();
            addTimestampValidationDataForIndividualDataObjectsTS();
            return new XadesXFormat(mContext, mSignature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public override SignatureFormat evolveToXL()
        {
            // X-L cannot be reached directly from C; the arguments name C, the intermediate X and
            // the target X-L.
            throw new XMLSignatureException(messages[1], new object[] { SignatureType.XADES_C, SignatureType.XADES_X, SignatureType.XADES_X_L });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public override SignatureFormat evolveToA()
        {
            // Uses the same message as the X-L case: A is refused from C, with X-L passed as the
            // further type.
            throw new XMLSignatureException(messages[1], new object[] { SignatureType.XADES_C, SignatureType.XADES_A, SignatureType.XADES_X_L });
        }
    }
}
