// Stand-in for GNU Crypto's gnu.crypto.sig (ISignature, BaseSignature): signature schemes fed through a message digest.
namespace gnu.crypto.sig
{
	public interface ISignature
	{
		string name();
		void setupVerify(java.util.Map attributes);
		void setupSign(java.util.Map attributes);
		void update(byte b);
		void update(byte[] buffer, int offset, int length);
		object sign();
		bool verify(object signature);
		object clone();
	}

	public static class ISignature__Fields
	{
		public const string VERIFIER_KEY = "gnu.crypto.sig.public.key";
		public const string SIGNER_KEY = "gnu.crypto.sig.private.key";
		public const string SOURCE_OF_RANDOMNESS = "gnu.crypto.sig.prng";
	}

	public abstract class BaseSignature : java.lang.Object, ISignature
	{
		protected internal string schemeName;
		protected internal gnu.crypto.hash.IMessageDigest md;
		protected internal java.util.Random irnd;
		protected internal java.security.PublicKey publicKey;
		protected internal java.security.PrivateKey privateKey;

		/// <summary>Empty: calling it only makes sure the class is initialised.</summary>
		public static void InitializeStatics() { }

		protected BaseSignature(string schemeName, gnu.crypto.hash.IMessageDigest md)
		{
			this.schemeName = schemeName;
			this.md = md;
		}

		public virtual string name()
		{
			return md == null ? schemeName : schemeName + "-" + md.name();
		}

		public virtual void setupVerify(java.util.Map attributes)
		{
			setup(attributes);
			var key = attributes.get(ISignature__Fields.VERIFIER_KEY) as java.security.PublicKey;
			if (key == null) throw new java.lang.IllegalArgumentException("No public key");
			setupForVerification(key);
		}

		public virtual void setupSign(java.util.Map attributes)
		{
			setup(attributes);
			var key = attributes.get(ISignature__Fields.SIGNER_KEY) as java.security.PrivateKey;
			if (key == null) throw new java.lang.IllegalArgumentException("No private key");
			setupForSigning(key);
		}

		private void setup(java.util.Map attributes)
		{
			init();
			irnd = attributes.get(ISignature__Fields.SOURCE_OF_RANDOMNESS) as java.util.Random;
		}

		protected internal virtual void init()
		{
			if (md != null) md.reset();
			publicKey = null;
			privateKey = null;
		}

		public virtual void update(byte b)
		{
			if (md == null) throw new java.lang.IllegalStateException();
			md.update(b);
		}

		public virtual void update(byte[] buffer, int offset, int length)
		{
			if (md == null) throw new java.lang.IllegalStateException();
			md.update(buffer, offset, length);
		}

		public virtual object sign()
		{
			if (privateKey == null) throw new java.lang.IllegalStateException();
			return generateSignature();
		}

		public virtual bool verify(object sig)
		{
			if (publicKey == null) throw new java.lang.IllegalStateException();
			return verifySignature(sig);
		}

		public abstract override object clone();

		protected internal abstract void setupForVerification(java.security.PublicKey key);
		protected internal abstract void setupForSigning(java.security.PrivateKey key);
		protected internal abstract object generateSignature();
		protected internal abstract bool verifySignature(object signature);

		/// <summary>Fills the buffer from the caller's random source, or the platform's.</summary>
		protected internal virtual void nextRandomBytes(byte[] buffer)
		{
			if (irnd != null) irnd.nextBytes(buffer);
			else gnu.crypto.util.PRNGBridge.nextBytes(buffer);
		}
	}
}

namespace gnu.crypto.util
{
	/// <summary>Random bytes for the stand-in signature and padding classes.</summary>
	internal static class PRNGBridge
	{
		private static readonly Org.BouncyCastle.Security.SecureRandom rnd = new Org.BouncyCastle.Security.SecureRandom();
		internal static void nextBytes(byte[] b) { lock (rnd) rnd.NextBytes(b); }
		internal static Org.BouncyCastle.Security.SecureRandom random() { return rnd; }
	}
}
