/*
 * Decodes a two-element BER SEQUENCE, a server string and a product list, into public fields.
 * decode either reads the outer tag or takes an implicit length, then clears both fields through
 * init. It reads element [0] into serverURL and then element [1] into products, checking each
 * element's consumed bytes against its declared length. The static constructor fills elementNames,
 * which decode uses only to name a missing element in its exception.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class FloatLicInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1IA5String serverURL;

		public _SeqOfFloatLicProductInfo products;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] elementNames;

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Resets both fields to null. It is called by the default constructor and at the start of
		/// each decode, so a reused instance keeps nothing from earlier input.
		/// </summary>
		public virtual void init()
		{
			this.serverURL = null;
			this.products = null;
		}

		[LineNumberTable(new byte[] { 159, 159, 232, 58, 232, 57 })]
		public FloatLicInfo()
		{
			init();
		}

		[LineNumberTable(new byte[] { 159, 156, 232, 75, 231, 83, 231, 35 })]
		public FloatLicInfo(Asn1IA5String serverUrl, _SeqOfFloatLicProductInfo productList)
		{
			serverURL = serverUrl;
			products = productList;
		}

		[LineNumberTable(new byte[] { 159, 175, 40, 236, 35, 167 })]
		public FloatLicInfo(string serverUrl, _SeqOfFloatLicProductInfo productList)
		{
			serverURL = new Asn1IA5String(serverUrl);
			products = productList;
		}

		[LineNumberTable(new byte[]
		{
			159, 136, 72, 242, 80, 38, 232, 38, 231, 77,
			242, 50, 232, 71, 235, 88, 244, 26, 235, 75,
			249, 86, 235, 53, 131, 243, 37, 246, 92, 232,
			42, 235, 77, 52, 171, 249, 51, 235, 89, 238,
			38, 236, 77, 227, 43, 243, 109, 232, 36, 232,
			74, 255, 2, 77, 235, 54, 171, 140
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the SEQUENCE tag is matched here and its length is used;
			// otherwise the caller's implicitLength bounds the contents.
			int tagLen = ((!explicitTagging) ? implicitLength : matchTag(buffer, Asn1Tag.UNI_SEQ));
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, tagLen);
			IntHolder elemLength = new IntHolder();
			// Context-specific (128) primitive tag [0] is required, so its absence throws.
			if (context.matchElemTag(128, 0, 0, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				serverURL = new Asn1IA5String();
				serverURL.decode(buffer, false, elemLength.value);
				int consumed = buffer.getByteCount() - startCount;
				// A length of -9999 skips this check; otherwise a declared length of 10 with 12
				// bytes read throws.
				if (consumed != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			// Context-specific constructed (32) tag [1]; when its length is -9999, an
			// end-of-contents tag must follow the list.
			if (context.matchElemTag(128, 32, 1, elemLength, true))
			{
				int startCount2 = buffer.getByteCount();
				products = new _SeqOfFloatLicProductInfo();
				products.decode(buffer, false, elemLength.value);
				int consumed2 = buffer.getByteCount() - startCount2;
				if (consumed2 != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				if (elemLength.value == -9999)
				{
					matchTag(buffer, Asn1Tag._EOC);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			// Any bytes left in the sequence are peeked. A repeat of either element tag means the
			// elements came out of order, while any other tag is left unread.
			if (!context.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(128, 0, 0) || asn1Tag.equals(128, 32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// Closes an explicit outer SEQUENCE whose length was -9999.
			if (explicitTagging && tagLen == -9999)
			{
				matchTag(buffer, Asn1Tag._EOC);
			}
		}

		[LineNumberTable(45)]
		static FloatLicInfo()
		{
			// Each name is built by applying Unscramble twice with two different key sets.
			string[] names = new string[2];
			names[0] = Unscramble(Unscramble(";\u0014&]X\005` ", 75, 117, 11, 39, 62), 97, 43, 118, 19, 92);
			names[1] = Unscramble(Unscramble("Y;\u000FB\u0007X\u000B/x", 75, 117, 11, 39, 62), 97, 43, 118, 19, 92);
			elementNames = names;
		}

		/// <summary>
		/// XORs each character with one of five keys chosen by position modulo 5 (position 7 uses
		/// the third key), then interns the result.
		/// </summary>
		private static string Unscramble(string value, int first, int second, int third, int fourth, int fifth)
		{
			char[] chars = value.ToCharArray();
			for (int position = 0; position < chars.Length; position++)
			{
				int key;
				switch (position % 5)
				{
					case 0:
						key = first;
						break;
					case 1:
						key = second;
						break;
					case 2:
						key = third;
						break;
					case 3:
						key = fourth;
						break;
					default:
						key = fifth;
						break;
				}
				chars[position] = (char)(chars[position] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Serialization constructor that only passes its arguments to the base.
		/// </summary>
		[HideFromJava]
		protected FloatLicInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
