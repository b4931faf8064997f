// Stand-in for the key derivation functions of this GNU Crypto build (ANSI X9.63 KDF and MGF1 over a GNU hash).
namespace gnu.crypto.derivationFunctions
{
	public interface DerivationFunction
	{
		void init(byte[] sharedSecret, DerivationFuncParamsWithSharedInfo parameters);
		byte[] generateBytes(int length);
	}

	public class DerivationFuncParamsWithSharedInfo : java.lang.Object
	{
		private readonly byte[] sharedInfo;
		public DerivationFuncParamsWithSharedInfo(byte[] aSharedInfo) { sharedInfo = aSharedInfo; }
		public virtual byte[] getSharedInfo() { return sharedInfo; }
	}

	/// <summary>Hash(Z || counter || SharedInfo) blocks, counter from 1 (ANSI X9.63).</summary>
	public class X9_63KeyDerivation : java.lang.Object, DerivationFunction
	{
		private readonly gnu.crypto.hash.IMessageDigest md;
		private byte[] z;
		private byte[] sharedInfo;

		public X9_63KeyDerivation(gnu.crypto.hash.IMessageDigest aDigest) { md = aDigest; }

		public virtual void init(byte[] sharedSecret, DerivationFuncParamsWithSharedInfo parameters)
		{
			z = sharedSecret;
			sharedInfo = parameters == null ? null : parameters.getSharedInfo();
		}

		public virtual byte[] generateBytes(int length)
		{
			var r = new byte[length];
			int done = 0;
			for (int counter = 1; done < length; counter++)
			{
				md.reset();
				md.update(z, 0, z.Length);
				md.update((byte)(counter >> 24)); md.update((byte)(counter >> 16)); md.update((byte)(counter >> 8)); md.update((byte)counter);
				if (sharedInfo != null) md.update(sharedInfo, 0, sharedInfo.Length);
				byte[] h = md.digest();
				int n = System.Math.Min(h.Length, length - done);
				System.Array.Copy(h, 0, r, done, n);
				done += n;
			}
			return r;
		}
	}

	/// <summary>MGF1 (RFC 8017 B.2.1): Hash(seed || counter) blocks, counter from 0.</summary>
	public class MGF1 : java.lang.Object, DerivationFunction
	{
		private readonly gnu.crypto.hash.IMessageDigest md;
		private byte[] seed;

		public MGF1(gnu.crypto.hash.IMessageDigest aDigest) { md = aDigest; }

		public virtual void init(byte[] sharedSecret, DerivationFuncParamsWithSharedInfo parameters) { seed = sharedSecret; }

		public virtual byte[] generateBytes(int length)
		{
			var r = new byte[length];
			int done = 0;
			for (int counter = 0; done < length; counter++)
			{
				md.reset();
				md.update(seed, 0, seed.Length);
				md.update((byte)(counter >> 24)); md.update((byte)(counter >> 16)); md.update((byte)(counter >> 8)); md.update((byte)counter);
				byte[] h = md.digest();
				int n = System.Math.Min(h.Length, length - done);
				System.Array.Copy(h, 0, r, done, n);
				done += n;
			}
			return r;
		}
	}
}
