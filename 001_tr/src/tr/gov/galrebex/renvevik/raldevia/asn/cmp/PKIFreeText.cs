/*
 * Holds free text as an array of UTF8 strings that must have at least one element, with BER decode
 * and encode as a SEQUENCE. Decode reads strings until the content length is used up and then
 * checks the minimum. Encode checks the minimum first and then writes the elements and an optional
 * header. The static constructor builds the constraint name used in size errors and installs the
 * shared CMP key.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class PKIFreeText : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public Asn1UTF8String[] elements;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string constraintName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFreeText()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFreeText(Asn1UTF8String[] elements_)
		{
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging, the SEQUENCE tag is matched and its content length is read
			// from the buffer. Otherwise the caller's implicitLength bounds the contents.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.UNI_SEQUENCE) : implicitLength;
			java.util.LinkedList list = new java.util.LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			while (!context.expired())
			{
				Asn1UTF8String element = new Asn1UTF8String();
				// Each element carries its own UTF8String tag, so explicit is true.
				element.decode(buffer, true, 0);
				list.add(element);
			}
			this.elements = new Asn1UTF8String[list.size()];
			list.toArray(this.elements);
			// The size check runs only after every element is read, so an empty SEQUENCE decodes
			// fully and then throws.
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(PKIFreeText.constraintName, (long)this.elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(PKIFreeText.constraintName, (long)this.elements.Length);
			}
			int length = 0;
			// Elements are written last to first, with the header after them, so the buffer fills
			// from the end. For elements of 7 and 5 bytes, length is 12 before the header is
			// added.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				length += this.elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.UNI_SEQUENCE, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int num2 = 0; num2 < this.elements.Length; num2++)
				{
					string text = new java.lang.StringBuilder().append(_varName).append("[")
						.append(num2)
						.append("]")
						.toString();
					this.elements[num2].print(_out, text, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFreeText(int numRecords)
		{
			// The slots start null and must be filled before encode.
			this.elements = new Asn1UTF8String[numRecords];
		}

		public override int getLength()
		{
			// This is the element count, not an encoded byte length.
			return this.elements.Length;
		}

		[HideFromJava]
		protected PKIFreeText(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		static PKIFreeText()
		{
			// Each char is XORed with a mask picked by its index modulo 5, and the result is
			// interned.
			char[] chars = "nWJJaeO\\\thnUHSl".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 11;
					break;
				case 1:
					mask = 59;
					break;
				case 2:
					mask = 47;
					break;
				case 3:
					mask = 39;
					break;
				default:
					mask = 4;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			PKIFreeText.constraintName = string.Intern(new string(chars));
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}
	}
}
