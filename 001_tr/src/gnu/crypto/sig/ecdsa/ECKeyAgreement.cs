/*
 * Derives a symmetric secret key from an elliptic-curve key agreement. init passes the local key
 * to the wrapped BaseAgreement and stores the algorithm parameters. generateKey then computes the
 * shared value with the peer key and encodes it at the byte length of the curve's field. That
 * encoding, along with the shared info, seeds the derivation function, and the requested number of
 * output bytes are wrapped in a SecretKeySpec.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.math;
using java.security;
using javax.crypto;
using javax.crypto.spec;

namespace gnu.crypto.sig.ecdsa
{

	public class ECKeyAgreement : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.crypto.KeyAgreement
	{
		private gnu.crypto.agreement.BaseAgreement baseAgreement;

		/// <summary>
		/// This is re-initialised on each generateKey call with that call's encoded shared value,
		/// so its output depends only on the latest agreement.
		/// </summary>
		private gnu.crypto.derivationFunctions.DerivationFunction kdf;

		private tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams algorithmParams;

		public static bool IsEnabled;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string keyAlgorithm;

		/// <summary>
		/// Builds the key algorithm name once for the type. Each character is XOR-ed with a mask
		/// chosen by its index mod 5, and the result is interned.
		/// </summary>
		static ECKeyAgreement()
		{
			char[] chars = "\vN#".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 64;
					break;
				case 1:
					mask = 10;
					break;
				case 2:
					mask = 101;
					break;
				case 3:
					mask = 56;
					break;
				default:
					mask = 40;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			keyAlgorithm = string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECKeyAgreement(gnu.crypto.agreement.BaseAgreement aBaseAgreement, gnu.crypto.derivationFunctions.DerivationFunction aKDF)
		{
			this.baseAgreement = aBaseAgreement;
			this.kdf = aKDF;
		}

		/// <summary>
		/// Must be called before generateKey. The stored params must also implement
		/// ParamsWithSharedInfo, or the cast in generateKey throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void init(Key key, tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams @params)
		{
			this.baseAgreement.init(key);
			this.algorithmParams = @params;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual SecretKey generateKey(Key key, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Algorithm alg)
		{
			// The agreement is computed before the parameter and key casts, so a wrong key type
			// fails only after the agreement call has run.
			BigInteger bigInteger = this.baseAgreement.calculateAgreement(key);
			gnu.crypto.derivationFunctions.DerivationFuncParamsWithSharedInfo derivationFuncParamsWithSharedInfo = new gnu.crypto.derivationFunctions.DerivationFuncParamsWithSharedInfo(((tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithSharedInfo)(object)this.algorithmParams).getSharedInfo());
			// The peer key must be an ECDSAPublicKey, because its curve's field sets the encoding
			// length.
			gnu.crypto.key.ecdsa.ECDSAPublicKey eCDSAPublicKey = (gnu.crypto.key.ecdsa.ECDSAPublicKey)(object)key;
			// Fixed octet length from the field size, rounded up: a 256-bit field gives
			// (256 + 7) / 8 = 32 bytes, a 521-bit one gives 66.
			int num = (eCDSAPublicKey.getMParameters().getCurve().getField().getFieldSize() + 7) / 8;
			// Encodes the shared value using the field byte length computed above, not the value's
			// own minimal length.
			byte[] bytes = gnu.crypto.util.Util.toBytes(bigInteger, num);
			this.kdf.init(bytes, derivationFuncParamsWithSharedInfo);
			int keyLength = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.KeyUtil.getKeyLength(alg);
			// Converts bits to bytes by integer division. For example, 128 gives 16, and 130 would
			// also give 16.
			int num2 = keyLength / 8;
			byte[] octets = this.kdf.generateBytes(num2);
			return new SecretKeySpec(octets, keyAlgorithm);
		}
	}
}
