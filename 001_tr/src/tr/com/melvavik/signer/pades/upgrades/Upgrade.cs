using System;
using tr.com.melvavik.signer.smartcard.smartcardmanager;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.pades;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.com.melvavik.signer.pades.upgrades
{
    /// <summary>
    /// The sample's request handler: signs the App's PDF on the card with a timestamp, upgrades it to
    /// ES_XL and validates it, through the same library calls as 005's Upgrade.
    /// </summary>
    public class Upgrade : PadesSampleBase
    {
        private static Upgrade mInstance;

        public static Upgrade GetInstance()
        {
            lock (typeof(Upgrade))
            {
                if (mInstance == null)
                    mInstance = new Upgrade();
                return mInstance;
            }
        }

        public virtual void setAppData(App aApp)
        {
            SampleBase.Parameters = aApp;
        }

        public virtual byte[] createAndReturnLT()
        {
            ECertificate cert = SmartCardManager.getInstance().getSignatureCertificate(isQualified());
            BaseSigner signer = SmartCardManager.getInstance().getSigner(getPin(), cert);
            PAdESContext context = createContext();
            context.setSignWithTimestamp(true);
            SignatureContainer container = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.ByteArrayInputStream(SampleBase.Parameters.INPUT_FILE), context);
            Signature signature = container.createSignature(cert);
            signature.setSigningTime(java.util.Calendar.getInstance());
            signature.sign(signer);
            signature.upgrade(SignatureType.ES_XL);
            java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
            container.write(output);
            return output.toByteArray();
        }

        public virtual ContainerValidationResult validateLTByByteArray(byte[] aSignedPdf)
        {
            PAdESContext context = createContext();
            context.getConfig().getCertificateValidationConfig().setUseValidationDataPublishedAfterCreation(false);
            SignatureContainer container = SignatureFactory.readContainer(SignatureFormat.PAdES, new java.io.ByteArrayInputStream(aSignedPdf), context);
            return container.verifyAll();
        }
    }
}
