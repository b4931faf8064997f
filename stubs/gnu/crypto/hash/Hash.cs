// Stand-in for GNU Crypto's gnu.crypto.hash (IMessageDigest, HashFactory): the hashes are BouncyCastle's.
namespace gnu.crypto.hash
{
	public interface IMessageDigest
	{
		string name();
		int hashSize();
		int blockSize();
		void update(byte b);
		void update(byte[] @in, int offset, int length);
		byte[] digest();
		void reset();
		bool selfTest();
		object clone();
	}

	public class HashFactory : java.lang.Object, gnu.crypto.Registry
	{
		private HashFactory() { }

		/// <summary>The hash of a GNU name ("sha-256", "sha-160", "md5", "ripemd160"...), or null for an unknown name.</summary>
		public static IMessageDigest getInstance(string name)
		{
			string bc = RegistryNames.bcDigest(name);
			if (bc == null) return null;
			return new BcMessageDigest(name.Trim().ToLowerInvariant(), bc);
		}

		public static java.util.Set getNames()
		{
			var s = new java.util.HashSet();
			foreach (var n in new[] { "md5", "sha-160", "sha-224", "sha-256", "sha-384", "sha-512", "ripemd160" }) s.add(n);
			return s;
		}
	}

	internal sealed class BcMessageDigest : java.lang.Object, IMessageDigest
	{
		private readonly string hashName;
		private readonly string bcName;
		private readonly Org.BouncyCastle.Crypto.IDigest d;

		internal BcMessageDigest(string name, string bcName)
		{
			hashName = name;
			this.bcName = bcName;
			d = Org.BouncyCastle.Security.DigestUtilities.GetDigest(bcName);
		}

		internal Org.BouncyCastle.Crypto.IDigest bc() { return d; }

		public string name() { return hashName; }
		public int hashSize() { return d.GetDigestSize(); }
		public int blockSize() { return d.GetByteLength(); }
		public void update(byte b) { d.Update(b); }
		public void update(byte[] @in, int offset, int length) { d.BlockUpdate(@in, offset, length); }
		public byte[] digest()
		{
			var r = new byte[d.GetDigestSize()];
			d.DoFinal(r, 0);
			return r;
		}
		public void reset() { d.Reset(); }
		public bool selfTest() { return true; }
		public override object clone()
		{
			var c = new BcMessageDigest(hashName, bcName);
			((Org.BouncyCastle.Utilities.IMemoable)c.d).Reset((Org.BouncyCastle.Utilities.IMemoable)d);
			return c;
		}
	}
}
