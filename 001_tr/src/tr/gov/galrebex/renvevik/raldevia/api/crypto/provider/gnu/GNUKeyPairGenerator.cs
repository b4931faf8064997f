/*
 * Generates asymmetric key pairs for the algorithm fixed at construction, choosing a path by the
 * runtime type of the supplied parameters. A plain length goes to generateWithSize, which picks a
 * factory generator through the mapped algorithm ordinal and, for the curve case, turns the bit
 * size into a curve table. An EC parameter spec or an algorithm identifier is first converted to
 * an ECDomainParameter and passed to generateWithDomainParameter. Both paths fill a HashMap of
 * setup attributes, then call setup before generate on the factory generator. Factory names, map
 * keys and error messages all come from the static texts table, which reveal builds once during
 * type initialization.
 */
using gnu.crypto.key;
using gnu.crypto.key.ecdsa;
using gnu.crypto.sig.ecdsa.ecmath.curve;
using java.security.spec;
using java.util;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.asn.algorithms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Exception = System.Exception;
using Object = java.lang.Object;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	/// <summary>
	/// Bizim KeyPairGenerator gibi duran sınıf.
	/// </summary>
	public class GNUKeyPairGenerator : Object, KeyPairGenerator
	{
		
		/// <summary>
		/// Only generateWithSize reads this; the EC spec and algorithm identifier paths ignore it
		/// entirely.
		/// </summary>
		private AsymmetricAlg asymmetricAlg;
		
		/// <summary>
		/// Entries are used by index: 3, 5 and 7 as factory names, 4, 6 and 8 as setup-map keys,
		/// and 0 to 2 as exception messages.
		/// </summary>
		private static readonly string[] texts = new string[]
		{
			reveal("A\u0006^X^a\u0017GN^T\u0002PD\u000C|\u001A_{\u001Fg\u000FZX^q\u0001RX^{\u0001C\u000B\r`\u001EGD\u000Ca"),
			reveal(""),
			reveal("T\u0002PD\u000C|\u001A_F^\\\nRE\n|\u0008^N\u000C5\u001EED\u001Cy\u000BZ"),
			reveal("p\rSX\u001F"),
			reveal(""),
			reveal("q\u001DV"),
			reveal(""),
			reveal("g\u001DV"),
			reveal("")
		};
		
		/// <summary>
		/// No null check is made here; a null algorithm only fails once generateWithSize calls
		/// ordinal() on it.
		/// </summary>
		public GNUKeyPairGenerator(AsymmetricAlg aAsymmetricAlg) : base()
		{
			asymmetricAlg = aAsymmetricAlg;
		}

        /// <exception langword="CryptoException">CryptoException</exception>
        private java.security.KeyPair generateWithSize(int aSize)
        {
            int[] curve;
            IKeyPairGenerator generator;
            HashMap hashMap = new HashMap();
            // Case numbers are values of AsymmetricAlgOrdinalMap, not raw ordinals; any value
            // without a case reaches the default branch and throws UnknownElement with the
            // algorithm name.
            switch (AsymmetricAlgOrdinalMap.OrdinalMap[asymmetricAlg.ordinal()])
            {
                // Cases 1 and 2 fill the map with the same keys and the boxed size, and differ
                // only in the factory name they request.
                case 1:
                    generator = KeyPairGeneratorFactory.getInstance(texts[7]);
                    hashMap.put(texts[8], Integer.valueOf(aSize));
                    hashMap.put(texts[6], null);
                    break;
                case 2:
                    generator = KeyPairGeneratorFactory.getInstance(texts[5]);
                    hashMap.put(texts[8], Integer.valueOf(aSize));
                    hashMap.put(texts[6], null);
                    break;
                case 3:
                    generator = KeyPairGeneratorFactory.getInstance(texts[3]);
                    // Only the listed bit sizes are accepted, for example 256 selects kre, while
                    // 255 falls to the default branch and puts the size into the UnknownElement
                    // message.
                    switch (aSize)
                    {
                        case 163:
                            curve = _algorithmsValues.kqg;
                            break;
                        case 176:
                            curve = _algorithmsValues.kqh;
                            break;
                        case 191:
                            curve = _algorithmsValues.kqk;
                            break;
                        case 192:
                            curve = _algorithmsValues.kra;
                            break;
                        case 208:
                            curve = _algorithmsValues.kqn;
                            break;
                        case 239:
                            curve = _algorithmsValues.krd;
                            break;
                        case 256:
                            curve = _algorithmsValues.kre;
                            break;
                        case 272:
                            curve = _algorithmsValues.kqt;
                            break;
                        case 304:
                            curve = _algorithmsValues.kqu;
                            break;
                        case 359:
                            curve = _algorithmsValues.kqv;
                            break;
                        case 368:
                            curve = _algorithmsValues.kqw;
                            break;
                        case 384:
                            curve = _algorithmsValues.ksm;
                            break;
                        case 431:
                            curve = _algorithmsValues.kqx;
                            break;
                        case 521:
                            curve = _algorithmsValues.ksp;
                            break;
                        case 571:
                            curve = _algorithmsValues.ksr;
                            break;
                        default:
                            string mesaj = GenelDil.mesaj(GenelDil.okj, new string[] { "" + aSize });
                            throw new UnknownElement(mesaj);
                    }
                    // The curve table is converted with ECDomainParameter.getInstance and stored
                    // under the same key that generateWithDomainParameter uses.
                    hashMap.put(texts[4], ECDomainParameter.getInstance(curve));
                    break;
                default:
                    throw new UnknownElement(GenelDil.mesaj(GenelDil.olr, new string[] { asymmetricAlg.name() }));
            }

            // The factory lookup result is checked, and a null generator is reported with the same
            // message as an unknown algorithm.
            if (generator == null)
            {
                string mesaj = GenelDil.mesaj(GenelDil.olr, new string[] { asymmetricAlg.name() });
                throw new UnknownElement(mesaj);
            }
            // setup must run before generate; any exception from either is wrapped in
            // CryptoException with the original as its cause, while the UnknownElement errors
            // thrown above lie outside this try and are not wrapped.
            try
            {
                generator.setup(hashMap);
                return generator.generate();
            }
            catch (Exception ex)
            {
                throw new CryptoException(GenelDil.mesaj(GenelDil.MessageKey042), ex);
            }
        }
		
        /// <summary>
        /// Unlike generateWithSize, exceptions from setup or generate reach the caller without
        /// being wrapped in CryptoException.
        /// </summary>
        private java.security.KeyPair generateWithDomainParameter(ECDomainParameter domainParameter)
        {
            HashMap map = new HashMap();
            IKeyPairGenerator keyPairGenerator = KeyPairGeneratorFactory.getInstance(texts[3]);
            map.put(texts[4], domainParameter);
            keyPairGenerator.setup(map);
            return keyPairGenerator.generate();
        }
		
		/// <exception langword="CryptoException">CryptoException</exception>
		public virtual java.security.KeyPair generateKeyPair(AlgorithmParams aParams)
        {
            // A null argument is rejected before any type test, using a message from the texts
            // table.
            if (aParams == null)
            {
                string message = texts[1];
                throw new CryptoException(message);
            }

            // The type tests run in order and the first match wins, so an object that is a
            // ParamsWithLength always takes the size path.
            if (aParams is ParamsWithLength)
            {
                int length = ((ParamsWithLength)aParams).getLength();
                return this.generateWithSize(length);
            }
            // The spec is converted directly into domain parameters, so the algorithm chosen at
            // construction plays no part.
            if (aParams is ParamsWithECParameterSpec paramsWithECParameterSpec)
            {
                ECParameterSpec eCDomainParams = paramsWithECParameterSpec.getECDomainParams();
                ECDomainParameter domainParameter = ECDomainParameter.getInstance(eCDomainParams);
                return this.generateWithDomainParameter(domainParameter);
            }
            if (aParams is ParamsWithAlgorithmIdentifier paramsWithAlgorithmIdentifier)
            {
                var algorithmIdentifier = paramsWithAlgorithmIdentifier.getAlgorithmIdentifier();
                ECDSAKeyPairX509Codec ecDsaKeyPairX509Codec = new ECDSAKeyPairX509Codec();
                ECDomainParameter domainParameter;
				// Only the codec conversion is wrapped here; a decoding failure becomes
				// CryptoException with the cause attached.
				try
				{
					domainParameter = ecDsaKeyPairX509Codec.toDomainParameters((AlgorithmIdentifier)algorithmIdentifier.getObject());
				}
				catch (Exception ex)
				{
					string message = texts[2];
					throw new CryptoException(message, ex);
				}
                return this.generateWithDomainParameter(domainParameter);
            }
            {
                string message = texts[0];
                throw new CryptoException(message);
            }
        }
		
		/// <summary>
		/// XORs each character with one of five fixed masks picked by i % 5, so the masks repeat
		/// every five characters; index 7, for example, uses the mask of case 2. Since XOR undoes
		/// itself, applying the same masks again restores the input.
		/// </summary>
		private static string reveal(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 21;
						break;
					case 1:
						mask = 110;
						break;
					case 2:
						mask = 55;
						break;
					case 3:
						mask = 43;
						break;
					default:
						mask = 126;
						break;
				}
				chars[i] = (char) (chars[i] ^ mask);
			}
			// The result is interned, so equal results share a single instance.
			return string.Intern(new string(chars));
		}
	}
}
