/*
 * Holds a CMS RecipientInfos SET as an array of RecipientInfo values and converts it to and from
 * BER. Decoding reads elements until the set's length runs out, and encoding writes them back.
 * Both directions reject an empty set, and both report the error under the name built in the
 * static constructor.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class RecipientInfos : Asn1Type
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string SizeConstraintName;

		private const long serialVersionUID = 55L;

		public RecipientInfo[] elements;

		/// <summary>
		/// Each character of the literal is XORed with one of five keys, chosen by its index mod 5,
		/// and the result is interned as the constraint name.
		/// </summary>
		static RecipientInfos()
		{
			char[] array = "z6\u0016U-q.\0\u0016$z4\u0014L ".ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 31;
					break;
				case 1:
					key = 90;
					break;
				case 2:
					key = 115;
					break;
				case 3:
					key = 56;
					break;
				default:
					key = 72;
					break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			SizeConstraintName = string.Intern(new string(array));
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		public RecipientInfos()
		{
			elements = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// An explicit tag supplies the length; otherwise the caller's implicitLength is used.
			int length = (@explicit ? matchTag(buffer, Asn1Tag.SET) : implicitLength);
			java.util.LinkedList linkedList = new java.util.LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			while (!context.expired())
			{
				RecipientInfo recipientInfo = new RecipientInfo();
				recipientInfo.decode(buffer, true, 0);
				linkedList.add(recipientInfo);
			}
			elements = new RecipientInfo[linkedList.size()];
			linkedList.toArray(elements);
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(SizeConstraintName, elements.Length);
			}
			// When matchTag returned -9999 for the set, the closing EOC tag is consumed here.
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(SizeConstraintName, elements.Length);
			}
			// Elements are written last to first, and the tag is written after the contents, so
			// the output keeps the array order. For example, elements of 10, 12 and 8 bytes give
			// 30, and the SET tag and short-form length add 2, returning 32.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				length += elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SET, length);
			}
			return length;
		}

		public override void print(PrintStream out_, string varName, int level)
		{
			// A null array prints nothing. Otherwise each element is labelled like name[0].
			if (elements == null)
			{
				return;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				string elementName = new java.lang.StringBuilder().append(varName).append("[").append(i).append("]").toString();
				elements[i].print(out_, elementName, level);
			}
		}

		public RecipientInfos(int numRecords)
		{
			// The slots start null and must be filled before encode.
			elements = new RecipientInfo[numRecords];
		}

		public RecipientInfos(RecipientInfo[] elements_)
		{
			elements = elements_;
		}

		[HideFromJava]
		protected RecipientInfos(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
