/*
 * Holds a SEQUENCE of PolicyInformation values as an ASN.1 type and converts it to and from BER.
 * decode reads PolicyInformation entries until the given length is used up, then requires at least
 * one. encode writes the entries from last to first and then adds the SEQUENCE tag and length when
 * explicit. equals and hashCode compare the elements position by position, and print names each
 * entry by its index.
 */
using System;
using com.garlabex.asn1j.runtime;
using java.io;
using java.util;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class CertificatePolicies : Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Array order is the order on the wire; decode replaces the array, while encode and
		/// getLength read it.
		/// </summary>
		public PolicyInformation[] elements;
		private static string constraintName = "";

		public static void Initialize()
		{
		}
		
		public CertificatePolicies(PolicyInformation[] elements_)
		{
			elements = elements_;
		}
		
		public CertificatePolicies()
		{
			elements = null;
		}
		
		public CertificatePolicies(int numRecords)
		{
			elements = new PolicyInformation[numRecords];
		}
		
		public override int getLength()
		{
			return elements.Length;
		}
		
		public override bool equals(object obj)
		{
			if ((object) this == obj)
			{
				return true;
			}
			if (!(obj is CertificatePolicies))
			{
				return false;
			}
			CertificatePolicies other = (CertificatePolicies) obj;
			PolicyInformation[] otherElements = other.elements;
			if (elements == null && otherElements != null)
			{
				return false;
			}
			if (elements != null && otherElements == null)
			{
				return false;
			}
			// Both arrays are null at this point, because the two checks above rule out exactly
			// one of them being null.
			if (elements == null)
			{
				return true;
			}
			if (elements.Length != otherElements.Length)
			{
				return false;
			}
			for (int index = 0; index < elements.Length; index++)
			{
				if (elements[index] == null && otherElements[index] != null)
				{
					return false;
				}
				if (otherElements[index] == null && elements[index] != null)
				{
					return false;
				}
				if (elements[index] != null && !elements[index].equals(otherElements[index]))
				{
					return false;
				}
			}
			return true;
		}
		
		public override int hashCode()
		{
			// Null entries are skipped, so [a, null] and [a] both hash to 31 * 1 + a.hashCode(),
			// though equals tells them apart by length.
			int hash = 1;
			if (elements != null)
			{
				for (int index = 0; index < elements.Length; index++)
				{
					if (elements[index] != null)
					{
						hash = 31 * hash + elements[index].hashCode();
					}
				}
			}
			return hash;
		}
		
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// Explicit decoding reads the SEQUENCE tag and takes its length from it; implicit
			// decoding uses the length the caller passes in.
			int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			LinkedList list = new LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			// Each entry is decoded with its own tag until the context reports the content length
			// consumed.
			while (!context.expired())
			{
				PolicyInformation element = new PolicyInformation();
				element.decode(buffer, true, 0);
				list.add(element);
			}
			elements = new PolicyInformation[list.size()];
			list.toArray((object[]) elements);
			// The size check runs only after decoding, so an empty SEQUENCE is fully read before
			// the constraint error is thrown.
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(constraintName, elements.Length);
			}
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			if (elements.Length < 1)
			{
				throw new Asn1ConsVioException(constraintName, elements.Length);
			}
			// Entries are written from last to first and the header after them, which suits a
			// buffer filled from its end; totalLength counts only content until the header is
			// added.
			for (int index = elements.Length - 1; index >= 0; index--)
			{
				int length = elements[index].encode(buffer, true);
				totalLength += length;
			}
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, totalLength);
			}
			return totalLength;
		}
		
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements != null)
			{
				for (int index = 0; index < elements.Length; index++)
				{
					string name = new java.lang.StringBuilder().append(_varName).append("[").append(index).append("]").toString();
					elements[index].print(_out, name, _level);
				}
			}
		}
		
		static CertificatePolicies()
		{
			// Runs once before the class is first used and registers the key holder with the base
			// type.
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}
	}
}
