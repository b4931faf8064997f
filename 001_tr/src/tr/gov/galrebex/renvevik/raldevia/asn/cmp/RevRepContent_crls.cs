/*
 * Holds a non-empty list of CertificateList values and converts it to and from BER as a SEQUENCE
 * OF, wrapped in a context-specific constructed tag number 1 when explicit. decode matches the
 * optional outer tag and then the SEQUENCE header, and reads CertificateList entries until the
 * SEQUENCE length is used up. encode works the other way round: it writes the entries back to
 * front and adds the headers afterwards. Both methods throw Asn1ConsVioException with the element
 * count when the list is empty, and the static constructor sets A and the tag before any instance
 * is used.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class RevRepContent_crls : Asn1Type
	{
		/// <summary>
		/// Set once in the static constructor and exposed through TAG.
		/// </summary>
		internal static Asn1Tag CrlsTag;

		private const long serialVersionUID = 55L;

		/// <summary>
		/// Entries in wire order. The default constructor leaves this null, so it must be assigned
		/// before encode or getLength.
		/// </summary>
		public CertificateList[] elements;

		/// <summary>
		/// Built by Unscramble in the static constructor and passed to Asn1ConsVioException when
		/// there are fewer than one element.
		/// </summary>
		private static string A;

		public static void ResetCrlsTag()
		{
		}

		public RevRepContent_crls()
		{
			elements = null;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The second matchTag replaces num, so num holds the SEQUENCE content length whether
			// or not the [1] tag was present.
			int num = @explicit ? matchTag(buffer, CrlsTag) : implicitLength;
			num = matchTag(buffer, Asn1Tag.SEQUENCE);
			LinkedList linkedList = new LinkedList();
			// The context counts down the num bytes, so the loop stops exactly at the end of the
			// SEQUENCE contents.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
			int implicitLength2 = 0;
			while (!asn1BerDecodeContext.expired())
			{
				CertificateList certificateList = new CertificateList();
				// Each entry carries its own tag, so it is decoded as explicit and implicitLength2
				// is not used.
				certificateList.decode(buffer, true, implicitLength2);
				linkedList.add(certificateList);
			}
			elements = new CertificateList[linkedList.size()];
			linkedList.toArray(elements);
			// The check runs after the loop, so an empty SEQUENCE is fully consumed before the
			// exception is thrown.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, elements.Length);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, elements.Length);
			}
			// The buffer fills from its end, so entries are written last to first; for [a, b, c] c
			// is written first and the output reads a, b, c.
			for (int num3 = elements.Length - 1; num3 >= 0; num3--)
			{
				int num4 = elements[num3].encode(buffer, true);
				num += num4;
			}
			// The header comes after its contents because its length is the sum of the sizes
			// already written; entries of 40 and 60 bytes give length 100.
			num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
			if (@explicit)
			{
				// The return value counts every octet written: the entries plus both headers.
				num += buffer.encodeTagAndLength(CrlsTag, num);
			}
			return num;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			// Nothing is printed for a null list. Each entry is printed under the name with its
			// index appended, such as "x[0]", at the same level.
			if (elements != null)
			{
				for (int i = 0; i < elements.Length; i++)
				{
					string text = new java.lang.StringBuilder().append(_varName).append("[").append(i)
						.append("]")
						.toString();
					elements[i].print(_out, text, _level);
				}
			}
		}

		public RevRepContent_crls(int numRecords)
			: this()
		{
			// The slots start as null, and each must be filled before encode, which calls encode
			// on every entry.
			elements = new CertificateList[numRecords];
		}

		public RevRepContent_crls(CertificateList[] elements_)
			: this()
		{
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		static RevRepContent_crls()
		{
			string text = "";
			A = Unscramble(text, 11, 111, 124, 120, 5);
			// Class 128 and form 32 give a context-specific constructed tag with number 1.
			CrlsTag = new Asn1Tag(128, 32, 1);
			setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each character with one of five keys chosen by its index modulo 5, so index 7 uses
		/// key2. The result is interned so equal strings share one instance.
		/// </summary>
		private static string Unscramble(string text, int key0, int key1, int key2, int key3, int key4)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = key0;
					break;
				case 1:
					key = key1;
					break;
				case 2:
					key = key2;
					break;
				case 3:
					key = key3;
					break;
				default:
					key = key4;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Used by .NET serialization; restoring the state is left to the base class.
		/// </summary>
		protected RevRepContent_crls(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public static Asn1Tag TAG
		{
			get
			{
				return CrlsTag;
			}
		}
	}
}
