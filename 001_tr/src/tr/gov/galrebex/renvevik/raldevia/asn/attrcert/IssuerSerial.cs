/*
 * Holds an issuer name list, a serial integer and an optional bit string as one SEQUENCE, and
 * converts it to and from BER. decode clears the fields through init and then reads the components
 * in order. encode writes them from last to first and sums the byte counts. print writes an
 * indented dump using labels that the static constructor unmasks. A nonzero DecodeFlag makes both
 * decode and encode fail.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{

	[Serializable]
	public class IssuerSerial : Asn1Type
	{
		/// <summary>
		/// When nonzero, decode throws right after reading the issuer, and encode throws after
		/// writing the serial.
		/// </summary>
		public static int DecodeFlag;

		/// <summary>
		/// Index 0 is issuer, 1 is serial, 2 is issuerUID and 3 is the header suffix printed after
		/// the variable name; the labels serve both error messages and print.
		/// </summary>
		private static string[] Labels;

		private const long serialVersionUID = 55L;

		public tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer;

		public Asn1BigInteger serial;

		public Asn1BitString issuerUID;

		static IssuerSerial()
		{
			Labels = new string[]
			{
				Decode("-j@GZ6"),
				Decode("7|A[^("),
				Decode("-j@GZ6Lzv"),
				Decode("db")
			};
			Asn1Type.setKey(AttrCertByteData.PayloadBytes);
		}

		public IssuerSerial()
		{
			init();
		}

		/// <summary>
		/// Leaves issuerUID null, so encode omits the optional bit string.
		/// </summary>
		public IssuerSerial(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer_, Asn1BigInteger serial_)
		{
			issuer = issuer_;
			serial = serial_;
		}

		public IssuerSerial(tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames issuer_, Asn1BigInteger serial_, Asn1BitString issuerUID_)
		{
			issuer = issuer_;
			serial = serial_;
			issuerUID = issuerUID_;
		}

		protected IssuerSerial(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public static void ResetStatics()
		{
		}

		/// <summary>
		/// XORs each character with a mask picked by position modulo 5, so positions 0 and 5 both
		/// use 68 and position 6 uses 25; the result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 68;
						break;
					case 1:
						mask = 25;
						break;
					case 2:
						mask = 51;
						break;
					case 3:
						mask = 50;
						break;
					default:
						mask = 63;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int flag = DecodeFlag;
			// Explicit tagging matches the outer SEQUENCE tag and reads its length; otherwise the
			// caller supplies the length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// Class 0 (universal), form 32 (constructed), number 16 is a SEQUENCE, and a required
			// issuer must match it.
			if (!context.matchElemTag((short)0, (short)32, 16, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}
			issuer = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames();
			issuer.decode(buffer, true, elemLength.value);
			if (flag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[0]);
			}

			if (!context.matchElemTag((short)0, (short)0, 2, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}
			serial = new Asn1BigInteger();
			serial.decode(buffer, true, elemLength.value);
			if (flag != 0)
			{
				throw new Asn1MissingRequiredException(buffer, Labels[1]);
			}

			// Optional universal BIT STRING (tag 3); when it is absent, issuerUID stays null from
			// init.
			if (context.matchElemTag((short)0, (short)0, 3, elemLength, false))
			{
				issuerUID = new Asn1BitString();
				issuerUID.decode(buffer, true, elemLength.value);
			}

			// Leftover content that starts with any of the three component tags means the
			// components were repeated or out of order.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals((short)0, (short)32, 16) || tag.equals((short)0, (short)0, 2) || tag.equals((short)0, (short)0, 3))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int flag = DecodeFlag;
			int length = 0;

			// Each encode call returns its byte count, so length totals the content before the
			// optional outer tag.
			if (issuerUID != null)
			{
				length += issuerUID.encode(buffer, true);
			}

			if (serial != null)
			{
				length += serial.encode(buffer, true);
			}
			if (serial == null || flag != 0)
			{
				throw new Asn1MissingRequiredException(Labels[1]);
			}

			if (issuer != null)
			{
				length += issuer.encode(buffer, true);
			}
			if (issuer == null || flag != 0)
			{
				throw new Asn1MissingRequiredException(Labels[0]);
			}

			if (@explicit)
			{
				// Wraps the counted content in the outer tag and length, and adds their bytes to
				// the total.
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Labels[3]);
			if (issuer != null)
			{
				issuer.print(_out, Labels[0], _level + 1);
			}
			if (serial != null)
			{
				serial.print(_out, Labels[1], _level + 1);
			}
			if (issuerUID != null)
			{
				issuerUID.print(_out, Labels[2], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Clears every field so a reused instance keeps nothing from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			issuer = null;
			serial = null;
			issuerUID = null;
		}
	}
}
