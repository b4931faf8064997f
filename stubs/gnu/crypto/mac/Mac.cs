// Stand-in for GNU Crypto's gnu.crypto.mac (IMac, MacFactory): HMACs over BouncyCastle's HMac.
namespace gnu.crypto.mac
{
	public interface IMac
	{
		string name();
		int macSize();
		void init(java.util.Map attributes);
		void update(byte b);
		void update(byte[] @in, int offset, int length);
		byte[] digest();
		void reset();
		bool selfTest();
		object clone();
	}

	public static class IMac__Fields
	{
		public const string MAC_KEY_MATERIAL = "gnu.crypto.mac.key.material";
		public const string TRUNCATED_SIZE = "gnu.crypto.mac.truncated.size";
	}

	public class MacFactory : java.lang.Object, gnu.crypto.Registry
	{
		private MacFactory() { }

		/// <summary>"hmac-" followed by a GNU hash name ("hmac-sha-256"); null for anything else.</summary>
		public static IMac getInstance(string name)
		{
			if (name == null) return null;
			string n = name.Trim().ToLowerInvariant();
			if (!n.StartsWith("hmac-") && !n.StartsWith("hmac")) return null;
			string hash = n.StartsWith("hmac-") ? n.Substring(5) : n.Substring(4);
			string bc = RegistryNames.bcDigest(hash);
			if (bc == null) return null;
			return new HMac(n, bc);
		}
	}

	/// <summary>
	/// An HMAC. The key is the attribute MAC_KEY_MATERIAL; when the caller names it otherwise, the
	/// one byte[] attribute is taken as the key, and an Integer attribute as the truncated size.
	/// </summary>
	internal sealed class HMac : java.lang.Object, IMac
	{
		private readonly string macName;
		private readonly string bcDigest;
		private readonly Org.BouncyCastle.Crypto.Macs.HMac mac;
		private int truncated;

		internal HMac(string name, string bcDigest)
		{
			macName = name;
			this.bcDigest = bcDigest;
			mac = new Org.BouncyCastle.Crypto.Macs.HMac(Org.BouncyCastle.Security.DigestUtilities.GetDigest(bcDigest));
		}

		public string name() { return macName; }
		public int macSize() { return truncated > 0 ? truncated : mac.GetMacSize(); }

		public void init(java.util.Map attributes)
		{
			object key = attributes.get(IMac__Fields.MAC_KEY_MATERIAL);
			object size = attributes.get(IMac__Fields.TRUNCATED_SIZE);
			if (key == null || size == null)
			{
				var it = attributes.values().iterator();
				while (it.hasNext())
				{
					object v = it.next();
					if (key == null && v is byte[]) key = v;
					else if (size == null && v is java.lang.Integer) size = v;
				}
			}
			if (!(key is byte[] k)) throw new java.security.InvalidKeyException("No MAC key material");
			truncated = size is java.lang.Integer i ? i.intValue() : 0;
			if (truncated > mac.GetMacSize()) truncated = 0;
			mac.Init(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(k));
		}

		public void update(byte b) { mac.Update(b); }
		public void update(byte[] @in, int offset, int length) { mac.BlockUpdate(@in, offset, length); }

		public byte[] digest()
		{
			var r = new byte[mac.GetMacSize()];
			mac.DoFinal(r, 0);
			if (truncated > 0 && truncated < r.Length) System.Array.Resize(ref r, truncated);
			return r;
		}

		public void reset() { mac.Reset(); }
		public bool selfTest() { return true; }
		public override object clone() { return new HMac(macName, bcDigest); }
	}
}
