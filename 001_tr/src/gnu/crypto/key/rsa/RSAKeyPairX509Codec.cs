/*
 * Converts RSA key pairs to and from byte encodings built from nested tag-length-value elements
 * through the TLV helper class. The encoders take the big-integer parts out of the Java key
 * interfaces, wrap each one, and nest the results under a fixed prefix table. The decoders walk
 * the same layout, checking tags and lengths at each level, and throw IllegalArgumentException on
 * any mismatch. Both directions share the two static prefix tables and the message strings, which
 * the static constructor builds once. SkipAlgorithmIdentifier is the shared decoding step that
 * accepts either prefix table.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace gnu.crypto.key.rsa
{
	public class RSAKeyPairX509Codec : global::java.lang.Object, IKeyPairCodec
	{
		/// <summary>
		/// Prefix that both encoders write before the key data; the decoders accept it or
		/// RsaOidWithoutNull.
		/// </summary>
		internal static byte[] RsaOidWithNull;

		/// <summary>
		/// Alternate prefix that only the decoders accept; nothing here writes it.
		/// </summary>
		internal static byte[] RsaOidWithoutNull;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messages;

		static RSAKeyPairX509Codec()
		{
			messages = new string[]
			{
				Reveal("d-n"),
				Reveal("K\rE>zj+xz{/-elq}"),
				Reveal("A'c>Mj9b{pl-"),
				Reveal("Y-emw`&7{l}'e"),
				Reveal("@*}{}{h^Z>a'c>x`=yz")
			};
			// SkipAlgorithmIdentifier tells these two tables apart by their second byte alone, so
			// they must keep differing there.
			RsaOidWithNull = new byte[] { 48, 13, 6, 9, 42, 134, 72, 134, 247, 13, 1, 1, 1, 5, 0 };
			RsaOidWithoutNull = new byte[] { 48, 11, 6, 9, 42, 134, 72, 134, 247, 13, 1, 1, 1 };
		}

		/// <summary>
		/// Rebuilds a stored message by XOR-ing each character with a key chosen by its position
		/// modulo 5: positions 0, 1 and 2 use 15, 72 and 23, and positions 3 and 4 both use 30. The
		/// result is interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int shift;
				switch (i % 5)
				{
					case 0:
						shift = 15;
						break;
					case 1:
						shift = 72;
						break;
					case 2:
						shift = 23;
						break;
					// Covers both remainder 3 and remainder 4.
					default:
						shift = 30;
						break;
				}
				chars[i] = (char)(chars[i] ^ shift);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RSAKeyPairX509Codec() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] encodePrivateKey(global::java.security.PrivateKey key)
		{
			// All eight CRT parts are needed, so a plain RSAPrivateKey or null is rejected with
			// messages[0].
			if (!(key is global::java.security.interfaces.RSAPrivateCrtKey))
			{
				throw new global::java.lang.IllegalArgumentException(messages[0]);
			}
			global::java.security.interfaces.RSAPrivateCrtKey rSAPrivateCrtKey = (global::java.security.interfaces.RSAPrivateCrtKey)key;
			// toByteArray gives two's-complement bytes and keeps a leading zero when the high bit
			// is set, so the values read back as positive.
			byte[] array = ((global::java.security.interfaces.RSAKey)rSAPrivateCrtKey).getModulus().toByteArray();
			byte[] array2 = rSAPrivateCrtKey.getPublicExponent().toByteArray();
			byte[] array3 = ((global::java.security.interfaces.RSAPrivateKey)rSAPrivateCrtKey).getPrivateExponent().toByteArray();
			byte[] array4 = rSAPrivateCrtKey.getPrimeP().toByteArray();
			byte[] array5 = rSAPrivateCrtKey.getPrimeQ().toByteArray();
			byte[] array6 = rSAPrivateCrtKey.getPrimeExponentP().toByteArray();
			byte[] array7 = rSAPrivateCrtKey.getPrimeExponentQ().toByteArray();
			byte[] array8 = rSAPrivateCrtKey.getCrtCoefficient().toByteArray();
			// Version field: a tag-2 element holding one zero byte, which decodePrivateKey expects
			// as the bytes 2, 1, 0.
			byte[] array9 = global::gnu.crypto.util.TLV.makeTLV(2, new byte[1]);
			byte[] array10 = global::gnu.crypto.util.TLV.makeTLV(2, array);
			byte[] array11 = global::gnu.crypto.util.TLV.makeTLV(2, array2);
			byte[] array12 = global::gnu.crypto.util.TLV.makeTLV(2, array3);
			byte[] array13 = global::gnu.crypto.util.TLV.makeTLV(2, array4);
			byte[] array14 = global::gnu.crypto.util.TLV.makeTLV(2, array5);
			byte[] array15 = global::gnu.crypto.util.TLV.makeTLV(2, array6);
			byte[] array16 = global::gnu.crypto.util.TLV.makeTLV(2, array7);
			byte[] array17 = global::gnu.crypto.util.TLV.makeTLV(2, array8);
			// The wrapped parts are combined pairwise through TLV.yanyanaKoy in this grouping.
			// decodePrivateKey reads the integers back one after another, so any change to the
			// argument order changes what it reads.
			byte[] array18 = global::gnu.crypto.util.TLV.yanyanaKoy(array9, array10);
			byte[] array19 = global::gnu.crypto.util.TLV.yanyanaKoy(array11, array12);
			byte[] array20 = global::gnu.crypto.util.TLV.yanyanaKoy(array13, array14);
			byte[] array21 = global::gnu.crypto.util.TLV.yanyanaKoy(array15, array16);
			byte[] array22 = global::gnu.crypto.util.TLV.yanyanaKoy(array18, array19);
			byte[] array23 = global::gnu.crypto.util.TLV.yanyanaKoy(array20, array21);
			byte[] array24 = global::gnu.crypto.util.TLV.yanyanaKoy(array23, array17);
			byte[] array25 = global::gnu.crypto.util.TLV.yanyanaKoy(array22, array24);
			byte[] array26 = global::gnu.crypto.util.TLV.makeTLV(48, array25);
			byte[] array27 = global::gnu.crypto.util.TLV.makeTLV(4, array26);
			// The outer contents are the raw bytes 2, 1, 0, then the 15-byte prefix, then the
			// wrapped key, so the length is 18 plus array27.Length.
			byte[] array28 = new byte[3 + RsaOidWithNull.Length + array27.Length];
			array28[0] = 2;
			array28[1] = 1;
			array28[2] = 0;
			// These offsets match decodePrivateKey, which checks the three version bytes and then
			// calls SkipAlgorithmIdentifier at the content start plus 3.
			global::System.Array.Copy(RsaOidWithNull, 0, array28, 3, RsaOidWithNull.Length);
			global::System.Array.Copy(array27, 0, array28, RsaOidWithNull.Length + 3, array27.Length);
			return global::gnu.crypto.util.TLV.makeTLV(48, array28);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] encodePublicKey(global::java.security.PublicKey key)
		{
			// Any other key type, and null, is rejected with messages[0].
			if (!(key is global::java.security.interfaces.RSAPublicKey))
			{
				throw new global::java.lang.IllegalArgumentException(messages[0]);
			}
			global::java.security.interfaces.RSAPublicKey rSAPublicKey = (global::java.security.interfaces.RSAPublicKey)key;
			byte[] array = ((global::java.security.interfaces.RSAKey)rSAPublicKey).getModulus().toByteArray();
			byte[] array2 = rSAPublicKey.getPublicExponent().toByteArray();
			byte[] array3 = global::gnu.crypto.util.TLV.makeTLV(2, array);
			byte[] array4 = global::gnu.crypto.util.TLV.makeTLV(2, array2);
			byte[] array5 = new byte[array3.Length + array4.Length];
			global::System.Array.Copy(array3, 0, array5, 0, array3.Length);
			global::System.Array.Copy(array4, 0, array5, array3.Length, array4.Length);
			byte[] array6 = global::gnu.crypto.util.TLV.makeTLV(48, array5);
			// A zero byte goes before the inner element. decodePublicKey skips exactly one byte
			// after the tag-3 header, so the two must stay in step.
			byte[] array7 = new byte[array6.Length + 1];
			array7[0] = 0;
			global::System.Array.Copy(array6, 0, array7, 1, array6.Length);
			byte[] array8 = global::gnu.crypto.util.TLV.makeTLV(3, array7);
			// The result is tag 48 around the prefix followed by the tag-3 element.
			byte[] array9 = new byte[RsaOidWithNull.Length + array8.Length];
			global::System.Array.Copy(RsaOidWithNull, 0, array9, 0, RsaOidWithNull.Length);
			global::System.Array.Copy(array8, 0, array9, RsaOidWithNull.Length, array8.Length);
			return global::gnu.crypto.util.TLV.makeTLV(48, array9);
		}

		/// <summary>
		/// Checks that data at offset starts with one of the two prefix tables and returns the
		/// index just past it. For example, offset 2 with the 15-byte table returns 17. The table
		/// is chosen by the second byte alone, then every byte is compared, and a mismatch or an
		/// unknown second byte throws messages[4].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int SkipAlgorithmIdentifier(byte[] data, int offset)
		{
			int num = 0;
			byte[] array;
			if (data[offset + 1] == RsaOidWithNull[1])
			{
				array = RsaOidWithNull;
			}
			else if (data[offset + 1] == RsaOidWithoutNull[1])
			{
				array = RsaOidWithoutNull;
			}
			else
			{
				throw new global::java.lang.IllegalArgumentException(messages[4]);
			}
			int num2 = offset;
			while (num < array.Length)
			{
				if (data[num2] != array[num])
				{
					throw new global::java.lang.IllegalArgumentException(messages[4]);
				}
				num++;
				num2++;
			}
			return num2;
		}

		public virtual int getFormatID()
		{
			// Fixed identifier; nothing in this class reads it.
			return 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.PublicKey decodePublicKey(byte[] input)
		{
			if (input[0] != 48)
			{
				throw new global::java.lang.IllegalArgumentException(messages[2]);
			}
			// The code treats element 0 of the result as the index of the first content byte and
			// element 1 as the index of the last content byte, inclusive.
			int[] icerik = global::gnu.crypto.util.TLV.getIcerik(input, 0);
			// The outer element must end exactly at the last input byte, so trailing or missing
			// bytes are rejected.
			if (icerik[1] != input.Length - 1)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			int num = this.SkipAlgorithmIdentifier(input, icerik[0]);
			if (input[num] != 3)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			icerik = global::gnu.crypto.util.TLV.getIcerik(input, num);
			// The tag-3 element, and below it the inner tag-48 element, must also end at the last
			// byte, so nothing may follow the exponent.
			if (icerik[1] != input.Length - 1)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			// Steps over the zero byte that encodePublicKey writes.
			num = icerik[0] + 1;
			if (input[num] != 48)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			icerik = global::gnu.crypto.util.TLV.getIcerik(input, num);
			if (icerik[1] != input.Length - 1)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			num = icerik[0];
			if (input[num] != 2)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			icerik = global::gnu.crypto.util.TLV.getIcerik(input, num);
			// The content length is the last index minus the first plus one, and BigInteger reads
			// those bytes as two's complement.
			byte[] array = new byte[icerik[1] - icerik[0] + 1];
			global::System.Array.Copy(input, icerik[0], array, 0, array.Length);
			global::java.math.BigInteger bigInteger = new global::java.math.BigInteger(array);
			// The exponent starts right after the modulus, and its tag is not checked.
			num = icerik[1] + 1;
			icerik = global::gnu.crypto.util.TLV.getIcerik(input, num);
			array = new byte[icerik[1] - icerik[0] + 1];
			global::System.Array.Copy(input, icerik[0], array, 0, array.Length);
			global::java.math.BigInteger bigInteger2 = new global::java.math.BigInteger(array);
			return new GnuRSAPublicKey(bigInteger, bigInteger2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.security.PrivateKey decodePrivateKey(byte[] input)
		{
			if (input[0] != 48)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			int[] icerik = global::gnu.crypto.util.TLV.getIcerik(input, 0);
			if (icerik[1] != input.Length - 1)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			// The version bytes 2, 1, 0 sit directly in the outer contents, before the prefix,
			// matching encodePrivateKey.
			if (input[icerik[0]] != 2 || input[icerik[0] + 1] != 1 || input[icerik[0] + 2] != 0)
			{
				throw new global::java.lang.IllegalArgumentException(messages[3]);
			}
			int num = this.SkipAlgorithmIdentifier(input, icerik[0] + 3);
			if (input[num] != 4)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			icerik = global::gnu.crypto.util.TLV.getIcerik(input, num);
			num = icerik[0];
			if (input[num] != 48)
			{
				throw new global::java.lang.IllegalArgumentException(messages[1]);
			}
			icerik = global::gnu.crypto.util.TLV.getIcerik(input, num);
			num = icerik[0];
			// The same version check, repeated inside the inner sequence.
			if (input[num] != 2 || input[num + 1] != 1 || input[num + 2] != 0)
			{
				throw new global::java.lang.IllegalArgumentException(messages[3]);
			}
			num += 3;
			// Each call starts at icerik[1] + 1, so the code relies on decodeINT leaving the
			// last-byte index of the integer it read in icerik[1]. This first integer after the
			// version is read only to move forward.
			global::gnu.crypto.util.TLV.decodeINT(input, num, icerik);
			global::java.math.BigInteger bigInteger = global::gnu.crypto.util.TLV.decodeINT(input, icerik[1] + 1, icerik);
			global::java.math.BigInteger bigInteger2 = global::gnu.crypto.util.TLV.decodeINT(input, icerik[1] + 1, icerik);
			global::java.math.BigInteger bigInteger3 = global::gnu.crypto.util.TLV.decodeINT(input, icerik[1] + 1, icerik);
			global::java.math.BigInteger bigInteger4 = global::gnu.crypto.util.TLV.decodeINT(input, icerik[1] + 1, icerik);
			// The last three integers are read and dropped, and nothing checks that they end at
			// the end of the input.
			global::gnu.crypto.util.TLV.decodeINT(input, icerik[1] + 1, icerik);
			global::gnu.crypto.util.TLV.decodeINT(input, icerik[1] + 1, icerik);
			global::gnu.crypto.util.TLV.decodeINT(input, icerik[1] + 1, icerik);
			// The constructor gets the fourth and fifth integers first, then the second and third.
			return new GnuRSAPrivateKey(bigInteger3, bigInteger4, bigInteger, bigInteger2);
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] RSA_OIDarray
		{
			// Returns the shared static array, not a copy, so writing into it changes the prefix
			// that encoding and decoding use.
			[HideFromJava]
			get
			{
				return RsaOidWithNull;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static byte[] RSA_OIDarray2
		{
			// Returns the shared static array that only decoding accepts.
			[HideFromJava]
			get
			{
				return RsaOidWithoutNull;
			}
		}
	}
}
