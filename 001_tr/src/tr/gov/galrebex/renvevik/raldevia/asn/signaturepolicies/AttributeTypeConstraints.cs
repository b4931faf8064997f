/*
 * Keeps a list of object identifiers and converts it to and from BER. decode reads one identifier
 * after another until the enclosing content length is used up, and encode writes them back in
 * reverse index order and returns the bytes written. The public elements array is the only state,
 * and it must be non-null before encode or getLength is called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	[Serializable]
	public class AttributeTypeConstraints : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeAttributeTypes()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeTypeConstraints()
		{
			elements = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer tag is matched and its length read; otherwise the caller
			// passes the content length already taken from an enclosing tag.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			// Each identifier carries its own tag, hence decode(buffer, true, 0); empty content
			// yields an empty array rather than null, and earlier elements are replaced.
			while (!asn1BerDecodeContext.expired())
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				asn1ObjectIdentifier.decode(buffer, true, 0);
				linkedList.add(asn1ObjectIdentifier);
			}
			elements = new Asn1ObjectIdentifier[linkedList.size()];
			linkedList.toArray(elements);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			// With elements of 5 and 7 bytes the result is 12, plus the header bytes when
			// explicit.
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
		public AttributeTypeConstraints(int numRecords)
		{
			// Slots start null and each must be filled before encode.
			elements = new Asn1ObjectIdentifier[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeTypeConstraints(Asn1ObjectIdentifier[] elements_)
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		static AttributeTypeConstraints()
		{
			Asn1Type.setKey(SignaturePolicyConstants.EncodedData);
		}

		[HideFromJava]
		protected AttributeTypeConstraints(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
