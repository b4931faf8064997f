/*
 * Produces and checks ECDSA signatures over a message digest, using the private key's scalar and
 * curve parameters to sign and the public key's point to verify. Signing truncates the digest to
 * the bit length of the group order, draws a random nonce k in [1, order), computes r from k times
 * the generator and s from k's inverse, then packs both as a DER-style SEQUENCE of two INTEGERs.
 * Verification parses that encoding back into r and s, range-checks them and recomputes the point
 * u1*G + u2*Q. The setup methods must store a key of the matching ECDSA type before signing or
 * verifying, and a shared static Stopwatch times only the point arithmetic in verification.
 */
using System;
using gnu.crypto.hash;
using java.math;
using tr.gov.galrebex.renvevik.raldevia.api.common.tools;

namespace gnu.crypto.sig.ecdsa
{
	public class ECDSASignature : BaseSignature
	{
		/// <summary>
		/// Shared by every instance; it accumulates time across verifications until
		/// PrintAndResetTimer resets it.
		/// </summary>
		internal static Chronometer Stopwatch;

		private static BigInteger ONE;

		private static BigInteger ZERO;

		/// <summary>
		/// Each entry clears one bit, from the top bit (127) down to the lowest bit (254); entry i
		/// clears bit 7-i.
		/// </summary>
		private static byte[] MASKS;

		/// <summary>
		/// Filled once in the static constructor; it supplies the algorithm name, default digest
		/// name, timer name and console labels.
		/// </summary>
		private static string[] STRINGS;

		static ECDSASignature()
		{
			// The base statics and the string table must be ready before the Chronometer is built,
			// because its name comes from STRINGS[14].
			BaseSignature.InitializeStatics();
			string[] array = new string[15];
			array[0] = Decode("\u0004=\u0012\nj");
			array[1] = Decode("\u00126\u0017T:Wn");
			array[2] = 35.ToString() + ((char)3661^'a').ToString() + ((char)5246^'\x1').ToString() + ((char)8860^'o').ToString() + 61.ToString() + ((char)448^'u').ToString() + 125.ToString() + ((char)6735^'^').ToString() + 46.ToString() + ((char)9389^'j').ToString() + ((char)7887^'^').ToString() + ((char)8175^'m').ToString() + 46.ToString() + ((char)3636^'f').ToString() + 47.ToString() + ((char)9466^'j').ToString() + 42.ToString() + ((char)3704^'^').ToString() + ((char)4195^'w').ToString() + ((char)2349^'.').ToString() + 35.ToString() + ((char)3661^'a').ToString() + ((char)5246^'\x1').ToString() + ((char)8860^'@').ToString() + 61.ToString() + ((char)448^'M').ToString() + 42.ToString() + ((char)4237^'<').ToString() + ((char)3675^'.').ToString() + ((char)8994^'*').ToString() + ((char)8944^'4').ToString() + ((char)191^'C').ToString() + 34.ToString() + 40.ToString() + 43.ToString() + ((char)11341^'4').ToString() + 24.ToString() + 34.ToString() + 40.ToString() + 39.ToString() + 26.ToString() + ((char)4997^'\x1').ToString() + ((char)9521^'o').ToString() + ((char)9141^'L').ToString();
			array[3] = Decode("PgV");
			array[4] = 35.ToString() + ((char)3661^'a').ToString() + ((char)5246^'\x1').ToString() + ((char)8860^'h').ToString() + 61.ToString() + ((char)448^'g').ToString();
			array[5] = Decode("SoV");
			array[6] = Decode("A<\u000F\rn-;\u0018D");
			array[7] = Decode("P~V");
			array[8] = Decode("SlV");
			array[9] = Decode("PoCN2SnN@9PnEL=SjNN=ShON?UhOM2UnAL<RkEI;YhGM8UoCK2QmGM:XkCJ8WmGJ;Yf@N;XiNL8XkG");
			array[10] = Decode("Q~V");
			array[11] = Decode("PhV");
			array[12] = Decode("\0?V\u0014d\u0005~NY6A");
			array[13] = ((char)4917^'Q').ToString() + 'i' + ((char)8087^'r').ToString() + ((char)5630^'B').ToString() + 'l' + ((char)18587^'r').ToString() + 'n' + ((char)19255^'C').ToString() + 'y' + ((char)20206^'i').ToString() + 'l' + ((char)18569^'r').ToString() + ((char)16218^'N').ToString() + 46.ToString() + ((char)336^'C').ToString() + ((char)6115^'h').ToString() + ((char)4863^'r').ToString() + 'o' + ((char)12774^'n').ToString() + 'o' + ((char)13948^'m').ToString() + 'e' + ((char)18556^'t').ToString() + ((char)12176^'e').ToString() + 'r';
			array[14] = ((char)14416^'\x12').ToString() + 54.ToString() + ((char)1587^'\x17').ToString() + 84.ToString() + ((char)14922^':').ToString() + ((char)19957^'W').ToString() + ((char)20877^'n').ToString();
			STRINGS = array;
			Chronometer.InitializeStatics();
			Stopwatch = new Chronometer(STRINGS[14]);
			ONE = BigInteger.ONE;
			ZERO = BigInteger.ZERO;
			MASKS = new byte[8]
			{
				127,
				191,
				223,
				239,
				247,
				251,
				253,
				254
			};
		}

		/// <summary>
		/// XORs each character with one of five keys chosen by its position mod 5, so the same call
		/// reverses itself; the result is interned.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 97;
						break;
					case 1:
						key = 94;
						break;
					case 2:
						key = 118;
						break;
					case 3:
						key = 121;
						break;
					default:
						key = 11;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		public static void DoNothing()
		{
		}

		/// <summary>
		/// mdName is handed to HashFactory to build the digest used by both signing and
		/// verification.
		/// </summary>
		public ECDSASignature(string mdName) : base(STRINGS[0], HashFactory.getInstance(mdName))
		{
		}

		private object EncodeSignature(BigInteger r, BigInteger s)
		{
			// Java's toByteArray gives minimal two's-complement bytes, so a value whose top bit is
			// set gains a leading zero byte and stays positive under the tag 2 (INTEGER) wrapper.
			byte[] array = gnu.crypto.util.TLV.makeTLV(2, r.toByteArray());
			byte[] array2 = gnu.crypto.util.TLV.makeTLV(2, s.toByteArray());
			byte[] array3 = new byte[array.Length + array2.Length];
			Array.Copy(array, 0, array3, 0, array.Length);
			Array.Copy(array2, 0, array3, array.Length, array2.Length);
			// Tag 48 is a DER SEQUENCE holding the two INTEGERs, r first and then s.
			return gnu.crypto.util.TLV.makeTLV(48, array3);
		}

		/// <summary>
		/// Returns null if the bytes are not exactly one SEQUENCE whose content is two INTEGERs;
		/// from its use here, getIcerik returns the index of the first content byte followed by the
		/// index of the last one.
		/// </summary>
		private BigInteger[] DecodeSignature(object signature)
		{
			byte[] array = (byte[])signature;
			if (array[0] != 48)
			{
				return null;
			}
			int[] sequence = gnu.crypto.util.TLV.getIcerik(array, 0);
			// The SEQUENCE must end on the last byte, so any trailing data is rejected.
			if (sequence[1] + 1 != array.Length)
			{
				return null;
			}
			if (array[sequence[0]] != 2)
			{
				return null;
			}
			int[] first = gnu.crypto.util.TLV.getIcerik(array, sequence[0]);
			if (array[first[1] + 1] != 2)
			{
				return null;
			}
			int[] second = gnu.crypto.util.TLV.getIcerik(array, first[1] + 1);
			byte[] rBytes = new byte[first[1] - first[0] + 1];
			byte[] sBytes = new byte[second[1] - second[0] + 1];
			Array.Copy(array, first[0], rBytes, 0, rBytes.Length);
			Array.Copy(array, second[0], sBytes, 0, sBytes.Length);
			// These constructors read signed two's-complement bytes, so a negative r or s can come
			// out of here; verifySignature rejects it through its range checks.
			BigInteger item = new BigInteger(rBytes);
			BigInteger item2 = new BigInteger(sBytes);
			return new BigInteger[2]
			{
				item,
				item2
			};
		}

		public static void PrintAndResetTimer()
		{
			Console.WriteLine(Stopwatch.toString(STRINGS[13]));
			Stopwatch.reset();
		}

		public ECDSASignature() : this(STRINGS[1])
		{
		}

		public override object clone()
		{
			return null;
		}

		/// <summary>
		/// Only an ECDSAPublicKey is accepted; any other key type throws and leaves the stored key
		/// as it was.
		/// </summary>
		protected internal override void setupForVerification(java.security.PublicKey aKey)
		{
			if (!(aKey is gnu.crypto.key.ecdsa.ECDSAPublicKey))
			{
				throw new java.lang.IllegalArgumentException();
			}
			publicKey = aKey;
		}

		protected internal override void setupForSigning(java.security.PrivateKey aKey)
		{
			if (!(aKey is gnu.crypto.key.ecdsa.ECDSAPrivateKey))
			{
				throw new java.lang.IllegalArgumentException();
			}
			privateKey = aKey;
		}

		protected internal override object generateSignature()
		{
			bool isEnabled = ECKeyAgreement.IsEnabled;
			BigInteger order = ((gnu.crypto.key.ecdsa.ECDSAPrivateKey)privateKey).getMParameters().getMN();
			BigInteger secret = ((gnu.crypto.key.ecdsa.ECDSAPrivateKey)privateKey).getMD();
			ecmath.curve.ECGNUPoint[][] preComputation = ((gnu.crypto.key.ecdsa.ECDSAPrivateKey)privateKey).getMParameters().getMPreComputaion();
			// Keeps only the leftmost order-length bits of the digest; for example, a 32-byte
			// digest with a 160-bit order is shifted right by 256-160 = 96 bits, and a shorter
			// digest is not shifted.
			BigInteger hash = new BigInteger(1, md.digest()).shiftRight(Math.Max(0, md.hashSize() * 8 - order.bitLength()));
			int bitLength = order.bitLength();
			// Rounds the order's bit length up to whole bytes; for example, 161 bits gives 20+1 =
			// 21 bytes and 168-161 = 7 excess bits in the top byte.
			int byteCount = bitLength / 8 + (bitLength % 8 == 0 ? 0 : 1);
			int excessBits = (byteCount << 3) - bitLength;
			byte[] buffer = new byte[byteCount];
			ecmath.curve.ECGNUPoint generator = ((gnu.crypto.key.ecdsa.ECDSAPrivateKey)privateKey).getMParameters().getMG();
			BigInteger r;
			BigInteger s;
			while (true)
			{
				int i = 0;
				while (i < excessBits)
				{
					buffer[0] = (byte)(buffer[0] & MASKS[i]);
					i++;
					if (isEnabled)
					{
						break;
					}
				}
				nextRandomBytes(buffer);
				BigInteger k = new BigInteger(1, buffer);
				// Any k outside [1, order) is discarded and a new one is drawn.
				if (k.compareTo(order) >= 0)
				{
					continue;
				}
				if (k.compareTo(ONE) < 0)
				{
					continue;
				}
				ecmath.curve.ECGNUPoint point = generator.multiply(k, preComputation);
				// r is the x coordinate of k*G reduced mod the order.
				r = point.getAffineX().mod(order);
				if (r.compareTo(ZERO) == 0)
				{
					if (!isEnabled)
					{
						continue;
					}
				}
				// Computes s = k^-1 (hash + d*r) mod order, where d is the private scalar.
				s = k.modInverse(order).multiply(hash.add(secret.multiply(r))).mod(order);
				if (s.compareTo(ZERO) == 0)
				{
					if (isEnabled)
					{
						break;
					}
					continue;
				}
				break;
			}
			object result = EncodeSignature(r, s);
			if (gnu.crypto.cipher.BaseCipher.pmm != 0)
			{
				ECKeyAgreement.IsEnabled = !isEnabled;
			}
			return result;
		}

		protected internal override bool verifySignature(object sig)
		{
			BigInteger[] array = DecodeSignature(sig);
			if (array == null)
			{
				return false;
			}
			BigInteger r = array[0];
			BigInteger s = array[1];
			BigInteger order = ((gnu.crypto.key.ecdsa.ECDSAPublicKey)publicKey).getMParameters().getMN();
			ecmath.curve.ECGNUPoint publicPoint = ((gnu.crypto.key.ecdsa.ECDSAPublicKey)publicKey).getMQ();
			ecmath.curve.ECGNUPoint generator = ((gnu.crypto.key.ecdsa.ECDSAPublicKey)publicKey).getMParameters().getMG();
			ecmath.curve.ECGNUPoint[] oddPowers = ((gnu.crypto.key.ecdsa.ECDSAPublicKey)publicKey).getMParameters().getMOddPowers();
			// The digest is taken before the range checks, so it is consumed even when the
			// signature is then rejected.
			BigInteger hash = new BigInteger(1, md.digest()).shiftRight(Math.Max(0, md.hashSize() * 8 - order.bitLength()));
			// Both r and s must lie in [1, order); this also rejects zero and any negative value
			// left by DecodeSignature.
			if (r.compareTo(ONE) < 0)
			{
				return false;
			}
			if (r.compareTo(order) >= 0)
			{
				return false;
			}
			if (s.compareTo(ONE) < 0)
			{
				return false;
			}
			if (s.compareTo(order) >= 0)
			{
				return false;
			}
			// With w = s^-1, u1 = hash*w and u2 = r*w, a genuine signature makes u1*G + u2*Q equal
			// k*G, so its x coordinate mod the order equals r.
			BigInteger w = s.modInverse(order);
			BigInteger u1 = hash.multiply(w).mod(order);
			BigInteger u2 = r.multiply(w).mod(order);
			// Only the combined point multiplication is timed.
			Stopwatch.start();
			ecmath.curve.ECGNUPoint point = generator.multiplyAndAdd(u1, oddPowers, publicPoint, u2);
			Stopwatch.stop();
			BigInteger v = point.getAffineX().mod(order);
			return r.compareTo(v) == 0;
		}

		public static void main(string[] args)
		{
			bool isEnabled = ECKeyAgreement.IsEnabled;
			byte[] array = new byte[3]
			{
				56,
				byte.MaxValue,
				2
			};
			// The bytes form 0x38FF02: bits 0, 16 and 22 are clear, bits 1, 19 and 21 are set, and
			// the bit length is 22.
			BigInteger val = new BigInteger(1, array);
			Console.WriteLine(STRINGS[10] + (val.testBit(0) ? "true" : "false"));
			Console.WriteLine(STRINGS[7] + (val.testBit(1) ? "true" : "false"));
			Console.WriteLine(STRINGS[11] + (val.testBit(16) ? "true" : "false"));
			Console.WriteLine(STRINGS[3] + (val.testBit(19) ? "true" : "false"));
			Console.WriteLine(STRINGS[5] + (val.testBit(21) ? "true" : "false"));
			Console.WriteLine(STRINGS[8] + (val.testBit(22) ? "true" : "false"));
			int bitLength = val.bitLength();
			// For 22 bits this gives 3 bytes and 24-22 = 2 excess bits, which is the same
			// calculation generateSignature uses on the order.
			int byteCount = bitLength / 8 + (bitLength % 8 == 0 ? 0 : 1);
			int excessBits = (byteCount << 3) - bitLength;
			Console.WriteLine(STRINGS[2] + Convert.ToString(bitLength) + STRINGS[6] + Convert.ToString(byteCount) + STRINGS[4] + Convert.ToString(excessBits));
			BigInteger number = new BigInteger(STRINGS[9]);
			Console.WriteLine(STRINGS[12] + Convert.ToString(number.mod(new BigInteger("4"))));
			if (isEnabled)
			{
				int counter = gnu.crypto.cipher.BaseCipher.pmm;
				counter++;
				gnu.crypto.cipher.BaseCipher.pmm = counter;
			}
		}
	}
}
