/*
 * Samples about signature properties. One signs the sample PDF with a fixed signing time and
 * checks that this exact time and qualified validity survive a write and read-back. Two others
 * read stored PDFs and count the timestamp infos on their first signature. The signing-time checks
 * depend on the assertion status, while the timestamp counts use JUnit assertions that always run.
 */
using System.Collections.Generic;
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
    public class Props : PadesSampleBase
    {

        internal static bool AssertionsDisabled;

        static Props()
        {
            AssertionsDisabled = !ikvm.@internal.ClassLiteral<Props>.Value.desiredAssertionStatus();
        }

        [Test]
        public virtual void signBES()
        {
            SignatureContainer signatureContainer = SignatureFactory.readContainer(new FileInputStream(getTestFile()), createContext());

            ECertificate signer = SmartCardManager.getInstance().getSignatureCertificate(SampleBase.isQualified());
            BaseSigner signer2 = SmartCardManager.getInstance().getSigner(SampleBase.getPin(), signer);
            Signature signature = signatureContainer.createSignature(signer);
            java.util.Calendar calendar = Calendar.getInstance();
            // Field 14 is Calendar.MILLISECOND; zeroing it leaves the time with no sub-second part
            // before signing, so compareTo against the read-back value can return 0.
            calendar.set(14, 0);
            signature.setSigningTime(calendar);
            signature.sign(signer2);
            // Alias of the same container, so the written file carries the signature just made.
            SignatureContainer signatureContainer2 = signatureContainer;
            FileOutputStream o = new FileOutputStream(getTestDataFolder() + "props.pdf");
            signatureContainer2.write(o);
            SignatureContainer signatureContainer3 = SignatureFactory.readContainer(new FileInputStream(getTestDataFolder() + "props.pdf"), createContext());

            // Takes the first signature of the reread file; if there are no signatures, the list's
            // get throws.
            java.util.Calendar calendar2 = ((Signature)signatureContainer3.getSignatures().get(0)).getSigningTime();
            if (!AssertionsDisabled)
                if (calendar.compareTo(calendar2) != 0)
                    throw new AssertionError();

            ContainerValidationResult containerValidationResult = signatureContainer3.verifyAll();
            if (!AssertionsDisabled)
                if (containerValidationResult.getResultType() != ContainerValidationResultType.QUALIFIED_SIGNATURES_VALID)
                    throw new AssertionError();
        }

        [Test]
        public virtual void testTimestampsInfoEST()
        {
            SignatureContainer signatureContainer = SignatureFactory.readContainer(new FileInputStream(getTestDataFolder() + "signed-est.pdf"), createContext());
            List allTimestampInfos = ((Signature)signatureContainer.getSignatures().get(0)).getAllTimestampInfos();
            // signed-est.pdf must carry exactly one timestamp info on its first signature.
            Assert.assertEquals(1L, (long)allTimestampInfos.size());
        }

        [Test]
        public virtual void testTimestampsInfoESA()
        {
            SignatureContainer signatureContainer = SignatureFactory.readContainer(new FileInputStream(getTestDataFolder() + "signed-lta.pdf"), createContext());
            List allTimestampInfos = ((Signature)signatureContainer.getSignatures().get(0)).getAllTimestampInfos();
            // The LTA file is expected to hold two timestamp infos, one more than the EST file.
            Assert.assertEquals(2L, (long)allTimestampInfos.size());
        }
    }
}
