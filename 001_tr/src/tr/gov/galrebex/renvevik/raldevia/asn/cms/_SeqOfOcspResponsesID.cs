/*
 * Holds an ordered list of OcspResponsesID values and moves it between that array and BER buffers.
 * decode consumes an optional azl tag, decodes elements until the Asn1BerDecodeContext expires,
 * and stores them in the public elements array. encode writes the array back from the last element
 * to the first and adds the outer header when asked. print gives each element an indexed name, and
 * getLength reports how many elements there are. encode and getLength both need elements to be
 * non-null, while print skips a null array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using java.io;
using java.lang;
using java.util;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class _SeqOfOcspResponsesID : Asn1Type
	{
		static _SeqOfOcspResponsesID()
		{
			// Runs once before first use and passes SecondaryBlob.Data to Asn1Type.setKey.
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		public OcspResponsesID[] elements;

		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfOcspResponsesID()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// An explicit call reads the content length from the azl tag; an implicit one trusts
			// implicitLength.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			do
			{
				// expired() ends the list, so an empty content decodes to a zero-length array
				// rather than null.
				if (context.expired())
				{
					break;
				}
				OcspResponsesID ocspResponsesID = new OcspResponsesID();
				ocspResponsesID.decode(buffer, true, elementLength);
				linkedList.add(ocspResponsesID);
			}
			while (validationFlag == 0);
			// An explicit sequence of indefinite length still has its EOC marker to consume; this
			// happens before the elements are copied out.
			if (@explicit && length == Asn1Type.INDEFINITE_LENGTH)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
			elements = new OcspResponsesID[linkedList.size()];
			linkedList.toArray(elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = 0;
			// With no elements, index is -1 and the loop exits at once.
			int index = elements.Length - 1;
			do
			{
				if (index < 0)
				{
					break;
				}
				int elementLength = elements[index].encode(buffer, true);
				length += elementLength;
				index--;
			}
			while (validationFlag == 0);
			if (@explicit)
			{
				// The returned total covers both the contents and the header written here.
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			if (elements != null)
			{
				int index = 0;
				do
				{
					if (index >= elements.Length)
					{
						break;
					}
					// Builds names like name[0] and name[1], so nested output can be traced back
					// to its position.
					string varName = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
					elements[index].print(_out, varName, _level);
					index++;
				}
				while (validationFlag == 0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfOcspResponsesID(int numRecords)
		{
			// Creates numRecords null slots, and all of them need values before encode.
			elements = new OcspResponsesID[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfOcspResponsesID(OcspResponsesID[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			// Counts the elements; this is not a byte length.
			return elements.Length;
		}

		[HideFromJava]
		protected _SeqOfOcspResponsesID(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
