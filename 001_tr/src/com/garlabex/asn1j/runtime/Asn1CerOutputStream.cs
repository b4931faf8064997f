/*
 * Writes ASN.1 values in CER form by extending the BER writer. String values whose content would
 * exceed 1000 octets are written in constructed, indefinite-length form: a run of primitive
 * segments of at most 1000 content octets each, closed by an end-of-contents marker. Shorter
 * values fall through to the base encoder. Each string method takes an explicit flag. When the
 * flag is set, the method writes the constructed universal tag together with the indefinite
 * length. Otherwise it writes only the 0x80 length octet and leaves the tag to the caller;
 * encodeStringTag writes the constructed form of a tag when the length is over 1000. encode hands
 * the value back to its own encode method with this stream, so nested values reach these
 * overrides.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.@lang;
using java.io;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1CerOutputStream : Asn1BerOutputStream
	{
		/// <summary>
		/// Shared helper set once in the static constructor; the octet, BMP, bit and character
		/// string encoders call its lcheck(1) after writing.
		/// </summary>
		private static Asn1Utility utility;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TouchStatics()
		{
		}

		[LineNumberTable(new byte[] { 159, 185, 201 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1CerOutputStream(OutputStream os)
			: base(os)
		{
		}

		[LineNumberTable(new byte[] { 159, 180, 234, 97 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1CerOutputStream(OutputStream os, int i)
			: base(os, i)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 136, 104, 236, 126, 239, 5, 227, 75, 255,
			0, 82, 240, 19, 231, 85, 229, 94, 238, 38,
			236, 86, 233, 9, 235, 112, 230, 110, 237, 39
		})]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encodeOctetString(byte[] barr, bool b, Asn1Tag at)
		{
			int num = b ? 1 : 0;
			if (barr != null && barr.Length > 1000)
			{
				// On the segmented path the universal OCTET STRING tag is written, so the class
				// and id in at are not used here.
				if (num != 0)
				{
					encodeTagAndIndefLen(Asn1OctetString.TAG.mClass, 32, Asn1OctetString.TAG.mIDCode);
				}
				else
				{
					UnderlyingStream.write(128);
				}
				// Example: 2500 bytes give segments at offsets 0, 1000 and 2000 with lengths 1000,
				// 1000 and 500, each under its own primitive tag and length.
				for (int i = 0; i < barr.Length; i += 1000)
				{
					int num2 = barr.Length - i;
					if (num2 > 1000)
					{
						num2 = 1000;
					}
					encodeTagAndLength(Asn1OctetString.TAG, num2);
					write(barr, i, num2);
				}
				// Closes the indefinite length; without it a reader has no way to find where the
				// segments end.
				encodeEOC();
			}
			else
			{
				base.encodeOctetString(barr, num != 0, at);
			}
			utility.lcheck(1);
		}

		[LineNumberTable(new byte[]
		{
			159, 142, 168, 240, 160, 78, 239, 9, 227, 115,
			255, 0, 78, 240, 18, 238, 48, 233, 45, 238,
			100, 238, 35, 232, 89, 236, 86, 234, 31, 51,
			238, 104, 238, 83, 233, 33, 238, 42, 230, 52,
			237, 47
		})]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encodeBMPString(string str, bool b, Asn1Tag at)
		{
			int num = b ? 1 : 0;
			// The limit counts characters: each BMP character takes two octets, so 500 characters
			// fill one 1000-octet segment.
			if (str != null && str.Length > 500)
			{
				if (num != 0)
				{
					encodeTagAndIndefLen(Asn1BMPString.TAG.mClass, 32, Asn1BMPString.TAG.mIDCode);
				}
				else
				{
					UnderlyingStream.write(128);
				}
				for (int i = 0; i < str.Length; i += 500)
				{
					int num2 = str.Length - i;
					if (num2 > 500)
					{
						num2 = 500;
					}
					// Segments carry the OCTET STRING tag, and their length is in octets, which is
					// twice the character count.
					encodeTagAndLength(Asn1OctetString.TAG, num2 * 2);
					for (int j = 0; j < num2; j++)
					{
						// Each character is written big-endian, high byte then low byte; for
						// example, 'A' (0x0041) writes 0x00 then 0x41.
						int num3 = (int)str[j + i];
						int num4 = num3 >> 8;
						int num8 = num3 % 256;
						UnderlyingStream.write((int)(sbyte)num4);
						UnderlyingStream.write((int)(sbyte)num8);
					}
				}
				encodeEOC();
			}
			else
			{
				base.encodeBMPString(str, num != 0, at);
			}
			utility.lcheck(1);
		}

		[LineNumberTable(new byte[]
		{
			159, 134, 72, 238, 50, 241, 102, 227, 31, 223,
			0, 240, 48, 230, 103, 237, 92, 227, 53, 228,
			80, 254, 50, 235, 4, 230, 104, 233, 99, 231,
			15, 240, 49, 239, 57, 236, 59, 229, 58, 240,
			127, 240, 40, 230, 29, 237, 160, 66
		})]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encodeBitString(byte[] barr, int i, bool b, Asn1Tag at)
		{
			int num = b ? 1 : 0;
			// Content length is the data bytes plus one leading unused-bits octet. For example,
			// 8000 bits give 1000 + 1 = 1001 octets and take the segmented path, while 7992 bits
			// give 999 + 1 = 1000 octets and do not.
			if ((i + 7) / 8 + 1 > 1000)
			{
				if (num != 0)
				{
					encodeTagAndIndefLen(Asn1BitString.TAG.mClass, 32, Asn1BitString.TAG.mIDCode);
				}
				else
				{
					UnderlyingStream.write(128);
				}
				int num2 = (i + 7) / 8;
				// When the bit count is not a multiple of 8, the unused trailing bit count is 8
				// minus the remainder, and those bits of the last byte are cleared in the caller's
				// own array. For example, 8003 bits give 1001 bytes and 5 unused bits, so the last
				// byte is ANDed with ~0x1F.
				int num6 = i % 8;
				if (num6 != 0)
				{
					num6 = 8 - num6;
					byte[] array = barr;
					int num7 = num2 - 1;
					int num8 = num7;
					array[num8] = (byte)((sbyte)array[num8] & ((1 << num6) - 1 ^ -1));
				}
				// The loop steps by 999 data bytes so that each segment, with its unused-bits
				// octet, holds at most 1000 content octets.
				for (int j = 0; j < num2; j += 999)
				{
					int num9 = num2 - j;
					// Every segment starts with its own unused-bits octet: 0 in the full segments of
					// 999 data bytes (1000 content octets), the trailing pad count in the last one.
					if (num9 > 999)
					{
						num9 = 999;
						encodeTagAndLength(Asn1BitString.TAG, num9 + 1);
						UnderlyingStream.write(0);
					}
					else
					{
						encodeTagAndLength(Asn1BitString.TAG, num9 + 1);
						UnderlyingStream.write(num6);
					}
					if (num9 > 0)
					{
						UnderlyingStream.write(barr, j, num9);
					}
				}
				encodeEOC();
			}
			else
			{
				base.encodeBitString(barr, i, num != 0, at);
			}
			utility.lcheck(1);
		}

		[LineNumberTable(new byte[] { 159, 124, 162, 240, 74, 240, 76, 231, 55, 227, 159, 189, 244, 94, 233, 47, 237, 35 })]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encodeCharString(string str, bool b, Asn1Tag at)
		{
			int num = b ? 1 : 0;
			if (str != null && str.Length > 1000)
			{
				// The string is turned into bytes and passed to the segmented encodeOctetString
				// with the flag false, so that call writes only the 0x80 length octet after the
				// constructed tag written here.
				byte[] array = java.lang.String.instancehelper_getBytes(str);
				if (num != 0)
				{
					encodeTag(at.mClass, 32, at.mIDCode);
				}
				encodeOctetString(array, false, at);
			}
			else
			{
				base.encodeCharString(str, num != 0, at);
			}
			utility.lcheck(1);
		}

		[LineNumberTable(new byte[] { 159, 161, 232, 59, 238, 160, 78, 248, 46 })]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual void encodeStringTag(int i, Asn1Tag at)
		{
			// Chooses the tag form from the value length: over 1000 gives the constructed form
			// (bit 32) that the segmented encoders expect; otherwise the tag is written as given.
			if (i > 1000)
			{
				encodeTag(at.mClass, 32, at.mIDCode);
			}
			else
			{
				encodeTag(at);
			}
		}

		[LineNumberTable(new byte[] { 159, 121, 132, 232, 77, 246, 27, 237, 56 })]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual void encodeStringTag(int i1, short s1, short s2, int i2)
		{
			// Makes the same choice from a separate class, form and id; s2 is used only on the
			// short path, because the long path forces the constructed form.
			int num = (int)s1;
			int num2 = (int)s2;
			if (i1 > 1000)
			{
				encodeTag((short)num, 32, i2);
			}
			else
			{
				encodeTag(new Asn1Tag((short)num, (short)num2, i2));
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 129, 104, 236, 90, 239, 85, 227, 54, 255,
			0, 159, 181, 240, 97, 234, 109, 229, 159, 164,
			238, 160, 75, 238, 49, 235, 43, 200, 247, 36,
			247, 160, 79, 118, 244, 34, 236, 78, 238, 39,
			232, 69
		})]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encodeUnivString(int[] iarr, bool b, Asn1Tag at)
		{
			int num = b ? 1 : 0;
			// 250 four-octet characters fill one 1000-octet segment.
			if (iarr != null && iarr.Length > 250)
			{
				if (num != 0)
				{
					encodeTagAndIndefLen(Asn1UniversalString.TAG.mClass, 32, Asn1UniversalString.TAG.mIDCode);
				}
				else
				{
					UnderlyingStream.write(128);
				}
				for (int i = 0; i < iarr.Length; i += 250)
				{
					int num2 = iarr.Length - i;
					if (num2 > 250)
					{
						num2 = 250;
					}
					encodeTagAndLength(Asn1OctetString.TAG, num2 * 4);
					for (int j = 0; j < num2; j++)
					{
						int num3 = iarr[j + i];
						// Each code point is written big-endian as four octets; for example,
						// 0x1F600 gives 00 01 F6 00.
						UnderlyingStream.write((int)(sbyte)(num3 >> 24 & 255));
						UnderlyingStream.write((int)(sbyte)(num3 >> 16 & 255));
						UnderlyingStream.write((int)(sbyte)(num3 >> 8 & 255));
						UnderlyingStream.write((int)(sbyte)(num3 & 255));
					}
				}
				encodeEOC();
			}
			else
			{
				base.encodeUnivString(iarr, num != 0, at);
			}
		}

		[LineNumberTable(new byte[] { 159, 137, 130, 234, 110 })]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override void encode(Asn1Type at, bool b)
		{
			int num = b ? 1 : 0;
			// The value encodes itself against this stream, so its nested strings go through the
			// overrides above.
			at.encode(this, num != 0);
		}

		public override bool isBER()
		{
			return false;
		}

		[LineNumberTable(82)]
		static Asn1CerOutputStream()
		{
			// Runs before any instance exists, so utility is already set whenever an encode method
			// reaches lcheck.
			Asn1BerOutputStream.ResetStatics();
			Asn1CerOutputStream.utility = Asn1Utility.GetInstance();
		}
	}
}
