/*
 * Computes a message digest by passing every update and the final digest call to a GNU Crypto
 * hash, picked by the name resolved from the DigestAlg.
 */
using gnu.crypto.hash;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	public class GNUDigester : Digester
	{
		internal IMessageDigest messageDigest;
		
		public GNUDigester(DigestAlg aAlg)
		{
			this.messageDigest = HashFactory.getInstance(CryptoNameResolver.GetDigestName(aAlg));
		}
		
		/// <summary>
		/// Hashes the whole array from offset zero.
		/// </summary>
		public virtual void update(byte[] aData)
		{
			this.messageDigest.update(aData, 0, aData.Length);
		}
		
		public virtual void update(byte[] aData, int aOffset, int aLength)
		{
			this.messageDigest.update(aData, aOffset, aLength);
		}
		
		public virtual byte[] digest()
		{
			return this.messageDigest.digest();
		}
	}
}
