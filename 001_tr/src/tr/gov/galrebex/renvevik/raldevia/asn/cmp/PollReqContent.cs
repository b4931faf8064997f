/*
 * Holds a BER-coded ASN.1 SEQUENCE OF element records and converts it to and from the runtime's
 * buffers. Decoding reads elements one at a time until the outer content length is used up. It
 * gathers them in a list and then copies them into an array. Encoding walks the array from last to
 * first, then adds the SEQUENCE tag and length around the total. print labels each element with
 * its array index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class PollReqContent : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public PollReqContent_element[] elements;

		static PollReqContent()
		{
			// Runs once, before the class is first used, and registers the key from CmpKeyHolder
			// with the runtime.
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PollReqContent(PollReqContent_element[] elements_)
		{
			elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PollReqContent()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool skipLoop = CMPCertificate.SkipLoopCheck;
			// When explicit, matchTag reads the SEQUENCE tag and returns its content length;
			// otherwise the caller has already read the tag and passes the length in.
			int len = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, len);
			int elementLength = 0;
			PollReqContent_element pollReqContent_element;
			do
			{
				if (asn1BerDecodeContext.expired())
				{
					break;
				}
				pollReqContent_element = new PollReqContent_element();
				// The element is decoded with explicit true, so it reads its own tag and never
				// uses the zero passed as length.
				pollReqContent_element.decode(buffer, true, elementLength);
				linkedList.add(pollReqContent_element);
			}
			while (!skipLoop);
			// Empty content gives a zero-length array rather than null.
			elements = new PollReqContent_element[linkedList.size()];
			linkedList.toArray(elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool skipLoop = CMPCertificate.SkipLoopCheck;
			int len = 0;
			// Elements go into the encode buffer in reverse, and the length of each one is added
			// to the running total.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				int elementLength = elements[i].encode(buffer, true);
				len += elementLength;
				if (skipLoop)
				{
					break;
				}
			}
			if (@explicit)
			{
				// The bytes of the tag and length are counted in the returned total.
				len += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, len);
			}
			return len;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PollReqContent(int numRecords)
			: this()
		{
			// Every slot starts null and must be filled before encode, which calls encode on every
			// entry.
			elements = new PollReqContent_element[numRecords];
		}

		public override int getLength()
		{
			// Returns the element count, and throws when elements is null, as it is after the
			// parameterless constructor.
			return elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			bool skipLoop = CMPCertificate.SkipLoopCheck;
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					// For a _varName of "req", this builds "req[0]", "req[1]" and so on.
					string text = new StringBuilder().append(_varName).append("[").append(i)
						.append("]")
						.toString();
					elements[i].print(_out, text, _level);
					if (skipLoop)
					{
						break;
					}
				}
			}
		}

		[HideFromJava]
		protected PollReqContent(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
