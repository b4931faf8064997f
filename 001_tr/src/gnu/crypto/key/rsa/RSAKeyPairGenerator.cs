/*
 * Generates RSA key pairs. setup reads a modulus length, a public exponent and a prime mode from
 * an attribute map. generate then draws primes p and q through the Prime routines until their
 * product has exactly the requested bit length and the exponent is invertible modulo (p-1)(q-1).
 * setup must run before generate, because the modulus length stays 0 until then. The static
 * constructor builds the attribute-key strings with Decode, and the public properties hand those
 * same strings to callers as map keys.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.math;
using java.security;
using java.security.spec;
using java.util;
using gnu.crypto.util;

namespace gnu.crypto.key.rsa
{
	public class RSAKeyPairGenerator : java.lang.Object, IKeyPairGenerator
	{
		public virtual string name()
		{
			return RSAKeyPairGenerator.algorithmName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setup(Map attributes)
		{
			// The randomness source is stored as given, and a missing entry leaves it null.
			this.random = (SecureRandom)attributes.get(RSAKeyPairGenerator.RandomSourceKey);
			RSAKeyGenParameterSpec parameterSpec = (RSAKeyGenParameterSpec)attributes.get(RSAKeyPairGenerator.RsaParametersKey);
			// A parameter spec, when present, sets both the modulus length and the public
			// exponent. Without one, the exponent keeps its current value, which is 65537 from the
			// constructor unless an earlier spec changed it.
			if (parameterSpec != null)
			{
				this.modulusLength = parameterSpec.getKeysize();
				this.publicExponent = parameterSpec.getPublicExponent();
			}
			else
			{
				Integer lengthValue = (Integer)attributes.get(RSAKeyPairGenerator.ModulusLengthKey);
				this.modulusLength = ((lengthValue != null) ? lengthValue.intValue() : RSAKeyPairGenerator.DefaultModulusLength);
			}
			// Any length below 1024 is rejected, whether it came from the spec or the map. The
			// exception message is the attribute key itself.
			if (this.modulusLength < RSAKeyPairGenerator.DefaultModulusLength)
			{
				throw new IllegalArgumentException(RSAKeyPairGenerator.ModulusLengthKey);
			}
			// The mode entry is optional, but a present entry must hold a PRIMEMOD, so a null
			// value also throws. Without the entry, the previous mode stays, which is
			// IncrementalMode by default.
			if (attributes.containsKey(RSAKeyPairGenerator.PrimeGenerationKey))
			{
				if (!(attributes.get(RSAKeyPairGenerator.PrimeGenerationKey) is RSAKeyPairGenerator.PRIMEMOD))
				{
					throw new IllegalArgumentException(RSAKeyPairGenerator.PrimeGenerationKey);
				}
				this.primeMode = (RSAKeyPairGenerator.PRIMEMOD)attributes.get(RSAKeyPairGenerator.PrimeGenerationKey);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual KeyPair generate()
		{
			// Each prime gets half the modulus bits, rounded up, so 1024 gives 512 and 1025 gives
			// 513. A generator never set up has length 0, which gives 0 here, and the next pow(-1)
			// throws.
			int primeBits = (this.modulusLength + 1) / 2;
			// The bounds admit exactly the primeBits-bit numbers, 2^511 through 2^512-1 for a
			// 1024-bit modulus.
			BigInteger lowerBound = RSAKeyPairGenerator.Two.pow(primeBits - 1);
			BigInteger upperBound = RSAKeyPairGenerator.Two.pow(primeBits).subtract(RSAKeyPairGenerator.One);

			BigInteger p;
			BigInteger q;
			BigInteger n;
			BigInteger phi;
			for (; ; )
			{
				// The mode decides which Prime routine supplies p on this pass.
				bool incremental = this.primeMode.equals(RSAKeyPairGenerator.PRIMEMOD.IncrementalMode);
				if (incremental)
				{
					p = Prime.generatePrimeIkiArttirarak(primeBits);
				}
				else
				{
					p = Prime.generatePrimeYenidenRastgele(primeBits);
				}
				// A p outside the bounds or sharing a factor with the exponent ends the pass, and
				// a new p is drawn.
				bool inRange = p.compareTo(lowerBound) >= 0 && p.compareTo(upperBound) <= 0;
				if (inRange)
				{
					bool coprime = p.gcd(this.publicExponent).equals(RSAKeyPairGenerator.One);
					if (coprime)
					{
						// q is redrawn, keeping p, until the product has exactly modulusLength
						// bits and q is coprime to the exponent. Two 512-bit factors give 1023 or
						// 1024 bits, so a 1023-bit product is retried.
						do
						{
							bool incrementalQ = this.primeMode.equals(RSAKeyPairGenerator.PRIMEMOD.IncrementalMode);
							if (incrementalQ)
							{
								// In incremental mode, the routine for q also receives p and the
								// target modulus length.
								q = Prime.generatePrimeIkiArttirarak2(primeBits, p, this.modulusLength);
							}
							else
							{
								q = Prime.generatePrimeYenidenRastgele(primeBits);
							}
							n = p.multiply(q);
						} while (n.bitLength() != this.modulusLength || !q.gcd(this.publicExponent).equals(RSAKeyPairGenerator.One));
						// The pair is kept only when the exponent is invertible modulo phi and the
						// primes differ. Otherwise the outer loop starts again with a fresh p.
						phi = p.subtract(RSAKeyPairGenerator.One).multiply(q.subtract(RSAKeyPairGenerator.One));
						bool accepted = phi.gcd(this.publicExponent).equals(RSAKeyPairGenerator.One) && !p.equals(q);
						if (accepted)
						{
							break;
						}
					}
				}
			}
			// The gcd check above guarantees that modInverse finds an inverse, so privateExponent
			// times publicExponent is 1 modulo phi.
			BigInteger privateExponent = this.publicExponent.modInverse(phi);
			GnuRSAPublicKey.InitializeStatics();
			GnuRSAPublicKey publicKey = new GnuRSAPublicKey(n, this.publicExponent);
			GnuRSAPrivateKey.InitializeStatics();
			// The private key holds both primes alongside both exponents.
			GnuRSAPrivateKey privateKey = new GnuRSAPrivateKey(p, q, this.publicExponent, privateExponent);
			return new KeyPair(publicKey, privateKey);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void nextRandomBytes(byte[] buffer)
		{
			PRNG.nextBytes(buffer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RSAKeyPairGenerator()
		{
			// The defaults are exponent 65537 and incremental prime mode; the modulus length stays
			// 0 until setup.
			this.publicExponent = BigInteger.valueOf(65537L);
			this.random = null;
			this.primeMode = RSAKeyPairGenerator.PRIMEMOD.IncrementalMode;
		}

		static RSAKeyPairGenerator()
		{
			RSAKeyPairGenerator.One = BigInteger.ONE;
			RSAKeyPairGenerator.Two = BigInteger.valueOf(2L);
			string[] array = new string[]
			{
				"(i]",
				"=tI1-(cLk!thO~`\u0016",
				"=tI1-(cLk!thO~`*hRx",
				"=tI1-(cLk!toHv\"tjNv#?",
				"=tI1-(cLk!thO~`*{N~#)"
			};
			// Each key comes from Decode of one fixed entry, in array order: name, modulus length,
			// randomness source, prime mode, RSA parameters.
			RSAKeyPairGenerator.algorithmName = RSAKeyPairGenerator.Decode(array[0]);
			RSAKeyPairGenerator.ModulusLengthKey = RSAKeyPairGenerator.Decode(array[1]);
			RSAKeyPairGenerator.RandomSourceKey = RSAKeyPairGenerator.Decode(array[2]);
			RSAKeyPairGenerator.PrimeGenerationKey = RSAKeyPairGenerator.Decode(array[3]);
			RSAKeyPairGenerator.RsaParametersKey = RSAKeyPairGenerator.Decode(array[4]);
		}

		/// <summary>
		/// Each character is XORed with a mask that cycles every five positions, so index 7 uses
		/// the mask for 7 % 5 = 2, which is 60. Applying the same masks twice restores the input.
		/// The result is interned, so it shares one instance with any equal interned string.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 90;
						break;
					case 1:
						mask = 26;
						break;
					case 2:
						mask = 60;
						break;
					case 3:
						mask = 31;
						break;
					default:
						mask = 78;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[System.Runtime.CompilerServices.SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureLoaded() {
		}

		/// <summary>
		/// These properties return the same strings that setup looks up, so an attribute map built
		/// with them is read by setup.
		/// </summary>
		[HideFromJava]
		public static string MODULUS_LENGTH => RSAKeyPairGenerator.ModulusLengthKey;

		[HideFromJava]
		public static string SOURCE_OF_RANDOMNESS => RSAKeyPairGenerator.RandomSourceKey;

		[HideFromJava]
		public static string RSA_PARAMETERS => RSAKeyPairGenerator.RsaParametersKey;

		[HideFromJava]
		public static string PRIME_GENERATION_PARAMETER => RSAKeyPairGenerator.PrimeGenerationKey;

		/// <summary>
		/// This is both the default modulus length and the smallest length setup accepts, in bits.
		/// </summary>
		private const int DefaultModulusLength = 1024;
		private int modulusLength;
		private BigInteger publicExponent;
		private SecureRandom random;
		private RSAKeyPairGenerator.PRIMEMOD primeMode;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string algorithmName;

		internal static string ModulusLengthKey;

		internal static string RandomSourceKey;

		internal static string RsaParametersKey;

		internal static string PrimeGenerationKey;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static BigInteger One;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static BigInteger Two;

		/// <summary>
		/// A two-valued Java-style enum that chooses how generate obtains primes. Its instances are
		/// created once, in its static constructor.
		/// </summary>
		[Signature("Ljava/lang/Enum<Lgnu/crypto/key/rsa/RSAKeyPairGenerator$PRIMEMOD;>;")]
		[Modifiers(Modifiers.Enum | Modifiers.Super | Modifiers.Final | Modifiers.Public)]
		[Serializable]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public sealed class PRIMEMOD : java.lang.Enum
		{
			[System.Runtime.CompilerServices.SpecialName]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void EnsureLoaded() {
			}

			[Signature("()V")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			private PRIMEMOD(string name, int ordinal) : base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static RSAKeyPairGenerator.PRIMEMOD[] values()
			{
				// A clone is returned so that callers cannot replace entries of the shared
				// allValues array.
				return (RSAKeyPairGenerator.PRIMEMOD[])RSAKeyPairGenerator.PRIMEMOD.allValues.Clone();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static RSAKeyPairGenerator.PRIMEMOD valueOf(string name)
			{
				// Lookup by name goes through java.lang.Enum.valueOf, matched against the names
				// given in the static constructor.
				return (RSAKeyPairGenerator.PRIMEMOD)java.lang.Enum.valueOf(ClassLiteral< RSAKeyPairGenerator.PRIMEMOD>.Value, name);
			}
   
			[HideFromJava]
			[Serializable]
			public enum __Enum
			{
				/// <summary>
				/// These numbers match the ordinals given to NewRandomMode and IncrementalMode.
				/// </summary>
				NEWRANDOM = 0,
				INCREMANTAL = 1
			}
			
			static PRIMEMOD()
			{
				string[] array = new string[]
				{
					"",
					"\t=\u001FwM\r2\u0012qI\u000C"
				};
				RSAKeyPairGenerator.PRIMEMOD.names = new string[]
				{
					RSAKeyPairGenerator.PRIMEMOD.Decode(array[0]),
					RSAKeyPairGenerator.PRIMEMOD.Decode(array[1])
				};
				// Construction order fixes the ordinals 0 and 1 and the order in which values()
				// returns the instances.
				RSAKeyPairGenerator.PRIMEMOD.NewRandomMode = new RSAKeyPairGenerator.PRIMEMOD(RSAKeyPairGenerator.PRIMEMOD.names[0], 0);
				RSAKeyPairGenerator.PRIMEMOD.IncrementalMode = new RSAKeyPairGenerator.PRIMEMOD(RSAKeyPairGenerator.PRIMEMOD.names[1], 1);
				RSAKeyPairGenerator.PRIMEMOD.allValues = new RSAKeyPairGenerator.PRIMEMOD[]
				{
					RSAKeyPairGenerator.PRIMEMOD.NewRandomMode,
					RSAKeyPairGenerator.PRIMEMOD.IncrementalMode
				};
			}

			/// <summary>
			/// This uses the same cyclic XOR as the outer Decode, with its own five masks.
			/// </summary>
			private static string Decode(string text)
			{
				char[] chars = text.ToCharArray();
				for (int i = 0; i < chars.Length; i++)
				{
					int mask;
					switch (i % 5)
					{
						case 0:
							mask = 64;
							break;
						case 1:
							mask = 115;
							break;
						case 2:
							mask = 92;
							break;
						case 3:
							mask = 37;
							break;
						default:
							mask = 8;
							break;
					}
					chars[i] = (char)(chars[i] ^ mask);
				}
				return string.Intern(new string(chars));
			}

			[HideFromJava]
			public static PRIMEMOD NEWRANDOM => NewRandomMode;


			[HideFromJava]
			public static PRIMEMOD INCREMANTAL => IncrementalMode;

			[Modifiers(Modifiers.Synthetic | Modifiers.Private | Modifiers.Static | Modifiers.Final)]
			private static PRIMEMOD[] allValues;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static PRIMEMOD NewRandomMode;

			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			internal static PRIMEMOD IncrementalMode;

			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
			private static string[] names;
		}
	}
}
