/*
 * Supplies timestamp tokens to iText's PDF signing by wrapping a TSClient set up from the config's
 * timestamp settings. The digest algorithm for the imprint comes from the same config. Each
 * fetched token resets the size estimate, so it follows the last real token.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.pades.core {
    using System.Runtime.CompilerServices;
    using java.security;
    using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
    using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
    using tr.gov.galrebex.renvevik.raldevia.api.signature.config;
    using com.itextpdf.text.pdf.security;
    using IKVM.Attributes;

    public class TSAClientImpl : java.lang.Object ,TSAClient {

        private static int DEFAULT_TOKEN_SIZE = 4096;
        /// <summary>
        /// Margin added to the last token's length, e.g. a 3000-byte token gives an estimate of
        /// 3150.
        /// </summary>
        private static float TOKEN_ESTIMATION_PERCENTAGE = 1.05f;

        private TSClient tsClient;
        private Config config;

        private int tokenSizeEstimate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TSAClientImpl(Config config) {
            this.config = config;
            tsClient = new TSClient();
            tsClient.setDefaultSettings(config.getTimestampConfig().getSettings());
            // Until the first token is fetched, the estimate stays at 4096.
            tokenSizeEstimate = DEFAULT_TOKEN_SIZE;
        }

        public virtual int getTokenSizeEstimate() {
            return tokenSizeEstimate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(typeof(java.security.GeneralSecurityException))]
        public virtual MessageDigest getMessageDigest() {
            return MessageDigest.getInstance(
                config.getTimestampConfig().getDigestAlg().getName());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(typeof(java.lang.Exception))]
        public virtual byte[] getTimeStampToken(byte[] imprint) {
            ETimeStampResponse response = tsClient.timestamp(imprint);
            // The encoded ContentInfo of the response is what is returned as the token.
            byte[] timeStampTokenBytes = response.getContentInfo().getEncoded();
            // The cast to int drops any fraction.
            tokenSizeEstimate =
                (int)((float)(timeStampTokenBytes.Length) * TOKEN_ESTIMATION_PERCENTAGE
                                  );
            return timeStampTokenBytes;
        }

    }
}
