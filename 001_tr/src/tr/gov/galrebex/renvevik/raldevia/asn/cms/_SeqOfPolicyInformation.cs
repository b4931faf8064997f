/*
 * Holds an ordered list of PolicyInformation values from the x509 namespace, named in full here,
 * and converts it to and from BER. decode matches the azl tag when explicit is set, decodes
 * PolicyInformation entries until the Asn1BerDecodeContext shows the content used up, consumes the
 * EOC marker for indefinite length, and stores the result in the public elements array. encode
 * goes through the array from the end to the start and adds a header only when explicit is set.
 * print and getLength read the same array, and only print tolerates it being null.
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
	public class _SeqOfPolicyInformation : Asn1Type
	{
		static _SeqOfPolicyInformation()
		{
			// Runs before the class is first used and passes SecondaryBlob.Data to
			// Asn1Type.setKey.
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.PolicyInformation[] elements;

		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfPolicyInformation()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			// matchTag consumes the azl tag and returns the content length when explicit is set;
			// implicitLength is used only otherwise.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			do
			{
				if (context.expired())
				{
					break;
				}
				tr.gov.galrebex.renvevik.raldevia.asn.x509.PolicyInformation policyInformation = new tr.gov.galrebex.renvevik.raldevia.asn.x509.PolicyInformation();
				// Each PolicyInformation reads its own header (explicit true), and the constant 0
				// is passed as its implicit length.
				policyInformation.decode(buffer, true, elementLength);
				linkedList.add(policyInformation);
			}
			while (validationFlag == 0);
			// Indefinite length appears only on the explicit path, so the EOC marker is consumed
			// only there, before the array is built.
			if (@explicit && length == Asn1Type.INDEFINITE_LENGTH)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.PolicyInformation[linkedList.size()];
			linkedList.toArray(elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int validationFlag = CMSVersion.ValidationFlag;
			int length = 0;
			// The reverse walk handles an empty list, because index starts at -1 and the loop ends
			// immediately.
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
				// Only an explicit encode adds the azl header; an implicit one returns just the
				// summed element lengths, such as 8 + 14 = 22.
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
					// Output names carry the index, such as policies[2], and every element prints
					// at the same level.
					string varName = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
					elements[index].print(_out, varName, _level);
					index++;
				}
				while (validationFlag == 0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfPolicyInformation(int numRecords)
		{
			// The numRecords slots are null until filled, and encode needs every slot to hold a
			// value.
			elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.PolicyInformation[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public _SeqOfPolicyInformation(tr.gov.galrebex.renvevik.raldevia.asn.x509.PolicyInformation[] elements_)
		{
			// Stores the caller's array itself, so changes made through either reference are
			// visible to both.
			elements = elements_;
		}

		public override int getLength()
		{
			// Returns the count of PolicyInformation entries, not a byte size.
			return elements.Length;
		}

		[HideFromJava]
		protected _SeqOfPolicyInformation(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
