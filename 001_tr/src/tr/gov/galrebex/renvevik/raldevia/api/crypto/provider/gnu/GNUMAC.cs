/*
 * Wraps a GNU Crypto IMac behind the MAC interface. The constructor picks the GNU algorithm by
 * name from the MACAlg. init turns a key and an optional length into the attribute map that GNU
 * expects, process feeds data, and doFinal returns the digest. Callers must call init first, then
 * process any number of times, then doFinal. GNU failures are rethrown as CryptoException. Message
 * and attribute-name strings are kept masked in texts, and the static constructor restores them
 * before any instance is used.
 */
using gnu.crypto.mac;
using IKVM.Attributes;
using ikvm.extensions;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
    public class GNUMAC : java.lang.Object, MAC
    {
        private static Logger logger;

        private IMac mac;

        private MACAlg macAlg;

        private static string[] texts;

        public GNUMAC(MACAlg aMACAlg)
        {
            this.macAlg = aMACAlg;
            this.mac = MacFactory.getInstance(CryptoNameResolver.GetMacName(this.macAlg));
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        public virtual void init(byte[] aKey, AlgorithmParams aParams)
        {
            if (aParams != null && !(aParams is ParamsWithLength))
            {
                throw new CryptoException(new java.lang.StringBuilder().append(texts[0]).append((object)aParams.getClass()).toString());
            }
            // A null aParams gives a length of 0. Otherwise the ParamsWithLength value is passed
            // through, so a length of 12 goes into the map as Integer 12.
            int num = (aParams != null) ? ((ParamsWithLength)aParams).getLength() : 0;
            this.initMac(aKey, num);
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        private void initMac(byte[] aKey, int aLength)
        {
            if (logger.isDebugEnabled())
            {
                logger.debug(new java.lang.StringBuilder().append(texts[4]).append((object)aKey).append(texts[2]).append(aLength).toString());
            }
            // GNU's init reads its settings from a map keyed by attribute-name strings. The flag,
            // the key bytes and the length are stored under the names restored into texts.
            java.util.HashMap hashMap = new java.util.HashMap();
            hashMap.put((object)texts[1], (object)java.lang.Boolean.TRUE);
            hashMap.put((object)texts[6], (object)aKey);
            hashMap.put((object)texts[5], (object)java.lang.Integer.valueOf(aLength));
            try
            {
                this.mac.init(hashMap);
            }
            catch (java.lang.Exception ex)
            {
                throw new CryptoException(texts[3], ex);
            }
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        public virtual void process(byte[] aData)
        {
            try
            {
                this.mac.update(aData, 0, aData.Length);
            }
            catch (java.lang.Exception ex)
            {
                throw new CryptoException(texts[7], ex);
            }
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        public virtual void init(java.security.Key aKey, AlgorithmParams aParams)
        {
            // The key's encoded bytes go through the byte[] overload, so the same params check
            // applies.
            this.init(aKey.getEncoded(), aParams);
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
        public virtual byte[] doFinal(byte[] aData)
        {
            // A null aData finishes with no further input, so the digest covers only what process
            // already fed in.
            if (aData != null)
            {
                this.process(aData);
            }
            return this.mac.digest();
        }

        public virtual MACAlg getMACAlgorithm()
        {
            return this.macAlg;
        }

        public virtual int getMACSize()
        {
            return this.mac.macSize();
        }

        private static int MaskAt(int aIndex)
        {
            // The mask repeats every five positions, so index 7 uses 7 % 5 = 2 and gets 69.
            switch (aIndex % 5)
            {
                case 0:
                    return 75;
                case 1:
                    return 100;
                case 2:
                    return 69;
                case 3:
                    return 26;
                default:
                    return 6;
            }
        }

        private static string Unmask(string aText)
        {
            char[] chars = aText.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // XOR with the same value undoes itself, so each char is restored in place. The
                // result is interned.
                chars[i] = (char)(chars[i] ^ MaskAt(i));
            }
            return string.Intern(new string(chars));
        }

        static GNUMAC()
        {
            string[] array = new string[8];
            array[0] = Unmask("\u0002\n3{j\"\0e{j,\u000B7sr#\tejg9\u0005(\u007Fr.\u0016i:c3\u0014 yr.\0eJg9\u0005(Mo?\u000C\t\u007Fh,\u0010-6&-\u000B0tbk");
            array[1] = Unmask(",\n04e9\u001D5nie\u000C({ee\u0014.yu~");
            array[2] = Unmask("gD");
            array[3] = Unmask("");
            array[4] = Unmask("#\t$y&\"\n,n<k");
            array[5] = Unmask(",\n04e9\u001D5nie\t$y(?\u00160te*\u0010 ~(8\r?\u007F");
            array[6] = Unmask(",\n04e9\u001D5nie\t$y( \u0001<4k*\u0010 ho*\u0008");
            array[7] = Unmask("");
            GNUMAC.texts = array;
            GNUMAC.logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<GNUMAC>.Value);
        }
    }
}
