/*
 * Encodes and decodes a tagged collection of one or more octet strings. It uses the
 * Asn1BerDecodeBuffer and Asn1BerEncodeBuffer types of the asn1j runtime, and it also compares,
 * hashes and prints the collection. The only state is the public elements array, which both encode
 * and decode require to hold at least one entry. The static constructor builds the element name
 * used in errors and the outer ContextTag before any instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class PresentationAddress_nAddresses : Asn1Type
	{
		private const long serialVersionUID = 55L;

		internal static Asn1Tag ContextTag;

		public Asn1OctetString[] elements;

		private static readonly string ElementsName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int num = 1;
			if (elements != null)
			{
				int i = 0;
				while (i < elements.Length)
				{
					if (!(elements[i] == null))
					{
						// Null entries are skipped. For two entries hashing to 2 and 3, the result
						// is 31*1+2=33, then 31*33+3=1026.
						num = 31 * num + elements[i].hashCode();
					}
					i++;
				}
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PresentationAddress_nAddresses()
		{
			elements = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			if (@explicit)
			{
				// The outer ContextTag is matched only when explicit tagging is requested. The
				// inner tag is always matched, and its returned length bounds the loop below.
				matchTag(buffer, ContextTag);
			}
			int num = matchTag(buffer, Asn1Tag.azm);
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
			int num5 = 0;
			Asn1OctetString asn1OctetString;
			// The loop decodes octet strings until the content length taken from the inner tag is
			// used up. Each element carries its own tag, so it is decoded with explicit set to
			// true.
			while (!asn1BerDecodeContext.expired())
			{
				asn1OctetString = new Asn1OctetString();
				asn1OctetString.decode(buffer, true, num5);
				linkedList.add(asn1OctetString);
			}
			elements = new Asn1OctetString[linkedList.size()];
			linkedList.toArray(elements);
			// An empty collection is rejected after decoding, so elements is already replaced by a
			// zero-length array when the exception is thrown.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(ElementsName, elements.Length);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			// The same minimum of one element applies on encode as on decode.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(ElementsName, elements.Length);
			}
			Asn1BerEncodeBuffer asn1BerEncodeBuffer2 = buffer;
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			Asn1OctetString[] array = new Asn1OctetString[elements.Length];
			int num5 = elements.Length - 1;
			// Each element is encoded into a scratch DER buffer and copied into its own octet
			// string, so the copies can be sorted as whole encodings. The buffer is reset after
			// each copy.
			while (num5 >= 0)
			{
				int num3 = elements[num5].encode(asn1DerEncodeBuffer, true);
				num2 += num3;
				array[num5] = new Asn1OctetString(asn1DerEncodeBuffer.getMsgCopy());
				asn1DerEncodeBuffer.reset();
				num5 += -1;
			}
			buffer = asn1BerEncodeBuffer2;
			// Sorting the copies makes the output order independent of the order of elements.
			Arrays.sort(array);
			num5 = elements.Length - 1;
			// The copies are written last to first because this buffer is filled back to front.
			// That is also why tag and length are added after the content. With explicit false,
			// only the bytes already copied are written, and those include each element's tag.
			while (num5 >= 0)
			{
				array[num5].encode(buffer, false);
				num5 += -1;
			}
			num2 += buffer.encodeTagAndLength(Asn1Tag.azm, num2);
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(PresentationAddress_nAddresses.ContextTag, num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				int i = 0;
				while (i < elements.Length)
				{
					string text = new StringBuilder().append(_varName).append("[").append(i)
						.append("]")
						.toString();
					elements[i].print(_out, text, _level);
					i++;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PresentationAddress_nAddresses(int numRecords)
		{
			// The slots start out null and must be filled before encode is called.
			elements = new Asn1OctetString[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PresentationAddress_nAddresses(Asn1OctetString[] elements_)
		{
			// The caller's array is stored as it is, so later changes to it show up in this
			// object.
			elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is PresentationAddress_nAddresses))
			{
				return false;
			}
			PresentationAddress_nAddresses presentationAddress_nAddresses = (PresentationAddress_nAddresses)obj;
			Asn1OctetString[] array = presentationAddress_nAddresses.elements;
			if (elements == null)
			{
				return array == null;
			}
			if (array == null)
			{
				return false;
			}
			if (elements.Length != array.Length)
			{
				return false;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				// Entries are compared position by position, so the same strings in a different
				// order are not equal.
				if (elements[i] == null)
				{
					if (array[i] != null)
					{
						return false;
					}
				}
				else if (array[i] == null || !elements[i].equals(array[i]))
				{
					return false;
				}
			}
			return true;
		}

		private static int DecodeKey(int index)
		{
			switch (index % 5)
			{
			case 0:
				return 5;
			case 1:
				return 71;
			case 2:
				return 66;
			case 3:
				return 96;
			default:
				return 58;
			}
		}

		static PresentationAddress_nAddresses()
		{
			char[] charArray = "`+'\r_k31NV`)%\u0014R".ToCharArray();
			for (int i = 0; i < charArray.Length; i++)
			{
				// Each character is XORed with a key that repeats every five positions, giving
				// DecodeKey(i % 5).
				charArray[i] = (char)(charArray[i] ^ DecodeKey(i));
			}
			ElementsName = string.Intern(new string(charArray));
			PresentationAddress_nAddresses.ContextTag = new Asn1Tag(128, 32, 3);
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected PresentationAddress_nAddresses(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public static Asn1Tag TAG
		{
			// This returns the same tag that encode and decode apply when explicit is true.
			[HideFromJava]
			get
			{
				return ContextTag;
			}
		}
	}
}
