/*
 * Same list handling as Attributes, for Attribute elements: decode gathers elements until the
 * enclosing length is spent and requires at least one. encode encodes each element separately in
 * DER, sorts those byte strings and writes them out. Its static constructor builds its own message
 * A and passes PrimaryBlob.Data to Asn1Type.setKey.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{

	[System.Serializable]
	public class AuthAttributes : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Attribute[] elements;

		private static readonly string A;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeAuthStaticState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthAttributes()
		{
			// With elements left null, encode throws NullReferenceException before it writes
			// anything, while print writes nothing.
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthAttributes(int numRecords)
		{
			// Slots start null, and each must be filled before encode or print, since both call
			// into every entry.
			elements = new Attribute[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthAttributes(Attribute[] elements_)
		{
			elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int expLen;
			// When explicit, matchTag checks the tag and its result becomes the content length;
			// otherwise the caller has already read the tag and supplies the length.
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
			int elemLen = 0;
			while (!bdc.expired())
			{
				Attribute element = new Attribute();
				element.decode(buffer, true, elemLen);
				linkedList.add(element);
			}
			elements = new Attribute[linkedList.size()];
			linkedList.toArray(elements);
			if (elements.Length < 1)
			{
				// An empty list fails here, with the count of zero passed along with the message.
				throw new Asn1ConsVioException(A, elements.Length);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalEncodedDataLen = 0;
			// Mirrors the decode rule, so an empty list is never written.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, elements.Length);
			}
			Asn1BerEncodeBuffer derBuffer = new Asn1DerEncodeBuffer();
			Asn1OctetString[] componentOctStrBufs = new Asn1OctetString[elements.Length];
			// Encodes each element alone and saves a copy before resetting, giving one byte string
			// per element; lengths 3, 4 and 6 sum to 13.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				int componentLen = elements[i].encode(derBuffer, true);
				totalEncodedDataLen += componentLen;
				Asn1OctetString.Placeholder();
				componentOctStrBufs[i] = new Asn1OctetString(derBuffer.getMsgCopy());
				derBuffer.reset();
			}
			// Sorting decides the output order, so two lists holding the same elements in
			// different orders give the same bytes.
			global::java.util.Arrays.sort(componentOctStrBufs);
			// The content comes before the tag and length written afterwards, so later writes land
			// in front; going from the last index down puts index 0 first.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				componentOctStrBufs[i].encode(buffer, false);
			}
			if (@explicit)
			{
				// With explicit set, the header bytes are added, so the 13 above becomes 13 plus
				// the tag and length size.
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
					// Labels each element as the given name plus its index, for example name[0],
					// at the same level.
					string varName = new global::java.lang.StringBuilder().append(_varName).append("[").append(i).append("]")
						.toString();
					elements[i].print(_out, varName, _level);
				}
			}
		}

		static AuthAttributes()
		{
			// The message is built once per class from its own string and key.
			A = Unscramble("!5]fC*-K%J!7_\u007FN", new int[] { 68, 89, 56, 11, 38 });
			Asn1Type.setKey(PrimaryBlob.Data);
		}

		private static string Unscramble(string text, int[] keys)
		{
			// Each char is XORed with keys[i mod keys.Length], so a five-entry key repeats every
			// five chars.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ keys[i % keys.Length]);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected AuthAttributes(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
