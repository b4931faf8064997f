/*
 * Holds an ASN.1 CRL identifier made of an issuer name, a UTC issue time and an optional CRL
 * number, and converts it to and from BER. decode reads the three elements in that order from a
 * SEQUENCE. encode writes them back and requires the issuer and time. print dumps the fields that
 * are set as an indented tree. Labels used in exceptions and printing come from a static table
 * built once, when the type is first used.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class CrlIdentifier : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public x509.Name crlissuer;
		public Asn1UTCTime crlIssuedTime;
		public Asn1BigInteger crlNumber;
		/// <summary>
		/// Labels for error messages and printing: indexes 0, 1 and 3 name the three fields, and
		/// index 2 follows the variable name in the printed header.
		/// </summary>
		private static readonly string[] elementNames;

		static CrlIdentifier()
		{
			var names = new string[4];
			names[0] = DecodeName("Q:HX+A=AC");
			names[1] = DecodeName("Q:Hx+A=AU\u000C[%A");
			names[2] = DecodeName("\u00123");
			names[3] = DecodeName("Q:H\u007F-_*AC");
			elementNames = names;
			Asn1Type.setKey(SecondaryBlob.Data);
		}

		/// <summary>
		/// Restores each label by XOR-ing every character with a key that repeats every five
		/// positions; for example, index 7 gives 7 % 5 = 2 and so key 36. The result is interned,
		/// so equal labels share one instance.
		/// </summary>
		private static string DecodeName(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 50;
						break;
					case 1:
						key = 72;
						break;
					case 2:
						key = 36;
						break;
					case 3:
						key = 49;
						break;
					default:
						key = 88;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		public static void NoOp()
		{
		}

		public virtual void init()
		{
			crlissuer = null;
			crlIssuedTime = null;
			crlNumber = null;
		}

		public CrlIdentifier()
		{
			init();
		}

		public CrlIdentifier(x509.Name crlissuer_, Asn1UTCTime crlIssuedTime_, Asn1BigInteger crlNumber_)
		{
			crlissuer = crlissuer_;
			crlIssuedTime = crlIssuedTime_;
			crlNumber = crlNumber_;
		}

		/// <summary>
		/// Leaves crlNumber null, so encode omits it.
		/// </summary>
		public CrlIdentifier(x509.Name crlissuer_, Asn1UTCTime crlIssuedTime_)
		{
			crlissuer = crlissuer_;
			crlIssuedTime = crlIssuedTime_;
		}

		/// <summary>
		/// Builds the UTCTime from its string form.
		/// </summary>
		public CrlIdentifier(x509.Name crlissuer_, string crlIssuedTime_, Asn1BigInteger crlNumber_)
		{
			crlissuer = crlissuer_;
			crlIssuedTime = new Asn1UTCTime(crlIssuedTime_);
			crlNumber = crlNumber_;
		}

		public CrlIdentifier(x509.Name crlissuer_, string crlIssuedTime_)
		{
			crlissuer = crlissuer_;
			crlIssuedTime = new Asn1UTCTime(crlIssuedTime_);
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			var flag = @explicit;
			var flag2 = CMSVersion.ValidationFlag == 0;
			// With explicit tagging the outer SEQUENCE tag is consumed here and yields the content
			// length; otherwise the caller passes the length of content that is already unwrapped.
			int length = flag ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			// Clears earlier values, so an optional crlNumber that is absent from this input does
			// not survive from a previous decode.
			init();
			var asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			var intHolder = new IntHolder();

			// The issuer must come first, as universal constructed tag 16 (SEQUENCE); its content
			// length is returned in intHolder.
			if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			crlissuer = new x509.Name();
			crlissuer.decode(buffer, true, intHolder.value);
			if (!flag2)
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}

			// Universal tag 23 is UTCTime and is required in second place.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 23, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			crlIssuedTime = new Asn1UTCTime(true);
			crlIssuedTime.decode(buffer, true, intHolder.value);
			if (!flag2)
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}

			// Universal tag 2 is INTEGER; when it is absent, crlNumber stays null from init.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				crlNumber = new Asn1BigInteger();
				crlNumber.decode(buffer, true, intHolder.value);
			}

			// Leftover content that starts with a UTCTime or INTEGER tag means a field appeared
			// out of order or twice; any other trailing tag is not rejected here.
			if (!asn1BerDecodeContext.expired())
			{
				var tag = buffer.peekTag();
				if (tag.equals(0, 0, 23) || tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			var flag = @explicit;
			var flag2 = CMSVersion.ValidationFlag == 0;
			int num = 0;
			int num2;
			// Fields are written from last to first and the SEQUENCE header after them, so the
			// buffer builds the output from the end backwards; the return value is the total byte
			// count.
			if (crlNumber != null)
			{
				num2 = crlNumber.encode(buffer, true);
				num += num2;
			}
			if (crlIssuedTime != null)
			{
				num2 = crlIssuedTime.encode(buffer, true);
				num += num2;
			}
			// A null time or issuer throws only after any later fields have already been written
			// to the buffer.
			if (crlIssuedTime == null || !flag2)
			{
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			if (crlissuer != null)
			{
				num2 = crlissuer.encode(buffer, true);
				num += num2;
			}
			if (crlissuer == null || !flag2)
			{
				throw new Asn1MissingRequiredException(elementNames[0]);
			}
			// Explicit encoding wraps the content length num in a SEQUENCE header and adds the
			// header's size to the result.
			if (flag)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num);
			}
			return num;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + elementNames[2]);
			// Only non-null fields are printed, each one level deeper than the header.
			if (crlissuer != null)
			{
				crlissuer.print(_out, elementNames[0], _level + 1);
			}
			if (crlIssuedTime != null)
			{
				crlIssuedTime.print(_out, elementNames[1], _level + 1);
			}
			if (crlNumber != null)
			{
				crlNumber.print(_out, elementNames[3], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		[IKVM.Attributes.HideFromJava]
		protected CrlIdentifier(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
