/*
 * Sequential-signature sample: signs the sample PDF twice in one container with the same card
 * certificate, writes the result, reads it back, prints the validation result and asserts that it
 * is qualified-valid when assertions are on.
 */
using java.io;
using tr.com.melvavik.signer.pades;
using tr.com.melvavik.signer.smartcard.smartcardmanager;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using java.lang;
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using org.junit;

namespace tr.com.melvavik.signer.pades.sign
{
    public class Multiple : PadesSampleBase
    {

        /// <summary>
        /// Derived from desiredAssertionStatus in the static constructor; when true, the
        /// AssertionError check below is skipped.
        /// </summary>
        internal static bool AssertionsDisabled;

        static Multiple()
        {
            AssertionsDisabled = !ikvm.@internal.ClassLiteral<Multiple>.Value.desiredAssertionStatus();
        }


        [Test]
        public virtual void signSequentalBES()
        {
            SignatureContainer signatureContainer = SignatureFactory.readContainer(new FileInputStream(getTestFile()), createContext());
            ECertificate signer = SmartCardManager.getInstance().getSignatureCertificate(SampleBase.isQualified());
            // A single signer instance, bound to the PIN once, serves both sign calls.
            BaseSigner baseSigner = SmartCardManager.getInstance().getSigner(SampleBase.getPin(), signer);
            Signature signature = signatureContainer.createSignature(signer);
            signature.sign(baseSigner);
            // The second signature is created on the same container after the first has been
            // signed, so both end up in the single written file.
            Signature signature2 = signatureContainer.createSignature(signer);
            signature2.sign(baseSigner);
            FileOutputStream output = new FileOutputStream(getTestDataFolder() + "signed-seq.pdf");
            signatureContainer.write(output);
            SignatureContainer readBack = SignatureFactory.readContainer(new FileInputStream(getTestDataFolder() + "signed-seq.pdf"), createContext());
            ContainerValidationResult containerValidationResult = readBack.verifyAll();
            // The result is printed before the assertion, so it stays visible even when the check
            // fails.
            java.lang.System.@out.println(containerValidationResult);
            if (!AssertionsDisabled)
                if (containerValidationResult.getResultType() != ContainerValidationResultType.QUALIFIED_SIGNATURES_VALID)
                    throw new AssertionError();
        }
    }
}
