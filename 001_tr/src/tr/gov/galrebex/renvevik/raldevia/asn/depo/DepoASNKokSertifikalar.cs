/*
 * Holds an ordered list of DepoASNKokSertifika choices and converts it to and from BER. decode
 * collects elements until the outer length is used up. encode walks the elements from last to
 * first, so they come out in their original order, and adds an outer tag when explicit is true.
 * The public elements array is used as given, with no copy, by getLength, encode and print.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.depo;

namespace tr.gov.galrebex.renvevik.raldevia.asn.depo
{
	[Serializable]
	public class DepoASNKokSertifikalar : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Stays null after the parameterless constructor, and getLength and encode need it set;
		/// every slot must be non-null before encode.
		/// </summary>
		public DepoASNKokSertifika[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TouchStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DepoASNKokSertifikalar()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DepoASNKokSertifikalar(int numRecords)
		{
			// All slots start as null and each must be filled before encoding.
			elements = new DepoASNKokSertifika[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DepoASNKokSertifikalar(DepoASNKokSertifika[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit true the outer tag is matched and its length is used; otherwise the
			// caller's implicit length bounds the content.
			int length = @explicit
				? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl)
				: implicitLength;
			java.util.LinkedList linkedList = new java.util.LinkedList();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			// Each element reads its own tag, so it is decoded with explicit true; empty content
			// yields a zero-length array, not null.
			while (!asn1BerDecodeContext.expired())
			{
				DepoASNKokSertifika depoASNKokSertifika = new DepoASNKokSertifika();
				depoASNKokSertifika.decode(buffer, true, 0);
				linkedList.add(depoASNKokSertifika);
			}
			elements = new DepoASNKokSertifika[linkedList.size()];
			// The list keeps decode order, so elements[0] is the first element read.
			linkedList.toArray((object[])elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			// e.g. elements of 10, 12 and 8 bytes total 30, and an explicit outer tag and length
			// of 2 bytes make 32.
			for (int index = elements.Length - 1; index >= 0; index--)
			{
				int elemLength = elements[index].encode(buffer, true);
				totalLength += elemLength;
			}
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Prints nothing when elements is null; each element is named as name[0], name[1] and
			// so on, at the same level.
			if (elements != null)
			{
				for (int index = 0; index < elements.Length; index++)
				{
					string varName = new java.lang.StringBuilder().append(_varName).append("[").append(index)
						.append("]")
						.toString();
					elements[index].print(_out, varName, _level);
				}
			}
		}

		static DepoASNKokSertifikalar()
		{
			// Passes the same table as the static constructor of DepoASNKokSertifika.
			com.garlabex.asn1j.runtime.Asn1Type.setKey(ByteTableHolder.Table);
		}

		[IKVM.Attributes.HideFromJava]
		protected DepoASNKokSertifikalar(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}
	}
}
