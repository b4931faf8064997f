/*
 * Holds a list of AttributeTypeAndValue entries and moves it to and from BER. decode builds the
 * array from consecutive entries inside one content length, and encode writes the array back from
 * the last index to the first, returning the total byte count. print labels each entry with an
 * indexed name. The public elements array is the only state and must not be null when encode or
 * getLength runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class AttributeValueConstraints : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public AttributeTypeAndValue[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeAttributeValues()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeValueConstraints()
		{
			elements = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The length bounds the loop below; it comes from the matched outer tag when explicit,
			// or from implicitLength otherwise.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			// The loop ends only when the content length is consumed, so a zero length gives an
			// empty array. Each entry decodes its own tag.
			while (!asn1BerDecodeContext.expired())
			{
				AttributeTypeAndValue attributeTypeAndValue = new AttributeTypeAndValue();
				attributeTypeAndValue.decode(buffer, true, 0);
				linkedList.add(attributeTypeAndValue);
			}
			elements = new AttributeTypeAndValue[linkedList.size()];
			linkedList.toArray(elements);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			// The returned length counts only the element bytes unless explicit is set; then the
			// tag-and-length header is added. Two entries of 10 and 4 bytes give 14 before the
			// header.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				int elementLength = elements[i].encode(buffer, true);
				length += elementLength;
			}
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// A null array prints nothing; entry i is printed as name[i] at the same level.
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string varName = new StringBuilder().append(_varName).append("[")
						.append(i)
						.append("]")
						.toString();
					elements[i].print(_out, varName, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeValueConstraints(int numRecords)
		{
			elements = new AttributeTypeAndValue[numRecords];
		}

		/// <summary>
		/// The given array is stored as the same reference, so later changes to it show here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeValueConstraints(AttributeTypeAndValue[] elements_)
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		static AttributeValueConstraints()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected AttributeValueConstraints(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

}
