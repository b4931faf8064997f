using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace gnu.crypto.sig.rsa
{
	/// <summary>
	/// Entry point for the EME encoding and decoding schemes of RSA.
	/// </summary>
	public class EME_Encoding : java.lang.Object, Registry
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] PadNames;

		/// <summary>
		/// Try and decode a byte array as an encoded message.
		/// </summary>
		/// <param name="encodedMessage">
		/// The encoded message to decode using this instance's algorithm.
		/// </param>
		/// <param name="blockSize">
		/// The RSA block size to use in the decoding algorithm.
		/// </param>
		/// <returns>
		/// The byte array representing the decoded message, or <code>null</code>
		/// if the array does not represent an encoded message.
		/// </returns>
		public static byte[] decode(byte[] encodedMessage, int blockSize)
		{
			byte[] result = null;
			// A leading 0x00 0x02 tries PKCS#1 v1.5 first, and an IllegalArgumentException there
			// counts as no match. An empty array throws on the first index.
			if (encodedMessage[0] == 0 && encodedMessage[1] == 2)
			{
				EME_PKCS1_V1_5 pkcs = EME_PKCS1_V1_5.getInstance(blockSize);
				try
				{
					result = pkcs.decode(encodedMessage);
				}
				catch (java.lang.IllegalArgumentException)
				{
					result = null;
				}
			}
			// OAEP is tried for any leading zero byte when PKCS#1 was skipped or failed, so input
			// matching neither scheme returns null instead of throwing.
			if (result == null && encodedMessage[0] == 0)
			{
				EME_OAEP oaep = EME_OAEP.getInstance(blockSize);
				try
				{
					result = oaep.decode(encodedMessage);
				}
				catch (java.lang.IllegalArgumentException)
				{
					result = null;
				}
			}
			return result;
		}

		public EME_Encoding()
		{
		}

		/// <summary>
		/// Tries to decode a byte array as an encoded message, using the RSAKey key.
		/// </summary>
		/// <param name="encodedMessage">The encoded message.</param>
		/// <param name="key">Key with modulus and exponent.</param>
		/// <returns>
		/// The byte array representing the decoded message, or <code>null</code>
		/// if the array does not represent an encoded message.
		/// </returns>
		/// <exception cref="java.lang.IllegalArgumentException"></exception>
		public static byte[] decode(byte[] encodedMessage, java.security.interfaces.RSAKey key)
		{
			int modulusBits = key.getModulus().bitLength();
			// Modulus length in bytes, rounded up: 2048 bits gives 256, 2049 gives 257.
			int blockSize = (modulusBits + 7) / 8;
			return decode(encodedMessage, blockSize);
		}

		/// <summary>
		/// Encodes a byte array using the specific pad designator.
		/// </summary>
		/// <param name="pad">The pad method to use.</param>
		/// <param name="blockSize">The RSA blockSize to use in the algorithm.</param>
		/// <param name="message">The message to encode.</param>
		/// <returns>
		/// The encoded message, or <code>null</code> if none of the padding
		/// types match.
		/// </returns>
		public static byte[] encode(string pad, int blockSize, byte[] message)
		{
			byte[] result = null;
			if (pad == null)
			{
				return null;
			}
			// Names match after trimming and ignoring case. An unknown name returns null rather
			// than throwing.
			pad = java.lang.String.instancehelper_trim(pad);
			if (java.lang.String.instancehelper_equalsIgnoreCase(pad, PadNames[0]))
			{
				EME_PKCS1_V1_5 pkcs = EME_PKCS1_V1_5.getInstance(blockSize);
				result = pkcs.encode(message);
			}
			else if (java.lang.String.instancehelper_equalsIgnoreCase(pad, PadNames[1]))
			{
				EME_OAEP oaep = EME_OAEP.getInstance(blockSize);
				result = oaep.encode(message);
			}
			return result;
		}

		/// <summary>
		/// XORs each char with a key that repeats every five positions, then interns the result.
		/// Applying it twice gives back the input.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 30;
					break;
				case 1:
					key = 50;
					break;
				case 2:
					key = 2;
					break;
				case 3:
					key = 82;
					break;
				default:
					key = 56;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static EME_Encoding()
		{
			// encode uses index 0 for PKCS#1 v1.5 and index 1 for OAEP, so the order matters.
			PadNames = new string[]
			{
				Unscramble("{_g\u007FHuQqc\u0015h\u0003,g"),
				Unscramble("{_g\u007FW\u007FWr")
			};
		}
	}
}
