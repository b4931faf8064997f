using java.lang;
using java.math;
using java.security;
using java.util;
using gnu.crypto.util;

namespace gnu.crypto.key.ecdsa
{
	// Imports
	using Fp = gnu.crypto.sig.ecdsa.ecmath.@field.FieldFp;
	using Curve = gnu.crypto.sig.ecdsa.ecmath.curve.Curve;
	using CurveFp = gnu.crypto.sig.ecdsa.ecmath.curve.CurveFp;
	using ECDomainParameter = gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter;
	using ECGNUPoint = gnu.crypto.sig.ecdsa.ecmath.curve.ECGNUPoint;
	using ECPointFp = gnu.crypto.sig.ecdsa.ecmath.curve.ECPointFp;
	using EllipticCurveException = gnu.crypto.sig.ecdsa.ecmath.exceptions.EllipticCurveException;

    public class ECDSAKeyPairGenerator : IKeyPairGenerator
    {

        static ECDSAKeyPairGenerator()
        {
            DomainParametersKey = Decode("");
            string[] strings = new string[7];
            strings[0] = Decode("j\u0002!#\u001E");
            strings[1] = Decode("I'\u0003\u00169I'\u0003`O?Qu`O>Qu`O?Qu`O?Qu`O?Qu`O?Qu`OI'\u0003\u00169I'\u0003\u00169I'\u0003\u00169I'\u0003\u00169I'\u0003\u0013");
            strings[2] = Decode(">PpgF=Q}iM>QveI=U}gI=W|gK;W|dF;QreH<Tv`O7WtdL;PpbF?RtdN6TpcL9RtcO7YsgO6V}eL6Tt");
            strings[3] = Decode(": \u0006fL:%}\u0011>< |c:8#v\u0015=M%peH9X}hIM\"seNKQs\u0012OL\"pc=?'sc=L$v\u0013LJSr\u0014M9Qq\u0012");
            strings[4] = Decode("");
            strings[5] = Decode("?Rs\u0012N8%t\u0016MJPw\u0013K=Ur\u0016GM\"\0f::Wv\u0011K;Q\u0003bH8Qvg;7Pw\u0014:MRv\u0011OIU\u0004aL6Up\u0014G6Y\u0006bF9");
            strings[6] = Decode("");
            Strings = strings;
            BitMasks = unchecked(new byte[] { 127, (byte)(-65), (byte)(-33), (byte)(-17), (byte)(-9), (byte)(-5), (byte)(-3), (byte)(-2) });
            try
            {
                PrimeField = Fp.getInstance(new BigInteger(Strings[2]));
                CoefficientA = new BigInteger(Strings[1], 16);
                CoefficientB = new BigInteger(Strings[3], 16);
                DefaultCurve = new CurveFp(PrimeField, CoefficientA, CoefficientB);
                BasePoint = new ECPointFp(DefaultCurve, new BigInteger(Strings[5], 16).toByteArray());
                DefaultDomainParameters = ECDomainParameter.getInstance(DefaultCurve, BasePoint, new BigInteger(Strings[4], 16), BigInteger.ONE);
            }
            catch (EllipticCurveException exception)
            {
                throw new RuntimeException(Strings[6], exception);
            }
        }

        // Attributes

        internal static string DomainParametersKey;

        /// <summary>
        /// Property name of the Elliptic Curve Domain Parameters.
        /// </summary>
        public static string DOMAIN_PARAMETERS
        {
            get
            {
                return DomainParametersKey;
            }
        }

        // the prime field of the curve
        private static Fp PrimeField;

        // A B of curve-over-Fp
        private static BigInteger CoefficientA;

        private static BigInteger CoefficientB;

        // define eliptic curve-over-Fp for DSA keys
        private static Curve DefaultCurve;

        // a base point of the curve
        private static ECGNUPoint BasePoint;

        private static ECDomainParameter DefaultDomainParameters;

        private static byte[] BitMasks;

        // the domain parameters for my FP eliptic curve
        private ECDomainParameter domainParameters;

        private static string[] Strings;

        public static void InitializeStatics()
        {
        }

        public ECDSAKeyPairGenerator()
        {
        }

        // Implementation ///////////////////////////////////////////////////////////

        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 15;
                        break;
                    case 1:
                        key = 97;
                        break;
                    case 2:
                        key = 69;
                        break;
                    case 3:
                        key = 80;
                        break;
                    default:
                        key = 127;
                        break;
                }
                chars[i] = (char) (chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        private void NextRandomBytes(byte[] buffer)
        {
            PRNG.nextBytes(buffer);
        }

        /// <summary>
        /// The canonical name prefix of this key-pair generator.
        /// </summary>
        /// <returns>The canonical name of this instance.</returns>
        public virtual string name()
        {
            return Strings[0];
        }

        /// <summary>
        /// Configures this instance. The domain parameters are taken from the
        /// given attributes; if none are given there, this package default
        /// instance is used.
        /// </summary>
        /// <param name="attributes">
        /// A map of name/value pairs to customize the behaviour of this
        /// instance. The only meaningful name-pair for this service however is:
        /// <ul>
        ///    <li><code>ECDSAKeyPairGenerator.DOMAIN_PARAMETERS</code>: the
        ///    domain parameters to use. The value in this case indicated by
        ///    this name-pair is an instance of the
        ///    {@link ECDomainParameter} class.</li>
        /// </ul>
        /// Other name-value pairs are simply ignored.
        /// </param>
        public virtual void setup(Map attributes)
        {
            this.domainParameters = (ECDomainParameter) attributes.get(DomainParametersKey);
            if (this.domainParameters == null)
            {
                this.domainParameters = DefaultDomainParameters;
            }
        }

        /// <summary>
        /// Generates an EC key-pair. This is done using the setup parameters.
        /// </summary>
        /// <returns>
        /// The generate EC key-pair.
        /// </returns>
        public virtual KeyPair generate()
        {
            BigInteger order = this.domainParameters.getMN();
            int bitLength = order.bitLength();
            int byteLength = bitLength / 8 + (bitLength % 8 != 0 ? 1 : 0);
            int excessBits = (byteLength << 3) - bitLength;
            byte[] bytes = new byte[byteLength];

            BigInteger privateValue;
            do
            {
                this.NextRandomBytes(bytes);
                for (int i = 0; i < excessBits; i++)
                {
                    bytes[0] = (byte) (bytes[0] & BitMasks[i]);
                }
                privateValue = new BigInteger(1, bytes);
            }
            while (privateValue.compareTo(order) >= 0 || privateValue.compareTo(BigInteger.ONE) < 0);

            ECGNUPoint publicPoint = this.domainParameters.getMG().multiply(privateValue, this.domainParameters.getMPreComputaion());
            ECDSAPublicKey key = new ECDSAPublicKey(this.domainParameters, publicPoint);
            return new KeyPair(key, new ECDSAPrivateKey(this.domainParameters, privateValue));
        }
    }
}
