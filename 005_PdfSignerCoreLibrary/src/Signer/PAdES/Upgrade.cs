/*
 * Signs the request's PDF with the card's signature certificate and returns the new PDF bytes,
 * either as a plain signature or timestamped and upgraded to ES_XL, and can verify a produced PDF.
 * The constructor converts the App, takes the shared card manager and the shared PAdESContext,
 * then reads the signature certificate and a PIN-logged-in signer that every signing call reuses.
 * Both signing methods run under one static lock because they set the timestamp flag on the
 * context that all instances share. createAndReturnLT and TrySignAndReturnByteArray add retries
 * around them.
 */
using PdfSignerCoreLibrary.DataTransferObjects;
using PdfSignerCoreLibrary.Signer.SmartCard;
using System;
using System.Threading;
using NLog;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.config;

namespace PdfSignerCoreLibrary.Signer.PAdES
{
    public class Upgrade : PadesSignerBase
    {
        private readonly tr.com.melvavik.signer.pades.App _app;
        /// <summary>
        /// Static, so construction and signing are serialized across all Upgrade instances, not
        /// just within one.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// The card manager and context are static and shared by all instances; the certificate
        /// and signer are taken from each instance's own App.
        /// </summary>
        private static ZalmezoSmartCardManager _zalmezoSmartCardManager;
        private tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate _eCertificate;
        private BaseSigner _signer;
        private static tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext _pAdESContext;

        public Upgrade(App app)
        {
            lock (_lock)
            {
                _app = app.TransferToJava();
                // Returns the existing manager when its serial equals CERTIFICATESERIAL; that
                // manager caches its certificate and signer, so the PIN given here only takes
                // effect on the manager's first login.
                _zalmezoSmartCardManager = ZalmezoSmartCardManager.GetInstance(_app);
                _pAdESContext = GetInstance();
                Config config = _pAdESContext.getConfig();
                // The certificate is the first one the card reports for signing, not one matched
                // against CERTIFICATESERIAL.
                _eCertificate = _zalmezoSmartCardManager.getSignatureCertificate();
                _signer = _zalmezoSmartCardManager.getSigner(_app.PIN, _eCertificate);
            }
        }


        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns the timestamped ES_XL PDF, or null on failure, so callers must check for null
        /// before using the bytes.
        /// </summary>
        public byte[] createAndReturnLT()
        {
            // Signature exceptions are retried for three attempts in total, 200 ms apart, then end
            // with null; any other exception ends with null.
            int tryCount = 0;
            while (true)
            {
                try
                {
                    return SignUpgradeAndReturnByteArray();
                }
                catch (CMSSignatureException e)
                {
                    logger.Info("İstisnai bir hata oluştu. " + e.Message);
                    tryCount++;
                    if (tryCount >= 3)
                        return null;
                    Thread.Sleep(200);
                    continue;
                }
                catch (Exception e)
                {
                    logger.Error("İstisnai bir hata oluştu. " + e.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Retries SignAndReturnByteArray on any exception: three failures mean two 200 ms pauses,
        /// after which the last exception is thrown again, so unlike createAndReturnLT it never
        /// returns null.
        /// </summary>
        public byte[] TrySignAndReturnByteArray()
        {
            int tryCount = 0;
            Exception exReturn = null;
            while (true)
            {
                try
                {
                    return SignAndReturnByteArray();
                }
                catch (Exception ex)
                {
                    exReturn = ex;
                    logger.Error("Try={0} Exception={1}", tryCount, ex.Message);
                    tryCount++;
                    if (tryCount < 3)
                    {
                        Thread.Sleep(200);
                    }
                    else
                    {
                        throw exReturn;
                    }
                }
            }
        }

        /// <summary>
        /// Plain signature with no timestamp; INPUT_FILE is read afresh each time, so repeated
        /// calls each sign the original document, never the previous output.
        /// </summary>
        public byte[] SignAndReturnByteArray()
        {
            // The context is shared, so the lock keeps a concurrent call from changing this flag.
            lock (_lock)
            {
                _pAdESContext.setSignWithTimestamp(false);
                var container = SignatureFactory.readContainer(SignatureFormat.PAdES,
                    new java.io.ByteArrayInputStream(_app.INPUT_FILE), _pAdESContext);

                var Signature = container.createSignature(_eCertificate);

                Signature.setSigningTime(java.util.Calendar.getInstance());
                Signature.sign(_signer);

                var stream = new java.io.ByteArrayOutputStream();
                container.write(stream);
                return stream.toByteArray();
            }
        }

        public byte[] SignUpgradeAndReturnByteArray()
        {
            lock (_lock)
            {
                // Timestamping is switched on before signing, and the upgrade to ES_XL runs only
                // after sign, on the finished signature.
                _pAdESContext.setSignWithTimestamp(true);
                var container = SignatureFactory.readContainer(SignatureFormat.PAdES,
                    new java.io.ByteArrayInputStream(_app.INPUT_FILE), _pAdESContext);
                var Signature = container.createSignature(_eCertificate);

                Signature.setSigningTime(java.util.Calendar.getInstance());
                Signature.sign(_signer);
                Signature.upgrade(tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.ES_XL);

                var stream = new java.io.ByteArrayOutputStream();
                container.write(stream);
                return stream.toByteArray();
            }
        }

        private ContainerValidationResult validateLTByByteArray(byte[] outputPdf)
        {
            // Turns off use of validation data published after signature creation; the change
            // stays in the shared context config for later calls too.
            _pAdESContext.getConfig().getCertificateValidationConfig().setUseValidationDataPublishedAfterCreation(false);
            var container = SignatureFactory.readContainer(SignatureFormat.PAdES,
                new java.io.ByteArrayInputStream(outputPdf), _pAdESContext) as tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureContainer;

            var valRes = container.verifyAll();
            Console.WriteLine(valRes);
            return valRes;

        }

        /// <summary>
        /// True only when verifyAll reports no invalid results; exceptions while reading or
        /// verifying are not caught here.
        /// </summary>
        public bool IsValid(byte[] outputPdf)
        {
            var valRes = validateLTByByteArray(outputPdf);
            return valRes.getInvalidValidationResults().size() == 0;
        }

    }
}
