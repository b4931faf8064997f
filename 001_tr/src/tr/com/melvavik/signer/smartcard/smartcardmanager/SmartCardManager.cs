using System;
using java.util;
using tr.com.melvavik.signer.pades;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;

namespace tr.com.melvavik.signer.smartcard.smartcardmanager
{
    /// <summary>
    /// The samples' card access: the card type, slot and PIN of the run's App (SampleBase), through the
    /// same library calls as 005's ZalmezoSmartCardManager.
    /// </summary>
    public class SmartCardManager : java.lang.Object
    {
        private static SmartCardManager mSCManager;
        private readonly BaseSmartCard bsc;
        private BaseSigner mSigner;

        private SmartCardManager()
        {
            bsc = new P11SmartCard(CardType.getCardTypeFromName(SampleBase.Parameters.CARDNAME));
            long.TryParse(SampleBase.Parameters.SLOTID, out var slot);
            bsc.openSession(slot);
        }

        public static SmartCardManager getInstance()
        {
            lock (typeof(SmartCardManager))
            {
                if (mSCManager == null)
                    mSCManager = new SmartCardManager();
                return mSCManager;
            }
        }

        /// <summary>The first signing certificate on the card, as 005's manager selects it.</summary>
        public virtual ECertificate getSignatureCertificate(bool aQualified)
        {
            List certs = bsc.getSignatureCertificates();
            if (certs.size() == 0)
                throw new RALDEVIAException("No certificate in smartcard");
            return new ECertificate((byte[])certs.get(0));
        }

        public virtual BaseSigner getSigner(String aCardPIN, ECertificate aCert)
        {
            if (mSigner == null)
            {
                bsc.login(aCardPIN);
                mSigner = bsc.getSigner(aCert.asX509Certificate(), Algorithms.SIGNATURE_RSA_SHA256);
            }
            return mSigner;
        }
    }
}
