/*
 * Holds an ordered list of ESSCertIDv2 values and converts it to and from BER. decode reads
 * elements one after another until the decode context reports its length used up, gathers them in
 * a LinkedList, and then copies them into the public elements array. encode walks that array from
 * the last entry to the first and can add a tag and length in front. The elements array is the
 * only state that decode, encode, print and getLength share, and it must be non-null before encode
 * or getLength is called.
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
	public class _SeqOfESSCertIDv2 : Asn1Type
	{
		/// <summary>
		/// Runs once, before the type is first used, and passes CmsConstants.ConstantBytes to
		/// Asn1Type.setKey.
		/// </summary>
		static _SeqOfESSCertIDv2()
		{
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		public ESSCertIDv2[] elements;

		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfESSCertIDv2()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// When explicit is set, matchTag consumes the azl tag and returns the content length;
			// otherwise the length given by the caller is used.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			// The loop repeats only while CMSVersion.ValidationFlag is zero; for any other value
			// the body runs at most once.
			do
			{
				if (context.expired())
				{
					break;
				}
				ESSCertIDv2 element = new ESSCertIDv2();
				// elementLength never changes, so every element is decoded with explicit set and 0
				// as its implicit length.
				element.decode(buffer, true, elementLength);
				linkedList.add(element);
			}
			while (validationFlag == 0);
			elements = new ESSCertIDv2[linkedList.size()];
			linkedList.toArray(elements);
			// The closing azk tag is matched only for an explicit length of -9999, after the array
			// has already been filled.
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.azk);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = 0;
			// Starting at the last index means an empty array skips the loop and leaves length at
			// 0.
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
				// The header counts on top of the contents: elements of 10 and 12 bytes give 22,
				// plus the byte count that encodeTagAndLength returns.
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
		public _SeqOfESSCertIDv2(int numRecords)
		{
			// Every slot starts as null and must be filled before encode runs.
			elements = new ESSCertIDv2[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfESSCertIDv2(ESSCertIDv2[] elements_)
		{
			// Keeps the caller's array itself, so later changes the caller makes to it show up
			// here.
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		[HideFromJava]
		protected _SeqOfESSCertIDv2(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
