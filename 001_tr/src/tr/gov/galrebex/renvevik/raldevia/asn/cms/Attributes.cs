/*
 * Holds a list of Attribute values and converts it to and from BER with the asn1j runtime. decode
 * reads one Attribute after another until the enclosing length is used up. encode writes each
 * element on its own through a DER buffer, sorts the resulting byte strings and emits them. Both
 * directions reject an empty list, passing the element count and the message in A to
 * Asn1ConsVioException.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{

	[System.Serializable]
	public class Attributes : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null after the default constructor; encode reads elements.Length first, so it throws if
		/// this was never set.
		/// </summary>
		public Attribute[] elements;

		/// <summary>
		/// Message for the at-least-one-element violation, built once in the static constructor.
		/// </summary>
		private static readonly string A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStaticState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Attributes()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int expLen;
			if (@explicit)
			{
				expLen = matchTag(buffer, Asn1Tag.azm);
			}
			else
			{
				expLen = implicitLength;
			}
			global::java.util.List linkedList = new global::java.util.LinkedList();
			Asn1BerDecodeContext bdc = new Asn1BerDecodeContext(buffer, expLen);
			// Each Attribute is decoded with its own explicit tag, so this implicit length is not
			// needed and stays zero.
			int elemLen = 0;
			// Every pass adds one element, until the expLen bytes of content have been read.
			while (!bdc.expired())
			{
				Attribute element = new Attribute();
				element.decode(buffer, true, elemLen);
				linkedList.add(element);
			}
			elements = new Attribute[linkedList.size()];
			linkedList.toArray(elements);
			// The check runs after the loop, so an empty body is read in full before the error is
			// raised.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalEncodedDataLen = 0;
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, elements.Length);
			}
			Asn1BerEncodeBuffer derBuffer = new Asn1DerEncodeBuffer();
			Asn1OctetString[] componentOctStrBufs = new Asn1OctetString[elements.Length];
			// Each element is encoded alone into derBuffer, copied out, and the buffer is reset,
			// so each copy holds exactly one encoding. For example, encodings of 5 and 7 bytes
			// give a total of 12.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				int componentLen = elements[i].encode(derBuffer, true);
				totalEncodedDataLen += componentLen;
				Asn1OctetString.Placeholder();
				componentOctStrBufs[i] = new Asn1OctetString(derBuffer.getMsgCopy());
				derBuffer.reset();
			}
			// Orders the encodings by the byte strings' natural ordering, not by array position;
			// the total stays valid because sorting only reorders them.
			global::java.util.Arrays.sort(componentOctStrBufs);
			// The tag and length are written after the content, so this buffer places later writes
			// in front; walking backwards leaves the first sorted encoding first.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				componentOctStrBufs[i].encode(buffer, false);
			}
			if (@explicit)
			{
				totalEncodedDataLen += buffer.encodeTagAndLength(Asn1Tag.azm, totalEncodedDataLen);
			}
			return totalEncodedDataLen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string varName = new global::java.lang.StringBuilder().append(_varName).append("[").append(i).append("]")
						.toString();
					elements[i].print(_out, varName, _level);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Attributes(int numRecords)
		{
			elements = new Attribute[numRecords];
		}

		/// <summary>
		/// Keeps the caller's array itself, so later changes through either reference are shared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Attributes(Attribute[] elements_)
		{
			elements = elements_;
		}

		static Attributes()
		{
			A = Unscramble("Oi^&DDqHeMOk\\?I", new int[] { 42, 5, 59, 75, 33 });
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		/// <summary>
		/// Each char is XORed with the key at index i mod key length, and the result is interned.
		/// </summary>
		private static string Unscramble(string text, int[] keys)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ keys[i % keys.Length]);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected Attributes(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
