/*
 * Holds a sequence of ASN.1 object identifiers and converts it to and from BER. Decoding reads
 * identifiers one after another until the enclosing length is used up. Encoding writes them from
 * last to first and adds the outer tag and length afterwards, because that header needs the summed
 * content size.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using System;
using System.Runtime.Serialization;
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[Serializable]
	public class AttrSpec : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public Asn1ObjectIdentifier[] elements;

		public static void InitializeStatics()
		{
		}

		public AttrSpec(Asn1ObjectIdentifier[] elements_)
		{
			this.elements = elements_;
		}

		public AttrSpec()
		{
			this.elements = null;
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the outer tag is matched here and its length is used; otherwise
			// the caller supplies the content length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			// A zero content length ends the loop at once, leaving an empty array rather than
			// null.
			while (!asn1BerDecodeContext.expired())
			{
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				// Each identifier carries its own tag, so it is decoded explicitly.
				asn1ObjectIdentifier.decode(buffer, true, 0);
				linkedList.add(asn1ObjectIdentifier);
			}
			this.elements = new Asn1ObjectIdentifier[linkedList.size()];
			linkedList.toArray(this.elements);
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			// Visiting elements in reverse and summing their sizes gives the content length needed
			// for the header below.
			for (int i = this.elements.Length - 1; i >= 0; i--)
			{
				int num4 = this.elements[i].encode(buffer, true);
				num2 += num4;
			}
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int num = 0; num < this.elements.Length; num++)
				{
					// Each element is labelled by index, e.g. "spec" with index 2 prints as
					// "spec[2]".
					string varName = new StringBuilder().append(_varName).append("[").append(num).append("]").toString();
					this.elements[num].print(_out, varName, _level);
				}
			}
		}

		public AttrSpec(int numRecords)
		{
			this.elements = new Asn1ObjectIdentifier[numRecords];
		}

		public override int getLength()
		{
			// Gives the number of identifiers, not a byte length.
			return this.elements.Length;
		}

		static AttrSpec()
		{
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected AttrSpec(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
