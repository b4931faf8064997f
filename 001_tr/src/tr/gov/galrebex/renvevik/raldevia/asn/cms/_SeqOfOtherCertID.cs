/*
 * Holds an ordered list of OtherCertID entries and reads and writes it as BER. decode matches the
 * azl tag when explicit is set, collects each decoded OtherCertID in a LinkedList until the
 * context's length runs out, and then turns the list into the public elements array. encode goes
 * through the array in reverse and adds the tag and length last. The elements field is shared by
 * every method, and only print copes with it being null.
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
	public class _SeqOfOtherCertID : Asn1Type
	{
		static _SeqOfOtherCertID()
		{
			// Runs before the type is first used and passes SecondaryBlob.Data to Asn1Type.setKey.
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		public OtherCertID[] elements;

		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfOtherCertID()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			// The context tracks how much of length has been consumed from the buffer, so the
			// elements together must fill exactly that span.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			do
			{
				if (context.expired())
				{
					break;
				}
				OtherCertID otherCertID = new OtherCertID();
				// Each OtherCertID is decoded with explicit set and 0 as implicit length, because
				// elementLength never changes.
				otherCertID.decode(buffer, true, elementLength);
				linkedList.add(otherCertID);
			}
			while (validationFlag == 0);
			// For an explicit indefinite length, the EOC marker that ends the contents is consumed
			// here.
			if (@explicit && length == Asn1Type.INDEFINITE_LENGTH)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
			elements = new OtherCertID[linkedList.size()];
			linkedList.toArray(elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = 0;
			// Encoding goes backward from the last element; with three elements it writes index 2,
			// then 1, then 0.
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
				// The header's byte count is added to the sum of the element encodings, and that
				// total is returned.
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
					// All elements print at the caller's level, each under its indexed name.
					elements[index].print(_out, varName, _level);
					index++;
				}
				while (validationFlag == 0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfOtherCertID(int numRecords)
		{
			elements = new OtherCertID[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfOtherCertID(OtherCertID[] elements_)
		{
			// Shares the array passed in rather than copying it.
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		[HideFromJava]
		protected _SeqOfOtherCertID(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
