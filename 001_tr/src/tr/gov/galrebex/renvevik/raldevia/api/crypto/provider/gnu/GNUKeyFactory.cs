/*
 * Turns key material into GNU-crypto key objects. Encoded keys go to the RSA, DSS or ECDSA X.509
 * codec chosen by AlgOrdinalMap's code, and Java key specs become GNU RSA or ECDSA keys. Secret
 * keys come from a PBE generator or from random bytes. The static constructor must fill z first,
 * because messages and the cipher-name check read from it.
 */
using System;
using Console = System.Console;

using gnu.crypto;
using gnu.crypto.key.rsa;
using gnu.crypto.key.dss;
using gnu.crypto.key.ecdsa;
using gnu.crypto.sig.ecdsa.ecmath.curve;
using gnu.crypto.sig.ecdsa.ecmath.field;

using ikvm.lang;

using java.math;
using java.lang;
using java.security;
using java.security.spec;
using javax.crypto;
using javax.crypto.spec;

using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;

using KeySpec = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.KeySpec;
using PBEKeySpec = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec;
using AsymmetricAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg;
using CipherAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg;
using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;
using UnknownElement = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement;
using GenelDil = tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	public class GNUKeyFactory:java.lang.Object, KeyFactory
	{
		static GNUKeyFactory()
		{
			// The entries are decoded once and shared by all instances. Each method reads a fixed
			// index, so the order of the slots matters.
			string[] temp = new string[4];
			temp[0] = Decode("$`eEO\u0006`.@E\u0008.}[E\u0012.");
			temp[1] = Decode("0K]");
			temp[2] = Decode(">`bR\00K]\u000BI\u0002.}^P\u0001a|_E\u00154");
			temp[3] = Decode("4||DRQg`\u000BK\u0014w.LE\u001Fo|JT\u0018`i");
			z = temp;
		}
		
		/// <summary>
		/// Reverses a positional XOR: each character is XORed with a mask chosen by its index
		/// modulo 5, so index 7 uses the case 2 mask. Running it twice returns the input, and the
		/// result is interned.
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
						mask = 113;
						break;
					case 1:
						mask = 14;
						break;
					case 2:
						mask = 14;
						break;
					case 3:
						mask = 43;
						break;
					default:
						mask = 32;
						break;
				}
				chars[i] = (char) (chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  PrivateKey decodePrivateKey(AsymmetricAlg aAsymmetricAlg, byte[] aBytes)
		{
			// A zero code, left for any ordinal AlgOrdinalMap did not set, falls to default and
			// raises UnknownElement naming the algorithm. A new codec is created on every call.
			switch (AlgOrdinalMap.OrdinalMap[aAsymmetricAlg.ordinal()])
			{
				case 1: 
					return new RSAKeyPairX509Codec().decodePrivateKey(aBytes);
				
				case 2: 
					return new DSSKeyPairX509Codec().decodePrivateKey(aBytes);
				
				case 3: 
					return new ECDSAKeyPairX509Codec().decodePrivateKey(aBytes);
				
				default: 
					System.String mesaj = GenelDil.mesaj(GenelDil.UNKNOWN_ALGORITHM, new string[] { aAsymmetricAlg.name() });
					throw new UnknownElement(mesaj);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  PublicKey decodePublicKey(AsymmetricAlg aAsymmetricAlg, byte[] aBytes)
		{
			switch (AlgOrdinalMap.OrdinalMap[aAsymmetricAlg.ordinal()])
			{
				case 1: 
					return new RSAKeyPairX509Codec().decodePublicKey(aBytes);
				
				case 2: 
					return new DSSKeyPairX509Codec().decodePublicKey(aBytes);
				
				case 3: 
					return new ECDSAKeyPairX509Codec().decodePublicKey(aBytes);
				
				default: 
					System.String mesaj = GenelDil.mesaj(GenelDil.UNKNOWN_ALGORITHM, new string[] { aAsymmetricAlg.name() });
					throw new UnknownElement(mesaj);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  SecretKey generateSecretKey(KeySpec aKeySpec)
		{
			// Only PBEKeySpec is accepted. A null spec fails the is test and ends in
			// UnknownElement, with z[0] followed by the spec.
			if (aKeySpec is PBEKeySpec)
			{
				return new PBEKeyGen((PBEKeySpec) aKeySpec).generateKey();
			}
			System.String mesaj = z[0] + aKeySpec;
			throw new UnknownElement(mesaj);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  SecretKey generateSecretKey(CipherAlg alg, int keyLength)
		{
			// The cipher name must begin with z[1], compared ordinally, and the key is labelled
			// with that same text. A null alg fails this check and throws CryptoException.
			if (alg != null && alg.getName().StartsWith(z[1], StringComparison.Ordinal))
			{
				// keyLength is in bits and integer-divided by 8, so 128 gives 16 bytes and 130
				// also gives 16.
				return new SecretKeySpec(RandomUtil.generateRandom(keyLength / 8), z[1]);
			}
			System.String mesaj = z[2] + alg;
			throw new CryptoException(mesaj);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  byte[] generateKey(CipherAlg aAlg, int aBitLength)
		{
			// The byte count is truncated, so 256 gives 32 bytes and 100 gives 12.
			return RandomUtil.generateRandom(aBitLength / 8);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  PublicKey generatePublicKey(java.security.spec.KeySpec aKeySpec)
		{
			// Only RSAPublicKeySpec and ECPublicKeySpec are converted; any other spec reaches the
			// UnknownElement at the end.
			if (aKeySpec is RSAPublicKeySpec)
			{
				RSAPublicKeySpec spec = (RSAPublicKeySpec) aKeySpec;
				return new GnuRSAPublicKey(spec.getModulus(), spec.getPublicExponent());
			}
			else if (aKeySpec is ECPublicKeySpec)
			{
				ECPublicKeySpec aSpec = (ECPublicKeySpec) aKeySpec;
				java.security.spec.EllipticCurve curve = aSpec.getParams().getCurve();
				java.security.spec.ECField spec_ECField = curve.getField();
				java.security.spec.ECPoint Q = aSpec.getW();
				// The domain parameters are built outside the try, so failures here are not
				// wrapped in CryptoException.
				ECDomainParameter dp = ECDomainParameter.getInstance(aSpec.getParams());
				ECGNUPoint point;
				try
				{
					// Binary-field curves use the degree m and the reduction polynomial. Any other
					// field is cast to ECFieldFp; a failed cast or point construction is caught
					// below and rethrown as CryptoException with z[3].
					if (spec_ECField is java.security.spec.ECFieldF2m)
					{
						java.security.spec.ECFieldF2m f2m = (java.security.spec.ECFieldF2m) spec_ECField;
						FieldF2mPolynomial fieldF2m = FieldF2mPolynomial.getInstance(f2m.getM(), f2m.getReductionPolynomial());
						CurveF2m curviF2m = new CurveF2m(fieldF2m, curve.getA(), curve.getB());
						point = new ECPointF2mPolynomial(curviF2m, Q.getAffineX(), Q.getAffineY());
					}
					else
					{
						java.security.spec.ECFieldFp fp = (java.security.spec.ECFieldFp) spec_ECField;
						FieldFp field = FieldFp.getInstance(fp.getP());
						CurveFp curve_Fp = new CurveFp(field, curve.getA(), curve.getB());
						point = new ECPointFp(curve_Fp, Q.getAffineX(), Q.getAffineY());
					}
				}
				catch (System.Exception e)
				{
					throw new CryptoException(z[3], e);
				}
				
				ECDSAPublicKey key = new ECDSAPublicKey(dp, point);
				
				return key;
			}
			System.String mesaj = z[0] + aKeySpec;
			throw new UnknownElement(mesaj);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual  PrivateKey generatePrivateKey(java.security.spec.KeySpec aKeySpec)
		{
			// Only the CRT form is accepted, and only its two primes and two exponents are passed
			// on.
			if (aKeySpec is RSAPrivateCrtKeySpec)
			{
				RSAPrivateCrtKeySpec spec = (RSAPrivateCrtKeySpec) aKeySpec;
				return new GnuRSAPrivateKey(spec.getPrimeP(), spec.getPrimeQ(), spec.getPublicExponent(), spec.getPrivateExponent());
			}
			// The ECDSA private key is the domain parameters plus the scalar S; no public point is
			// built.
			if (aKeySpec is ECPrivateKeySpec)
			{
				ECPrivateKeySpec spec = (ECPrivateKeySpec) aKeySpec;
				ECParameterSpec params_Renamed = spec.getParams();
				
				ECDomainParameter dp = ECDomainParameter.getInstance(params_Renamed);
				ECDSAPrivateKey key = new ECDSAPrivateKey(dp, spec.getS());
				return key;
			}
			System.String mesaj = z[0] + aKeySpec;
			throw new UnknownElement(mesaj);
		}
		
		public static int Revision;
		/// <summary>
		/// Decoded strings: z[0] prefixes unknown-spec messages, z[1] is the cipher-name prefix and
		/// key algorithm, z[2] prefixes unsupported-cipher messages, and z[3] is the EC point error
		/// text.
		/// </summary>
		private static System.String[] z;
	}
}
