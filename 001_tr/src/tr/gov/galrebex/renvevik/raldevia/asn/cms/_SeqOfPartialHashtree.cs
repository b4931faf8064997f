/*
 * Holds an ordered list of PartialHashtree values for BER decoding, encoding and printing. decode
 * takes its length either from the azl tag or from the caller, decodes PartialHashtree entries
 * until the decode context expires, handles an indefinite-length end marker, and fills the public
 * elements array. encode writes the elements from last to first and can add the outer tag and
 * length, returning the total number of bytes. The elements array ties the methods together and
 * has to be set before encode or getLength is called.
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
	public class _SeqOfPartialHashtree : Asn1Type
	{
		static _SeqOfPartialHashtree()
		{
			// Runs once before first use and hands SecondaryBlob.Data to Asn1Type.setKey.
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		public PartialHashtree[] elements;

		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfPartialHashtree()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// If explicit is false, implicitLength must already give the content length, because
			// no tag is read here.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			// The body repeats only while CMSVersion.ValidationFlag is zero; any other value
			// limits it to one pass.
			do
			{
				if (context.expired())
				{
					break;
				}
				PartialHashtree partialHashtree = new PartialHashtree();
				partialHashtree.decode(buffer, true, elementLength);
				linkedList.add(partialHashtree);
			}
			while (validationFlag == 0);
			// An end-of-contents marker is expected only when the explicit length is
			// Asn1Type.INDEFINITE_LENGTH.
			if (@explicit && length == Asn1Type.INDEFINITE_LENGTH)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
			// The LinkedList is copied into an array that exactly fits it, so zero decoded
			// elements give an empty array.
			elements = new PartialHashtree[linkedList.size()];
			linkedList.toArray(elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = 0;
			// An empty array gives index -1, so nothing is written and 0 is returned when explicit
			// is off.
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
				// For example, contents totalling 30 bytes return 30 plus whatever header size
				// encodeTagAndLength reports.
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
					string varName = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
					elements[index].print(_out, varName, _level);
					index++;
				}
				while (validationFlag == 0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfPartialHashtree(int numRecords)
		{
			// Leaves numRecords null entries, and all of them need values before encode.
			elements = new PartialHashtree[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfPartialHashtree(PartialHashtree[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			// Returns the number of elements, not a length in bytes.
			return elements.Length;
		}

		[HideFromJava]
		protected _SeqOfPartialHashtree(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
