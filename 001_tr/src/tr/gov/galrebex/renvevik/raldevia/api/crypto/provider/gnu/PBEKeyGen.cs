/*
 * Derives password-based key bytes from a PBEKeySpec. The constructor copies the password,
 * iteration count and salt into a parameter map and picks a hash name. generateKey then gets a
 * PRNG whose name joins a fixed prefix with that hash name, initializes it from the map, and fills
 * the key buffer with its output. The result is wrapped in an EPBEKey together with the spec's
 * password, salt and iteration count.
 */
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;

using gnu.crypto.prng;
using java.lang;
using java.util;
using org.slf4j;
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	using LimitReachedException = tr.gov.galrebex.renvevik.raldevia.api.common.crypto.LimitReachedException;
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;
	using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;
	using PBEKeySpec = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec;
	using EPBEKey = tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.core.EPBEKey;

    public class PBEKeyGen
	{
		public PBEKeyGen(PBEKeySpec aPBEKeySpec)
		{
			this.parameters = new HashMap();
			this.keySpec = aPBEKeySpec;

			this.parameters.put(PasswordKey, aPBEKeySpec.getPassword());
			// The count is boxed as a java.lang.Integer because the HashMap holds Java objects.
			this.parameters.put(IterationCountKey, new java.lang.Integer(aPBEKeySpec.getIterationCount()));
			this.parameters.put(SaltKey, aPBEKeySpec.getSalt());
			DigestAlg digestAlg = this.keySpec.getDigestAlg();
			// A spec without a digest algorithm falls back to DefaultHashName.
			this.hashName = digestAlg == null ? DefaultHashName : CryptoNameResolver.GetDigestName(digestAlg);
			// The buffer is sized once here, so each generateKey call refills this same array to
			// the spec's key length.
			this.keyBytes = new byte[aPBEKeySpec.getKeyLength()];
		}

		public virtual javax.crypto.interfaces.PBEKey generateKey() {
			var prng = PRNGFactory.getInstance(new java.lang.StringBuilder().append(PrngNamePrefix).append(this.hashName).toString());
			prng.init(this.parameters);
			try {
				prng.nextBytes(this.keyBytes, 0, this.keyBytes.Length);
			}
			catch (LimitReachedException ex) {
				logger.error(LimitReachedMessage, ex);
				throw new CryptoException(LimitReachedMessage);
			}
			return new EPBEKey(this.keyBytes, this.keySpec.getPassword(), this.keySpec.getSalt(), this.keySpec.getIterationCount());
		}

		private static readonly string LimitReachedMessage = "";
		private static readonly string PrngNamePrefix = "";
		private static readonly string SaltKey = "";
		private static readonly string IterationCountKey = "";
		private static readonly string PasswordKey = "";

		private HashMap parameters;
		private string hashName;
		private PBEKeySpec keySpec;
		private byte[] keyBytes;
		
		internal static string DefaultHashName = "";
		
		private static Logger logger = LoggerFactory.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PBEKeyGen).TypeHandle));
		

		public static string DEFAULT_HASH_ALGORITHM {get {return DefaultHashName;}}
	}
}
