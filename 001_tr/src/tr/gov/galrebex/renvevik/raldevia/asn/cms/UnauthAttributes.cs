/*
 * Holds a list of Attribute values and converts it to and from BER. decode reads attributes until
 * the bounded content ends, encode writes them back, and print lists each one under an indexed
 * name. An empty list fails both ways with Asn1ConsVioException carrying A. The static constructor
 * sets A and passes CmsConstants.ConstantBytes to Asn1Type.setKey.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[global::System.Serializable]
	public class UnauthAttributes : Asn1Type
	{
		private static readonly System.String A;

		static UnauthAttributes()
		{
			A = Reveal("D<N\u0006nO$XEgD>L\u001Fc", new int[] { 33, 80, 43, 107, 11 });
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		/// <summary>
		/// XORs each character with the pattern entry at its index modulo the pattern length, so
		/// with five entries index 7 uses entry 2, then interns the result.
		/// </summary>
		private static System.String Reveal(System.String text, int[] xorPattern)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ xorPattern[i % xorPattern.Length]);
			}
			return System.String.Intern(new System.String(chars));
		}

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements;

		private const long serialVersionUID = 55L;

		/// <summary>
		/// The body is empty, so calling it only makes the runtime run the static constructor if it
		/// has not yet run.
		/// </summary>
		public static void TriggerStaticInit()
		{
		}

		public UnauthAttributes()
		{
			this.elements = null;
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the content length comes from matching tag azm; otherwise the
			// caller's implicitLength bounds it.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azm) : implicitLength;

			java.util.LinkedList records = new java.util.LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			while (!context.expired())
			{
				tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute();
				element.decode(buffer, true, 0);
				records.add(element);
			}

			this.elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[records.size()];
			records.toArray(this.elements);
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, this.elements.Length);
			}

			// When the length is -9999, a closing azk tag follows the elements and must be matched
			// too.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = 0;
			if (this.elements.Length < 1)
			{
				throw new Asn1ConsVioException(A, this.elements.Length);
			}

			// The encode buffer fills from the back, so elements go last to first and the tag and
			// length after them; with attributes of 12 and 10 bytes, num is 22 before the header
			// is added.
			for (int num2 = this.elements.Length - 1; num2 >= 0; num2--)
			{
				int num3 = this.elements[num2].encode(buffer, true);
				num += num3;
			}

			if (@explicit)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azm, num);
			}
			return num;
		}

		public override void print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			if (this.elements != null)
			{
				for (int num = 0; num < this.elements.Length; num++)
				{
					java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
					System.String str = (stringBuilder).append(_varName).append("[").append(num)
						.append("]")
						.toString();
					this.elements[num].print(_out, str, _level);
				}
			}
		}

		public UnauthAttributes(int numRecords)
		{
			// Slots start null, and encode calls encode on each one.
			this.elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[numRecords];
		}

		public UnauthAttributes(tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements_)
		{
			this.elements = elements_;
		}

		[HideFromJava]
		protected UnauthAttributes(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
