/*
 * Holds a SEQUENCE OF AccessDescription items and converts it to and from ASN.1 BER. decode fills
 * the public elements array and encode writes it back out. Both directions require at least one
 * element and throw Asn1ConsVioException with the shared sizeConstraintMessage otherwise. equals
 * and hashCode compare element by element, treating null arrays and null entries as values in
 * their own right.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class AuthorityInfoAccessSyntax : Asn1Type
	{
		public AuthorityInfoAccessSyntax()
		{
			elements = null;
		}

		public AuthorityInfoAccessSyntax(AccessDescription[] elements_)
		{
			elements = elements_;
		}

		/// <summary>
		/// Returns the element count read straight from the array, so elements must be set first.
		/// </summary>
		public override int getLength()
		{
			return elements.Length;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int len;
			// When explicit, the SEQUENCE tag is read and its length is used; otherwise the caller
			// has already consumed the tag and passes the content length.
			if (@explicit)
			{
				len = Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE);
			}
			else
			{
				len = implicitLength;
			}
			LinkedList linkedList = new LinkedList();
			// Decodes items until the context reports that len bytes have been consumed, and each
			// item carries its own explicit tag.
			Asn1BerDecodeContext ctxt = new Asn1BerDecodeContext(buffer, len);
			while (!ctxt.expired())
			{
				AccessDescription accessDescription = new AccessDescription();
				accessDescription.decode(buffer, true, 0);
				linkedList.add(accessDescription);
			}
			elements = new AccessDescription[linkedList.size()];
			linkedList.toArray(elements);
			// The size check runs after decoding, so an empty SEQUENCE is read in full before the
			// constraint error is raised.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(sizeConstraintMessage, (long)elements.Length);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(sizeConstraintMessage, (long)elements.Length);
			}
			int num3 = 0;
			// Encodes in reverse because the BER buffer is filled back to front. With two items,
			// item 1 is written first and then item 0, so item 0 comes first in the output. The
			// tag and length are added last so that they precede the content.
			for (int i = elements.Length - 1; i >= 0; i--)
			{
				int num5 = elements[i].encode(buffer, true);
				num3 += num5;
			}
			if (@explicit)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num3);
			}
			return num3;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				int i = 0;
				for (; i < elements.Length; i++)
				{
					elements[i].print(_out, new StringBuilder().append(_varName).append("[").append(i)
						.append("]")
						.toString(), _level);
				}
			}
		}

		/// <summary>
		/// Preallocates numRecords null slots for the caller to fill before encoding.
		/// </summary>
		public AuthorityInfoAccessSyntax(int numRecords)
		{
			elements = new AccessDescription[numRecords];
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is AuthorityInfoAccessSyntax))
			{
				return false;
			}
			AuthorityInfoAccessSyntax authorityInfoAccessSyntax = (AuthorityInfoAccessSyntax)obj;
			AccessDescription[] array = authorityInfoAccessSyntax.elements;
			if (elements == null && array != null)
			{
				return false;
			}
			if (elements != null && array == null)
			{
				return false;
			}
			if (elements == null && array == null)
			{
				return true;
			}
			if (elements.Length != array.Length)
			{
				return false;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				if (elements[i] == null && array[i] != null)
				{
					return false;
				}
				if (array[i] == null && elements[i] != null)
				{
					return false;
				}
				if (array[i] == null && elements[i] == null)
				{
					continue;
				}
				if (!elements[i].equals(array[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override int hashCode()
		{
			int num2 = 1;
			if (elements != null)
			{
				int i = 0;
				for (; i < elements.Length; i++)
				{
					if (elements[i] != null)
					{
						// Null entries are skipped rather than mixed in, so [a, null] and [a] get
						// the same hash. For example, one element with hash 5 gives 31*1+5 = 36.
						num2 = 31 * num2 + elements[i].hashCode();
					}
				}
			}
			return num2;
		}

		/// <summary>
		/// Runs once before first use, setting the message shared by both size checks and then
		/// passing EncodingKeys2.KeyHolder to Asn1Type.setKey.
		/// </summary>
		static AuthorityInfoAccessSyntax()
		{
			char[] array = "".ToCharArray();
			for (int num2 = 0; num2 < array.Length; num2++)
			{
				int num7;
				switch (num2 % 5)
				{
				case 0:
					num7 = 109;
					break;
				case 1:
					num7 = 91;
					break;
				case 2:
					num7 = 58;
					break;
				case 3:
					num7 = 42;
					break;
				default:
					num7 = 87;
					break;
				}
				array[num2] = (char)(array[num2] ^ num7);
			}
			sizeConstraintMessage = string.Intern(new string(array));
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[HideFromJava]
		protected AuthorityInfoAccessSyntax(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private static readonly string sizeConstraintMessage;

		public AccessDescription[] elements;

		private const long serialVersionUID = 55L;
	}
}
