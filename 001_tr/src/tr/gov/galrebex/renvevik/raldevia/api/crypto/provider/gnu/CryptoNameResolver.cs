/*
 * Translates the library's algorithm enums (digest, padding, cipher, mode and MAC) into name
 * strings for the gnu.crypto provider. It also builds that provider's agreement, key-derivation
 * and signature objects from them. Every name comes from two static tables, a 17-entry string
 * array read by index and a cipher-name map, both filled by the static constructor before any
 * member runs. GetDigestName is the shared step: the MAC, derivation and signature builders all
 * call it, so a digest it rejects makes them fail too. Unsupported values raise UnknownElement,
 * except in the digest lookup, which raises CryptoRuntimeException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	internal class CryptoNameResolver : java.lang.Object
	{
		/// <summary>
		/// Maps a base cipher name (the part before any '/') to the provider's cipher name; several
		/// keys share one value.
		/// </summary>
		private static java.util.Map cipherNames;

		/// <summary>
		/// Name table read by fixed index in the methods below, so its order must match those
		/// indexes.
		/// </summary>
		private static string[] strings;

		/// <summary>
		/// Does nothing itself; calling it forces the static constructor to run and fill both
		/// tables.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EmptyInit()
		{
		}

		/// <summary>
		/// Resolves a digest enum through EnumOrdinalMap.DigestAlgOrdinals, which turns the enum
		/// ordinal into the case number. Reordering the enum therefore needs that map updated, not
		/// this switch. A null digest does not throw; it yields the fixed entry at index 9.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetDigestName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg digestAlg)
		{
			if (digestAlg == null)
			{
				return strings[9];
			}
			switch (EnumOrdinalMap.DigestAlgOrdinals[digestAlg.ordinal()])
			{
			case 1:
				return strings[8];
			case 2:
				return strings[10];
			case 3:
				return strings[12];
			case 4:
				return strings[5];
			case 5:
				return strings[7];
			case 6:
				return strings[11];
			case 7:
				return strings[6];
			default:
				// Any digest outside the seven mapped cases raises an unchecked exception carrying
				// its name.
				throw new CryptoRuntimeException(GenelDil.mesaj(GenelDil.opt, new string[] { digestAlg.getName() }));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		internal static string GetPaddingName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding padding)
		{
			// PKCS7 is the only padding with a provider name; every other padding raises
			// UnknownElement.
			if (padding == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding.PKCS7)
			{
				return strings[4];
			}
			throw new UnknownElement(GenelDil.mesaj(GenelDil.opx));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		internal static string GetCipherName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg cipherAlg)
		{
			// Only the part before the first '/' is looked up, so "X/Y/Z" becomes "X". A slash at
			// index 0 is ignored because slashIndex must be above 0, and the full name is used. A
			// name missing from the map gives null, since HashMap.get returns null for an absent
			// key.
			string name = cipherAlg.getName();
			int slashIndex = java.lang.String.instancehelper_indexOf(name, '/');
			if (slashIndex > 0)
			{
				name = java.lang.String.instancehelper_substring(cipherAlg.getName(), 0, slashIndex);
			}
			return (string)cipherNames.@get(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		internal static string GetModeName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Mod mode)
		{
			// Uses the same ordinal-map indirection as GetDigestName, here through ModeOrdinals;
			// four modes are mapped and the rest raise UnknownElement.
			switch (EnumOrdinalMap.ModeOrdinals[mode.ordinal()])
			{
			case 1:
				return strings[3];
			case 2:
				return strings[2];
			case 3:
				return strings[0];
			case 4:
				return strings[1];
			default:
				throw new UnknownElement(GenelDil.mesaj(GenelDil.orr));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		internal static global::gnu.crypto.agreement.BaseAgreement CreateAgreement(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AgreementAlg agreementAlg)
		{
			// Reference comparison works because each enum value is a single instance; pgo gives
			// plain ECDH and pgp the cofactor variant.
			if (agreementAlg == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AgreementAlg.pgo)
			{
				return new global::gnu.crypto.agreement.ECDHAgreement();
			}
			if (agreementAlg == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AgreementAlg.pgp)
			{
				return new global::gnu.crypto.agreement.ECCofactorDHAgreement();
			}
			throw new UnknownElement(GenelDil.mesaj(GenelDil.opv));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		internal static global::gnu.crypto.derivationFunctions.DerivationFunction CreateDerivationFunction(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DerivationFunctionAlg derivationAlg)
		{
			// The digest is resolved and instantiated before the function type is checked, so an
			// unsupported digest fails here even when the type would also be rejected.
			string digestAlg = GetDigestName(derivationAlg.getDigestAlg());
			global::gnu.crypto.hash.IMessageDigest instance = global::gnu.crypto.hash.HashFactory.getInstance(digestAlg);
			// HashFactory returns null for a name it does not know, and that case is turned into
			// UnknownElement.
			if (instance == null)
			{
				throw new UnknownElement(GenelDil.mesaj(GenelDil.opt));
			}
			if (derivationAlg.getFunctionType().equals(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DerivationFunctionType.phq))
			{
				return new global::gnu.crypto.derivationFunctions.X9_63KeyDerivation(instance);
			}
			if (derivationAlg.getFunctionType().equals(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DerivationFunctionType.phr))
			{
				return new global::gnu.crypto.derivationFunctions.MGF1(instance);
			}
			throw new UnknownElement(GenelDil.mesaj(GenelDil.opw));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetMacName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MACAlg macAlg)
		{
			// Builds "prefix-digest" from the lowercased MAC name up to its first '-' and the
			// resolved digest name. For example, a MAC named "Ab-Cd" whose digest resolves to D
			// gives "ab-D".
			string name = java.lang.String.instancehelper_toLowerCase(macAlg.getName());
			string prefix = java.lang.String.instancehelper_substring(name, 0, java.lang.String.instancehelper_indexOf(name, '-'));
			string digestName = GetDigestName(macAlg.getDigestAlg());
			return prefix + "-" + digestName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CryptoNameResolver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		internal static global::gnu.crypto.sig.ISignature CreateSignature(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg signatureAlg, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams algorithmParams)
		{
			// The digest is resolved first for every signature, so a digest that GetDigestName
			// rejects throws even on branches that never use it, such as DSS or raw RSA. The
			// checks below run in order and the first match wins: pjw, then the asymmetric types
			// pgu and pgt, then the two name prefixes, and only then the generic pgs fallback.
			string digestAlg = GetDigestName(signatureAlg.getDigestAlg());
			tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg asymmetricAlg = signatureAlg.getAsymmetricAlg();
			string name = signatureAlg.getName();
			if (signatureAlg == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg.pjw)
			{
				return new global::gnu.crypto.sig.rsa.RSA_RAW();
			}
			if (asymmetricAlg == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgu)
			{
				return new global::gnu.crypto.sig.ecdsa.ECDSASignature(digestAlg);
			}
			if (asymmetricAlg == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgt)
			{
				return new global::gnu.crypto.sig.dss.DSSSignature();
			}
			if (java.lang.String.instancehelper_startsWith(name, strings[13]))
			{
				return new global::gnu.crypto.sig.rsa.RSAISO9796d2Signature(digestAlg, true);
			}
			if (java.lang.String.instancehelper_startsWith(name, strings[16]))
			{
				// Missing parameters fall back to a default RSAPSSParams, while parameters of any
				// other type are an argument error naming the expected class.
				if (algorithmParams != null && !(algorithmParams is tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams))
				{
					throw new ArgErrorException(strings[15] + ikvm.@internal.ClassLiteral<tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams>.Value.getSimpleName() + strings[14] + algorithmParams);
				}
				tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams pssParams;
				if (algorithmParams == null)
				{
					pssParams = new tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams();
				}
				else
				{
					pssParams = (tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams)algorithmParams;
				}
				// The PSS digest and salt length come from the parameters, not from the signature
				// algorithm's own digest.
				global::gnu.crypto.sig.rsa.RSAPSSSignature.InitializeStatics();
				return new global::gnu.crypto.sig.rsa.RSAPSSSignature(GetDigestName(pssParams.getDigestAlg()), pssParams.getSaltLength());
			}
			if (asymmetricAlg == tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg.pgs)
			{
				return new global::gnu.crypto.sig.rsa.RSAPKCS1V1_5Signature(digestAlg);
			}
			throw new UnknownElement(GenelDil.mesaj(GenelDil.opt, new string[] { signatureAlg.getName() }));
		}

		/// <summary>
		/// Prints the provider names of three ciphers; a cipher missing from the map prints "null"
		/// through String.valueOf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.lang.Exception" })]
		public static void Main(string[] args)
		{
			java.lang.System.@out.println("" + java.lang.String.valueOf(GetCipherName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg.pgw)));
			java.lang.System.@out.println("" + java.lang.String.valueOf(GetCipherName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg.phm)));
			java.lang.System.@out.println("" + java.lang.String.valueOf(GetCipherName(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg.phi)));
		}

		/// <summary>
		/// Reverses a per-character XOR. Each char is XORed with a mask chosen by its index modulo
		/// 5 (61, 72, 83, 75 or 18), so index 7 uses 83. Applying the method twice restores the
		/// input, and the result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 61;
					break;
				case 1:
					mask = 72;
					break;
				case 2:
					mask = 83;
					break;
				case 3:
					mask = 75;
					break;
				default:
					mask = 18;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}

		/// <summary>
		/// Runs once before the type is first used. The string table is assigned before the map is
		/// filled, and both exist before any lookup method runs.
		/// </summary>
		static CryptoNameResolver()
		{
			string[] _z = new string[17];
			_z[0] = Unscramble("X+1");
			_z[1] = Unscramble("R.1");
			_z[2] = Unscramble("^.1");
			_z[3] = Unscramble("^*0");
			_z[4] = Unscramble("M#08%");
			_z[5] = Unscramble("N 2f!\u0005|");
			_z[6] = Unscramble("O!#.\u007FYye{");
			_z[7] = Unscramble("N 2f'\u000Cz");
			_z[8] = Unscramble("N 2f#");
			_z[9] = Unscramble("s'=.");
			_z[10] = Unscramble("N 2f \u000F|");
			_z[11] = Unscramble("P,f");
			_z[12] = Unscramble("N 2f \u0008~");
			_z[13] = Unscramble("o\u001B\u0012f[n\u0007j|+\u000B");
			_z[14] = Unscramble("\u0011h5$gS,ik");
			_z[15] = Unscramble("t&%*~T,s*~Z'!\"fU%s;sO)>8<\u001D\r+;w^<6/2");
			_z[16] = Unscramble("o\u001B\u0012\u001BAn");
			strings = _z;
			cipherNames = new java.util.HashMap();
			// The first three keys share one value, so differing base names resolve to the same
			// provider cipher.
			cipherNames.put(Unscramble("|\r\0z \u0005"), Unscramble("\\- "));
			cipherNames.put(Unscramble("|\r\0z+\u000F"), Unscramble("\\- "));
			cipherNames.put(Unscramble("|\r\0y'\u000B"), Unscramble("\\- "));
			cipherNames.put(Unscramble(""), Unscramble("Y- .vX"));
			cipherNames.put(Unscramble("o\u001B\u0012"), Unscramble("O;2"));
			cipherNames.put(Unscramble("o\u000Ba"), Unscramble("O+a"));
		}
	}
}
