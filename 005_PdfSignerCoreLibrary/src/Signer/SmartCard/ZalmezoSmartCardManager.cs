/*
 * Opens a PKCS#11 session on the card type and slot named in the App and keeps one manager for the
 * process, replacing it when a request names a different certificate serial. The signature
 * certificate, encryption certificate and signer are fetched on first use and cached on the
 * instance. Because of that caching, the first PIN login stays in effect until logout or until a
 * new manager is built. selectCertificate turns the card's raw certificate bytes into ECertificate
 * objects and picks one.
 */
using tr.com.melvavik.signer.pades;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using java.util;
using CardType = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType;

namespace PdfSignerCoreLibrary.Signer.SmartCard
{
    public class ZalmezoSmartCardManager
    {
        private static object lockObject = new object();
        private static ZalmezoSmartCardManager mSCManager;
        private static bool useAPDU = true;
        protected BaseSmartCard bsc;
        protected BaseSigner mSigner;
        /// <summary>
        /// Only compared in GetInstance to decide reuse; it plays no part in choosing the
        /// certificate.
        /// </summary>
        private string mSerialNumber;

        private ECertificate mSignatureCert;
        private ECertificate mEncryptionCert;

        public ZalmezoSmartCardManager(App _app)
        {
            CardType cardType = CardType.getCardTypeFromName(_app.CARDNAME);
            bsc = new P11SmartCard(cardType);
            // A SLOTID that fails to parse, such as "abc" or null, leaves lslot at 0, so slot 0 is
            // opened.
            long.TryParse(_app.SLOTID, out var lslot);

            // The session stays open for the life of the manager; a failure here surfaces from
            // GetInstance.
            bsc.openSession(lslot);
            mSerialNumber = _app.CERTIFICATESERIAL;
        }

        public static void UseAPDU(bool aUseAPDU)
        {
            useAPDU = aUseAPDU;
        }

        public static ZalmezoSmartCardManager GetInstance(App _app)
        {
            lock (lockObject)
            {
                if (mSCManager == null)
                {
                    mSCManager = new ZalmezoSmartCardManager(_app);
                    return mSCManager;
                }

                try
                {
                    // On a different serial the cached manager is dropped, and the recursive call
                    // builds a new one; the recursion can re-enter the lock because a C# lock is
                    // reentrant for the same thread. Example: a first call with "3230512384" and a
                    // second with "111" gives a new manager and a new session.
                    if (mSCManager.getSelectedSerialNumber() != _app.CERTIFICATESERIAL)
                    {
                        mSCManager = null;
                        return GetInstance(_app);
                    }
                    return mSCManager;
                }
                catch (SmartCardException e)
                {
                    mSCManager = null;
                    throw e;
                }
                
            }
        }

        public static void reset()
        {
            // The next GetInstance then builds a fresh manager with a new session.
            lock (lockObject) mSCManager = null;
        }

        public BaseSigner getSigner(string aCardPIN, ECertificate aCert)
        {
            // Later calls return the cached signer without looking at the PIN or certificate
            // passed in.
            if (mSigner == null)
            {
                bsc.login(aCardPIN);
                // Signs with RSA over SHA-256.
                mSigner = bsc.getSigner(aCert.asX509Certificate(), Algorithms.SIGNATURE_RSA_SHA256);
            }
            return mSigner;
        }

        public void logout()
        {
            // Clearing the cached signer makes the next getSigner log in again.
            mSigner = null;
            bsc.logout();
        }

        public ECertificate getSignatureCertificate()
        {
            if (mSignatureCert == null && bsc != null)
            {
                List mCertList = bsc.getSignatureCertificates();
                mSignatureCert = selectCertificate(mCertList);
            }
            return mSignatureCert;
        }

        public ECertificate getEncryptionCertificate()
        {
            if (mEncryptionCert == null)
            {
                List mCertList = bsc.getEncryptionCertificates();
                mEncryptionCert = selectCertificate(mCertList);
            }
            return mEncryptionCert;
        }

        private ECertificate selectCertificate(List aCerts)
        {
            if (aCerts != null && aCerts.size() == 0)
                throw new RALDEVIAException("No certificate in smartcard");
            var eCerts = new System.Collections.Generic.List<ECertificate>();

            for (int i = 0; i < aCerts.size(); i++)
            {
                ECertificate eCertificate = new
                    ECertificate((byte[])aCerts.get(i));
                eCerts.Add(eCertificate);
            }

            ECertificate selectedCert = null;
            if (eCerts.Count == 0)
            {
                throw new RALDEVIAException("No certificate in smartcard");
            }
            
            // A single certificate is taken directly; with several, the common names are gathered
            // and index 0 is used, so the first certificate the card lists is chosen.
            if (eCerts.Count == 1)
            {
                selectedCert = eCerts[0];
            }
            else
            {
                var certs = new System.Collections.Generic.List<string>();
                for (int i = 0; i < eCerts.Count; i++)
                {
                    certs.Add(eCerts[i].getSubject().getCommonNameAttribute());
                }

                const int selIndex = 0;
                if (selIndex < 0)
                    selectedCert = null;
                else
                    selectedCert = eCerts[selIndex];
            }

            return selectedCert;
        }

        private string getSelectedSerialNumber()
        {
            return mSerialNumber;
        }

        public BaseSmartCard getBasicSmartCard()
        {
            return bsc;
        }


    }
}
