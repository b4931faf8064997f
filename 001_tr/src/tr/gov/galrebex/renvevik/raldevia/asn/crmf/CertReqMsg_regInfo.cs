/*
 * Holds the regInfo part of a CRMF certificate request message as an array of
 * AttributeTypeAndValue entries, converted to and from a BER SEQUENCE. Decoding collects entries
 * in a list until the length-bounded context runs out, then copies them to the array; encoding
 * writes the entries and then the SEQUENCE header. Both directions reject an empty sequence.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[Serializable]
	public class CertReqMsg_regInfo : Asn1Type
	{
		private const long serialVersionUID = 55L;

		private static readonly string ElementCountLabel;

		public AttributeTypeAndValue[] elements;

		public CertReqMsg_regInfo()
		{
			elements = null;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the SEQUENCE tag and returns its content length;
			// otherwise the caller passes the length of an implicitly tagged value.
			int length = @explicit ? matchTag(buffer, Asn1Tag.Sequence) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, length);
			// Each entry is decoded with its own tag until the bytes counted by length are used
			// up.
			while (!decodeContext.expired())
			{
				AttributeTypeAndValue attributeTypeAndValue = new AttributeTypeAndValue();
				attributeTypeAndValue.decode(buffer, true, 0);
				linkedList.add(attributeTypeAndValue);
			}
			elements = new AttributeTypeAndValue[linkedList.size()];
			linkedList.toArray(elements);
			// An empty sequence decodes without error but is then refused, so one or more entries
			// are required.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(ElementCountLabel, (long)elements.Length);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(ElementCountLabel, (long)elements.Length);
			}
			// Entries are written last to first, and the tag and length come after all content,
			// once the summed length is known; entries of 10 and 12 bytes give 22.
			for (int index = elements.Length - 1; index >= 0; index--)
			{
				int elementLength = elements[index].encode(buffer, true);
				length += elementLength;
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.Sequence, length);
			}
			return length;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int index = 0; index < elements.Length; index++)
				{
					string elementName = new java.lang.StringBuilder().append(_varName).append("[").append(index).append("]").toString();
					elements[index].print(_out, elementName, _level);
				}
			}
		}

		/// <summary>
		/// Slots start null and must each be filled before encode is called.
		/// </summary>
		public CertReqMsg_regInfo(int numRecords)
		{
			elements = new AttributeTypeAndValue[numRecords];
		}

		public CertReqMsg_regInfo(AttributeTypeAndValue[] elements_)
		{
			elements = elements_;
		}

		protected CertReqMsg_regInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public static void Reserved()
		{
		}

		static CertReqMsg_regInfo()
		{
			ElementCountLabel = "";
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}
	}
}
