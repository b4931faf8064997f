/*
 * Reads, writes and prints an ASN.1 SEQUENCE of an issuer name set followed by a serial number,
 * using BER buffers and indented text output. Both decode and encode throw
 * Asn1MissingRequiredException if either field is absent. The static constructor fills strings
 * with the field labels used by those errors and by print, then registers constant bytes with
 * Asn1Type.
 */
using System;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	
	[Serializable]
	public class IssuerSerial:Asn1Type
	{
		private const long serialVersionUID = 55L;
		
		
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer;
		
		public Asn1BigInteger serialNumber;
		
		private static System.String[] strings;
		
		public override void  decode(Asn1BerDecodeBuffer buffer, bool explicit_, int implicitLength)
		{
			// With explicit_ set, the outer tag is matched here and its length is used; otherwise
			// the caller passes the length in implicitLength.
			int num = (explicit_?1:0);
			int num2;
			if (num != 0)
			{
				num2 = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				num2 = implicitLength;
			}
			int num3 = num2;
			// Clears both fields first, so a failed decode leaves no values from an earlier one.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num3);
			IntHolder intHolder = new IntHolder();
			// Tag (0, 32, 16) is a constructed universal SEQUENCE, and issuer must be the first
			// element.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				issuer = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
				issuer.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, strings[0]);
			}
			// Tag (0, 0, 2) is a universal INTEGER, which must follow issuer.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				serialNumber = new Asn1BigInteger();
				serialNumber.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, strings[1]);
			}
			// A further element carrying either field's tag is a repeat or out of order and is
			// rejected; trailing elements with other tags are not checked.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// When the matched length is -9999, a trailing azk tag is matched as well.
			if (num != 0 && num3 == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}
		
		static IssuerSerial()
		{
			String[] array = new String[3];
			array[0] = Decode("VMV\u00022M");
			array[1] = Decode("L[W\u001E6SpP\u001A5ZL");
			array[2] = Decode("\u001FE");
			strings = array;
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cms.CmsConstants.ConstantBytes);
		}
		
		/// <summary>
		/// XORs each character with one of five fixed values chosen by its index modulo 5 and
		/// interns the result; for example, index 7 uses the third value, 37.
		/// </summary>
		private static string Decode(string text)
		{
			char[] array = java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < array.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 63;
					break;
				case 1:
					key = 62;
					break;
				case 2:
					key = 37;
					break;
				case 3:
					key = 119;
					break;
				default:
					key = 87;
					break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(array));
		}
		
		protected IssuerSerial(System.Runtime.Serialization.SerializationInfo barg1, System.Runtime.Serialization.StreamingContext barg2)
			: base(barg1, barg2)
		{
		}
		
		/// <summary>
		/// Only this constructor calls init; the serialization constructor does not.
		/// </summary>
		public IssuerSerial()
		{
			init();
		}
		
		public virtual void  init()
		{
			issuer = null;
			serialNumber = null;
		}
		
		public IssuerSerial(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer_, Asn1BigInteger serialNumber_)
		{
			issuer = issuer_;
			serialNumber = serialNumber_;
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicit_)
		{
			int num = (explicit_?1:0);
			int num2 = 0;
			// Writes serialNumber first and then issuer, the reverse of the decode order; the
			// result is the byte count of both fields plus the outer tag and length when explicit_
			// is set.
			if (serialNumber != null)
			{
				int num3 = serialNumber.encode(buffer, true);
				num2 += num3;
			}
			else
			{
				throw new Asn1MissingRequiredException(strings[1]);
			}
			if (issuer != null)
			{
				int num3 = issuer.encode(buffer, true);
				num2 += num3;
			}
			else
			{
				throw new Asn1MissingRequiredException(strings[0]);
			}
			if (num != 0)
			{
				// The outer length covers both fields; for example, 10 bytes for issuer plus 5 for
				// serialNumber gives 15.
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}
		
		public override void  print(java.io.PrintStream out_Renamed, System.String varName, int level)
		{
			indent(out_Renamed, level);
			out_Renamed.println(varName + strings[2]);
			// Absent fields are skipped, so print also works on a partly filled object.
			if (issuer != null)
			{
				issuer.print(out_Renamed, strings[0], level + 1);
			}
			if (serialNumber != null)
			{
				serialNumber.print(out_Renamed, strings[1], level + 1);
			}
			indent(out_Renamed, level);
			out_Renamed.println("}");
		}
	}
}
