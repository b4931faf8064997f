/*
 * PAdES BES sample that signs the sample PDF with the smart-card certificate, writes the result
 * and checks that the written file validates as qualified. Two further methods validate an already
 * signed PDF and rewrite it unchanged. The checks follow Java assertion semantics and run only
 * when the class's desired assertion status is on.
 */
using tr.com.melvavik.signer.pades;
using tr.com.melvavik.signer.smartcard.smartcardmanager;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using java.lang;
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using org.junit;
using java.util;
using java.io;

namespace tr.com.melvavik.signer.pades.sign
{
    public class Basic : PadesSampleBase
    {

        /// <summary>
        /// Set once in the static constructor; when true, every result-type check is skipped and
        /// the methods only exercise the calls.
        /// </summary>
        internal static bool AssertionsDisabled;


        public virtual void signBES()
        {
            SignatureContainer signatureContainer = SignatureFactory.readContainer(SignatureFormat.PAdES, new FileInputStream(getTestFile()), createContext());
            // The qualified flag picks which card certificate is used, and the next line binds a
            // signer to that same certificate with the PIN.
            ECertificate signer = SmartCardManager.getInstance().getSignatureCertificate(SampleBase.isQualified());
            BaseSigner signer2 = SmartCardManager.getInstance().getSigner(SampleBase.getPin(), signer);
            Signature signature = signatureContainer.createSignature(signer);
            // The signing time is the current moment in the default time zone.
            signature.setSigningTime(Calendar.getInstance());
            signature.sign(signer2);
            // This is an alias of the same container, not a copy, so writing it saves the
            // signature just added.
            SignatureContainer signatureContainer2 = signatureContainer;
            FileOutputStream o = new FileOutputStream(getTestDataFolder() + "sample-signed-bes.pdf");
            signatureContainer2.write(o);
            // The file is read back from disk so that verification covers the serialized PDF
            // rather than the in-memory container.
            SignatureContainer signatureContainer3 = SignatureFactory.readContainer(SignatureFormat.PAdES, new FileInputStream(getTestDataFolder() + "sample-signed-bes.pdf"), createContext());
            ContainerValidationResult containerValidationResult = signatureContainer3.verifyAll();
            if (!AssertionsDisabled)
                if (containerValidationResult.getResultType() != ContainerValidationResultType.QUALIFIED_SIGNATURES_VALID)
                    throw new AssertionError();
        }

        public virtual void validateSignedPdf()
        {
            // Expects signed-bes.pdf to already exist in the test-data folder; if it is missing,
            // FileInputStream throws.
            SignatureContainer signatureContainer = SignatureFactory.readContainer(SignatureFormat.PAdES, new FileInputStream(getTestDataFolder() + "signed-bes.pdf"), createContext());
            ContainerValidationResult containerValidationResult = signatureContainer.verifyAll();
            if (!AssertionsDisabled)
                if (containerValidationResult.getResultType() != ContainerValidationResultType.QUALIFIED_SIGNATURES_VALID)
                    throw new AssertionError();
        }

        public virtual void readWriteTest()
        {
            // Round-trips an existing signed PDF through read and write, with no validation of the
            // output.
            SignatureContainer signatureContainer = SignatureFactory.readContainer(SignatureFormat.PAdES, new FileInputStream(getTestDataFolder() + "signed-bes.pdf"), createContext());
            SignatureContainer signatureContainer2 = signatureContainer;
            FileOutputStream o = new FileOutputStream(getTestDataFolder() + "signed-rewrite.pdf");
            signatureContainer2.write(o);
        }


        static Basic()
        {
            AssertionsDisabled = !ikvm.@internal.ClassLiteral<Basic>.Value.desiredAssertionStatus();
        }
    }
}
