/*
 * Holds a BER SEQUENCE OF open-type values as an array and serves as the second component of
 * OtherRevRefs. decode gathers elements until the enclosing length is used up and then copies them
 * into elements. encode walks the array from last to first and can add the outer tag and length.
 * print labels each element with its index.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class OtherRevRefs_otherRevRefs : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1OpenType[] elements;

		public OtherRevRefs_otherRevRefs()
		{
			elements = null;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = (@explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength);
			// The element count is not known in advance, so decoded values go into a list and are
			// copied into an array at the end. Empty content gives a zero-length array.
			LinkedList decodedElements = new LinkedList();
			Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, length);
			while (true)
			{
				if (decodeContext.expired())
				{
					break;
				}
				Asn1OpenType openType = new Asn1OpenType();
				// Each element is decoded with its own tag and length read from the buffer.
				openType.decode(buffer, true, 0);
				decodedElements.add(openType);
				if (validationFlag != 0)
				{
					break;
				}
			}
			elements = new Asn1OpenType[decodedElements.size()];
			decodedElements.toArray((object[])elements);
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = 0;
			// Iteration runs from the last index down. With three elements, the order is 2, 1, 0.
			// An empty array skips the loop, so the result is 0 plus any header.
			int index = elements.Length - 1;
			while (true)
			{
				if (index < 0)
				{
					break;
				}
				length += elements[index].encode(buffer, true);
				index += -1;
				if (validationFlag != 0)
				{
					break;
				}
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			if (elements != null)
			{
				int index = 0;
				while (true)
				{
					if (index >= elements.Length)
					{
						break;
					}
					// For _varName "x" and index 1 this yields "x[1]". Elements print at the
					// caller's level without enclosing braces.
					string varName = new StringBuilder().append(_varName).append("[").append(index).append("]")
						.toString();
					elements[index].print(_out, varName, _level);
					index++;
					if (validationFlag != 0)
					{
						break;
					}
				}
			}
		}

		public OtherRevRefs_otherRevRefs(int numRecords)
		{
			// Allocates numRecords empty slots that the caller fills before encoding.
			elements = new Asn1OpenType[numRecords];
		}

		public OtherRevRefs_otherRevRefs(Asn1OpenType[] elements_)
		{
			elements = elements_;
		}

		/// <summary>
		/// Returns the element count, not a byte length.
		/// </summary>
		public override int getLength()
		{
			return elements.Length;
		}

		static OtherRevRefs_otherRevRefs()
		{
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		protected OtherRevRefs_otherRevRefs(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
