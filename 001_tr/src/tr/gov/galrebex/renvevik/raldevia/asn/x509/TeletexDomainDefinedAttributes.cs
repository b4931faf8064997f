/*
 * Models a SEQUENCE OF TeletexDomainDefinedAttribute values that must hold one to four elements,
 * and converts it to and from BER through the asn1j runtime. Decoding reads elements until the
 * decode context has used up its length, gathers them in a list, copies them to the array and then
 * checks the size. Encoding writes elements from last to first and can add a tag and length in
 * front. Equality and hashing compare elements position by position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class TeletexDomainDefinedAttributes : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// May be null after the no-argument constructor. It must be set before getLength or encode
		/// is called, because neither checks it for null.
		/// </summary>
		public TeletexDomainDefinedAttribute[] elements;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string sizeConstraintText;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexDomainDefinedAttributes()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexDomainDefinedAttributes(int numRecords)
		{
			// All slots start null. Each one must be filled before encode, which calls encode on
			// every element.
			elements = new TeletexDomainDefinedAttribute[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexDomainDefinedAttributes(TeletexDomainDefinedAttribute[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is TeletexDomainDefinedAttributes))
			{
				return false;
			}
			TeletexDomainDefinedAttributes teletexDomainDefinedAttributes = (TeletexDomainDefinedAttributes)obj;
			TeletexDomainDefinedAttribute[] array = teletexDomainDefinedAttributes.elements;
			// Two null arrays count as equal. A null array and a non-null array do not.
			if (elements == null)
			{
				return array == null;
			}
			if (array == null)
			{
				return false;
			}
			if (elements.Length != array.Length)
			{
				return false;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				if (elements[i] == null)
				{
					if (array[i] != null)
					{
						return false;
					}
				}
				else if (array[i] == null || !elements[i].equals(array[i]))
				{
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Null elements are skipped. For example, element hashes 5 and 7 give 31*(31*1+5)+7 =
			// 1123.
			int num2 = 1;
			if (elements != null)
			{
				for (int num3 = 0; num3 < elements.Length; num3++)
				{
					if (elements[num3] != null)
					{
						num2 = 31 * num2 + elements[num3].hashCode();
					}
				}
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer tag and returns the content length.
			// Otherwise the caller supplies that length.
			int num4 = (@explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength);
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num4);
			// Each element is decoded with its own explicit tag, so this zero length is never
			// used.
			int implicitLength2 = 0;
			while (!asn1BerDecodeContext.expired())
			{
				TeletexDomainDefinedAttribute teletexDomainDefinedAttribute = new TeletexDomainDefinedAttribute();
				teletexDomainDefinedAttribute.decode(buffer, true, implicitLength2);
				linkedList.add(teletexDomainDefinedAttribute);
			}
			elements = new TeletexDomainDefinedAttribute[linkedList.size()];
			linkedList.toArray((object[])elements);
			// The size is checked only after every element has been read, so zero or more than
			// four elements throw after the content has been consumed.
			if (elements.Length < 1 || elements.Length > 4)
			{
				throw new Asn1ConsVioException(sizeConstraintText, elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num3 = 0;
			if (elements.Length < 1 || elements.Length > 4)
			{
				throw new Asn1ConsVioException(sizeConstraintText, elements.Length);
			}
			// The loop goes backwards, and the tag and length are added after the content, so the
			// buffer fills from the end and the elements still come out in forward order.
			for (int num4 = elements.Length - 1; num4 >= 0; num4--)
			{
				int num5 = elements[num4].encode(buffer, true);
				num3 += num5;
			}
			if (@explicit)
			{
				// The length written covers only the element bytes. The returned total also counts
				// this header.
				num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements == null)
			{
				return;
			}
			for (int num2 = 0; num2 < elements.Length; num2++)
			{
				// Each element prints under an indexed name such as name[0].
				string varName = new StringBuilder().append(_varName).append("[").append(num2)
					.append("]")
					.toString();
				elements[num2].print(_out, varName, _level);
			}
		}

		static TeletexDomainDefinedAttributes()
		{
			// The constraint message is built once, when the class loads.
			sizeConstraintText = java.lang.String.instancehelper_intern(Unscramble("\u0011mM-F\u001Au[nO\u0011oO4K"));
			Asn1Type.setKey(EncodingKeys.meq);
		}

		/// <summary>
		/// XORs each character with a key picked by its position modulo 5. Running the method again
		/// on its output gives back the input.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 116;
					break;
				case 1:
					key = 1;
					break;
				case 2:
					key = 40;
					break;
				case 3:
					key = 64;
					break;
				default:
					key = 35;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return new string(chars);
		}

		[HideFromJava]
		protected TeletexDomainDefinedAttributes(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
