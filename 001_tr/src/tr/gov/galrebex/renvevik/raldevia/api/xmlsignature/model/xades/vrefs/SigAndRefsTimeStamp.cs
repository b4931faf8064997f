/*
 * Builds and reads a XAdES timestamp property that covers the signature value together with
 * selected unsigned signature properties. The first constructor gathers the covered bytes through
 * getContentForTimeStamp, digests them, asks a TSClient for a timestamp and attaches the response
 * as an EncapsulatedTimeStamp child; the second only wraps an existing DOM element.
 * getContentForTimeStamp concatenates canonicalized XML of the signature value followed, in list
 * order, by the matching unsigned properties. Failures in both paths surface as
 * XMLSignatureException built with texts[0] and the local name.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.util;
using System;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
using tr.gov.galrebex.renvevik.raldevia.api.signature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;
using org.w3c.dom;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
    /// <summary>
    /// Registered as an unsigned signature property so it can sit in the same property list that
    /// getContentForTimeStamp walks.
    /// </summary>
    [Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement" })]
    public class SigAndRefsTimeStamp : XAdESTimeStamp, UnsignedSignaturePropertyElement
    {
        // Filled by the static constructor; index 0 is the exception message argument and index 1
        // is the value returned by getLocalName.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string[] texts;

        // Calling this static method runs the declared static constructor first if it has not yet
        // run, so texts is filled before use.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void TriggerStaticInit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public SigAndRefsTimeStamp(Context aContext, XMLSignature aSignature, DigestMethod aDMForTimestamp, TSSettings aAyar)
            : base(aContext)
        {
            addLineBreak();
            try
            {
                // A null digest method falls back to the timestamp digest method from the
                // context's configuration.
                DigestMethod digestMethod = (aDMForTimestamp == null) ? mContext.getConfig().getTimestampConfig().getDigestMethod() : aDMForTimestamp;
                // The covered content is computed now, so only unsigned properties already present
                // on aSignature at construction time are included in the timestamp.
                byte[] contentForTimeStamp = getContentForTimeStamp(aSignature);
                byte[] aContent = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.KriptoUtil.digest(contentForTimeStamp, digestMethod);
                TSClient tSClient = new TSClient();
                // The timestamp authority receives the digest rather than the raw content, and the
                // result is cast to TimeStampResp before being wrapped.
                TimeStampResp timeStampResp = (TimeStampResp)tSClient.timestamp(aContent, aAyar).getObject();
                EncapsulatedTimeStamp.Reset();
                EncapsulatedTimeStamp encapsulatedTimeStamp = new EncapsulatedTimeStamp(mContext, this, timeStampResp);
                addEncapsulatedTimeStamp(encapsulatedTimeStamp);
            }
            catch (System.Exception ex)
            {
                // A .NET exception that maps to a Java exception is wrapped in
                // XMLSignatureException; if mapping yields null, the original exception is
                // rethrown unchanged.
                java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                {
                    throw;
                }
                throw new XMLSignatureException(mapped, texts[0], new object[1] { getLocalName() });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public SigAndRefsTimeStamp(Element aElement, Context aContext)
            : base(aElement, aContext)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public override byte[] getContentForTimeStamp(XMLSignature aSignature)
        {
            // Collects the canonicalized pieces back to back with no separator between them.
            ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
            try
            {
                Element signatureValueElement = aSignature.getSignatureValueElement();
                // The signature value comes first and uses this timestamp's own canonicalization
                // method, as every later piece does.
                byte[] data = XmlUtil.outputDOM(signatureValueElement, mCanonicalizationMethod);
                byteArrayOutputStream.write(data);
                UnsignedSignatureProperties unsignedSignatureProperties = aSignature.getQualifyingProperties().getUnsignedProperties().getUnsignedSignatureProperties();
                List properties = unsignedSignatureProperties.getProperties();
                Iterator iterator = properties.iterator();
                // Order follows the property list; for example with [SignatureTimeStamp A,
                // CompleteCertificateRefs B, some other property C] the result is
                // c14n(SignatureValue) + c14n(A) + c14n(B), and C is skipped.
                while (iterator.hasNext())
                {
                    UnsignedSignaturePropertyElement unsignedSignaturePropertyElement = (UnsignedSignaturePropertyElement)iterator.next();
                    // Only these five property kinds contribute bytes; any other element in the
                    // list falls through every branch and adds nothing.
                    if (unsignedSignaturePropertyElement is SignatureTimeStamp)
                    {
                        SignatureTimeStamp signatureTimeStamp = (SignatureTimeStamp)unsignedSignaturePropertyElement;
                        data = XmlUtil.outputDOM(signatureTimeStamp.getElement(), mCanonicalizationMethod);
                        byteArrayOutputStream.write(data);
                    }
                    else if (unsignedSignaturePropertyElement is CompleteCertificateRefs)
                    {
                        CompleteCertificateRefs completeCertificateRefs = (CompleteCertificateRefs)unsignedSignaturePropertyElement;
                        data = XmlUtil.outputDOM(completeCertificateRefs.getElement(), mCanonicalizationMethod);
                        byteArrayOutputStream.write(data);
                    }
                    else if (unsignedSignaturePropertyElement is CompleteRevocationRefs)
                    {
                        CompleteRevocationRefs completeRevocationRefs = (CompleteRevocationRefs)unsignedSignaturePropertyElement;
                        data = XmlUtil.outputDOM(completeRevocationRefs.getElement(), mCanonicalizationMethod);
                        byteArrayOutputStream.write(data);
                    }
                    else if (unsignedSignaturePropertyElement is AttributeCertificateRefs)
                    {
                        AttributeCertificateRefs attributeCertificateRefs = (AttributeCertificateRefs)unsignedSignaturePropertyElement;
                        data = XmlUtil.outputDOM(attributeCertificateRefs.getElement(), mCanonicalizationMethod);
                        byteArrayOutputStream.write(data);
                    }
                    else if (unsignedSignaturePropertyElement is AttributeRevocationRefs)
                    {
                        AttributeRevocationRefs attributeRevocationRefs = (AttributeRevocationRefs)unsignedSignaturePropertyElement;
                        data = XmlUtil.outputDOM(attributeRevocationRefs.getElement(), mCanonicalizationMethod);
                        byteArrayOutputStream.write(data);
                    }
                }
                // With no matching properties the result is just the canonicalized signature
                // value.
                return byteArrayOutputStream.toByteArray();
            }
            catch (System.Exception ex)
            {
                // Same mapping as the constructor: unmappable exceptions pass through, mapped ones
                // are reported with the local name.
                java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
                if (mapped == null)
                {
                    throw;
                }
                throw new XMLSignatureException(mapped, texts[0], new object[1] { getLocalName() });
            }
        }

        // The element name comes from texts[1], shared with the error messages above.
        public override string getLocalName()
        {
            return texts[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TimestampType getType()
        {
            // Identifies this timestamp kind to code that handles XAdES timestamps generically.
            return TimestampType.SIG_AND_REFERENCES_TIMESTAMP;
        }

        static SigAndRefsTimeStamp()
        {
            // The base class's static state is initialized before texts is assigned.
            XAdESTimeStamp.EnsureInitialized();
            texts = new string[] { "", "" };
        }
    }
}
