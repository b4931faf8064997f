/*
 * Holds a list of object identifiers in the public elements array and converts it to and from BER.
 * decode adds identifiers to a linked list until the decode context for the content length runs
 * out, then copies them into a new array of exactly that size. encode writes the elements from
 * last to first and adds the outer tag and length only when explicit is set. print writes each
 * element under an indexed name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[Serializable]
	public class AcceptableResponses : Asn1Type
	{
		private const long serialVersionUID = 55L;

		[SpecialName]
		public static void EnsureClassInitialized()
		{
		}

		public AcceptableResponses()
		{
			elements = null;
		}

		/// <summary>
		/// All numRecords slots start out null and must be filled before encode, because encode
		/// calls encode on every element.
		/// </summary>
		public AcceptableResponses(int numRecords)
		{
			elements = new Asn1ObjectIdentifier[numRecords];
		}

		public AcceptableResponses(Asn1ObjectIdentifier[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = (@explicit ? 1 : 0);
			// When explicit, matchTag reads the outer tag and gives the content length. Otherwise
			// the caller's implicitLength is used as that length.
			int length = (num != 0) ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			int num3 = 0;
			for (;;)
			{
				if (asn1BerDecodeContext.expired())
				{
					break;
				}
				Asn1ObjectIdentifier asn1ObjectIdentifier = new Asn1ObjectIdentifier();
				// Each identifier is decoded with explicit true, so it reads its own tag. num3
				// stays 0 and is passed as the implicit length.
				asn1ObjectIdentifier.decode(buffer, true, num3);
				linkedList.add(asn1ObjectIdentifier);
			}
			// The list's size sets the array length, so content with no identifiers leaves a
			// zero-length array.
			elements = new Asn1ObjectIdentifier[linkedList.size()];
			linkedList.toArray(elements);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = (@explicit ? 1 : 0);
			int num2 = 0;
			// For example, three identifiers of 5, 7 and 9 encoded bytes are written at index 2,
			// then 1, then 0, and num2 ends at 21.
			int num3 = elements.Length - 1;
			for (;;)
			{
				if (num3 < 0)
				{
					break;
				}
				int num4 = elements[num3].encode(buffer, true);
				num2 += num4;
				num3--;
			}
			if (num != 0)
			{
				// The header is written only after all elements, because its length is the summed
				// content length num2. Its own byte count is then added to the total.
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements == null)
			{
				return;
			}
			int num = 0;
			for (;;)
			{
				if (num >= elements.Length)
				{
					break;
				}
				// The name is built as _varName[index], for example resp[2].
				string text = new StringBuilder().append(_varName).append("[")
					.append(num)
					.append("]")
					.toString();
				elements[num].print(_out, text, _level);
				num++;
			}
		}

		static AcceptableResponses()
		{
			// AcceptableResponses uses the same OcspKeyData key bytes as ArchiveCutoff.
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		[HideFromJava]
		protected AcceptableResponses(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public Asn1ObjectIdentifier[] elements;
	}
}
