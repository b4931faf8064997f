// Stand-in for java.security Key, PublicKey, PrivateKey, KeyPair, Principal and Provider (the key interfaces the JCA stand-in and the product's own keys share).
namespace java.security
{
	public interface Key
	{
		string getAlgorithm();
		string getFormat();
		byte[] getEncoded();
	}

	public interface PublicKey : Key
	{
	}

	public interface PrivateKey : Key, javax.security.auth.Destroyable
	{
	}

	public interface Principal
	{
		string getName();
	}

	public sealed class KeyPair : java.lang.Object, java.io.Serializable.__Interface
	{
		private readonly PublicKey publicKey;
		private readonly PrivateKey privateKey;

		public KeyPair(PublicKey publicKey, PrivateKey privateKey)
		{
			this.publicKey = publicKey;
			this.privateKey = privateKey;
		}

		public PublicKey getPublic() { return publicKey; }
		public PrivateKey getPrivate() { return privateKey; }
	}

	/// <summary>
	/// A named provider. The stand-in has one implementation of every algorithm (BouncyCastle), so
	/// getInstance(name, provider) ignores which provider is asked.
	/// </summary>
	public class Provider : java.lang.Object
	{
		private readonly string name;
		private readonly double version;
		private readonly string info;

		protected Provider(string name, double version, string info)
		{
			this.name = name;
			this.version = version;
			this.info = info;
		}

		public virtual string getName() { return name; }
		public virtual double getVersion() { return version; }
		public virtual string getInfo() { return info; }
		public override string toString() { return name + " version " + version; }
	}

	/// <summary>The provider every getInstance of the stand-in answers from.</summary>
	internal sealed class BouncyCastleProvider : Provider
	{
		internal static readonly BouncyCastleProvider Instance = new BouncyCastleProvider();
		private BouncyCastleProvider() : base("BC", 2.7, "BouncyCastle.Cryptography") { }
	}

	public sealed class Security : java.lang.Object
	{
		private static readonly java.util.ArrayList providers = new java.util.ArrayList();

		private Security() { }

		public static int addProvider(Provider provider)
		{
			lock (providers)
			{
				if (providers.contains(provider)) return -1;
				providers.add(provider);
				return providers.size() + 1;
			}
		}

		public static Provider getProvider(string name)
		{
			if (name == null) return null;
			if (name == BouncyCastleProvider.Instance.getName()) return BouncyCastleProvider.Instance;
			lock (providers)
			{
				for (int i = 0; i < providers.size(); i++)
				{
					var p = (Provider)providers.get(i);
					if (p.getName() == name) return p;
				}
			}
			return null;
		}

		public static Provider[] getProviders()
		{
			lock (providers)
			{
				var all = new Provider[providers.size() + 1];
				all[0] = BouncyCastleProvider.Instance;
				for (int i = 0; i < providers.size(); i++) all[i + 1] = (Provider)providers.get(i);
				return all;
			}
		}

		public static void removeProvider(string name)
		{
			lock (providers)
			{
				for (int i = providers.size() - 1; i >= 0; i--)
					if (((Provider)providers.get(i)).getName() == name) providers.remove(i);
			}
		}
	}
}

namespace javax.crypto
{
	public interface SecretKey : java.security.Key, javax.security.auth.Destroyable
	{
	}
}

namespace javax.crypto.interfaces
{
	public interface PBEKey : javax.crypto.SecretKey
	{
		char[] getPassword();
		byte[] getSalt();
		int getIterationCount();
	}
}

namespace javax.security.auth
{
	/// <summary>
	/// java's Destroyable (a marker here: Java's default methods destroy()/isDestroyed() are the
	/// static __DefaultMethods, which implementors call).
	/// </summary>
	public interface Destroyable
	{
		public static class __DefaultMethods
		{
			/// <summary>The default destroy(): not supported.</summary>
			public static void destroy(object self)
			{
				throw new DestroyFailedException();
			}

			/// <summary>The default isDestroyed(): false.</summary>
			public static bool isDestroyed(object self)
			{
				return false;
			}
		}
	}

	[global::System.Serializable]
	public class DestroyFailedException : java.lang.Exception
	{
		public DestroyFailedException() { }
		public DestroyFailedException(string message) : base(message) { }
		[IKVM.Attributes.HideFromJava] protected DestroyFailedException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
