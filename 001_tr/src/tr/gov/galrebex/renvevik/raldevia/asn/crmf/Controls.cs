/*
 * Holds a non-empty sequence of AttributeTypeAndValue items that is read from and written to BER.
 * decode reads items until the length in the context is used up, collects them in a linked list,
 * then copies them into elements. encode runs from the last item to the first and adds the
 * SEQUENCE tag and length only when explicit is true. Both methods throw Asn1ConsVioException when
 * there are no items.
 */
using com.garlabex.asn1j.runtime;
using java.io;
using java.util;
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[Serializable]
	public class Controls : Asn1Type
	{
		private const long serialVersionUID = 55L;

		private static readonly int[] NameMask = { 98, 80, 122, 110, 119 };

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue[] elements;

		private static readonly string elementsName;

		public static void Initialize()
		{
		}

		public Controls()
		{
			elements = null;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit is false, the tag has already been read by the caller, so
			// implicitLength is taken as the length of the content.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			while (!asn1BerDecodeContext.expired())
			{
				tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue attributeTypeAndValue = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue();
				attributeTypeAndValue.decode(buffer, true, 0);
				linkedList.add(attributeTypeAndValue);
			}
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue[linkedList.size()];
			linkedList.toArray(elements);
			// The size is checked only after every item has been read, so an empty SEQUENCE fails
			// here rather than inside the loop.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(elementsName, elements.Length);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			// This check comes before anything is written, so an empty array leaves the buffer
			// unchanged.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(elementsName, elements.Length);
			}
			// Each call adds that item's byte count to length, which then becomes the length
			// written with the SEQUENCE tag.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				length += elements[i].encode(buffer, true);
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
			}
			return length;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string varName = _varName + "[" + i + "]";
					elements[i].print(_out, varName, _level);
				}
			}
		}

		public Controls(int numRecords)
		{
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue[numRecords];
		}

		public Controls(tr.gov.galrebex.renvevik.raldevia.asn.x509.AttributeTypeAndValue[] elements_)
		{
			elements = elements_;
		}

		/// <summary>
		/// This is the number of items, not the encoded size in bytes.
		/// </summary>
		public override int getLength()
		{
			return elements.Length;
		}

		/// <summary>
		/// Builds elementsName by XOR-ing each character with NameMask, cycling through it by
		/// index. That name is what the size exceptions report.
		/// </summary>
		static Controls()
		{
			char[] chars = "хѾѾ".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ NameMask[i % NameMask.Length]);
			}
			elementsName = string.Intern(new string(chars));
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}

		protected Controls(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}
	}
}
