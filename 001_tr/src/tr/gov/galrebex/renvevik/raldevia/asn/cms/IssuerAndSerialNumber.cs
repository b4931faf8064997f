/*
 * Holds an issuer name and a serial number as an ASN.1 SEQUENCE, and moves it to and from BER
 * bytes. decode reads issuer and then serialNumber from the buffer. encode writes them in the
 * reverse order and adds the SEQUENCE header last, so the buffer must be filled from its end
 * backwards. Both directions and print look up field labels in elementNames, which the static
 * constructor fills before any instance is used.
 */
using System;
using com.garlabex.asn1j.runtime;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
#pragma warning disable 1591

	[Serializable()]
	public class IssuerAndSerialNumber : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.Name issuer;
		public Asn1BigInteger serialNumber;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] elementNames;
		public static void EnsureInitialized()
		{
		}
		
		public IssuerAndSerialNumber(tr.gov.galrebex.renvevik.raldevia.asn.x509.Name issuer_, Asn1BigInteger serialNumber_) : base()
		{
			this.issuer = issuer_;
			this.serialNumber = serialNumber_;
		}
		
		public virtual void init()
		{
			this.issuer = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Name)null;
			this.serialNumber = (Asn1BigInteger)null;
		}
		
		public IssuerAndSerialNumber() : base()
		{
			init();
		}

		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception", 
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// An explicit call reads and checks the SEQUENCE tag to get the content length;
			// otherwise the caller's implicit length is used.
			int length = @explicit ? matchTag(buffer, Asn1Tag.Sequence) : implicitLength;
			// Clears both fields so values from an earlier decode do not carry into this one.
			init();
			Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder elementLength = new IntHolder();

			// Arguments 0, 32, 16 mean a universal, constructed SEQUENCE tag, the form a Name
			// begins with; without it the issuer is treated as missing.
			if (!decodeContext.matchElemTag(0, 32, 16, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			this.issuer = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Name();
			this.issuer.decode(buffer, true, elementLength.value);

			// Arguments 0, 0, 2 mean a universal, primitive INTEGER tag.
			if (!decodeContext.matchElemTag(0, 0, 2, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			this.serialNumber = new Asn1BigInteger();
			this.serialNumber.decode(buffer, true, elementLength.value);

			// If content remains and the next tag is another INTEGER, the sequence is out of
			// order; any other trailing tag is not rejected here.
			if (!decodeContext.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// With this sentinel length, a closing end-of-contents tag must still be read.
			if (@explicit && length == -9999)
			{
				matchTag(buffer, Asn1Tag.EndOfContents);
			}
		}
		
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			// Both fields are required, and the checks run in write order, so a missing
			// serialNumber is reported before a missing issuer.
			if (this.serialNumber == null)
			{
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			totalLength += this.serialNumber.encode(buffer, true);
			if (this.issuer == null)
			{
				throw new Asn1MissingRequiredException(elementNames[0]);
			}
			totalLength += this.issuer.encode(buffer, true);
			if (@explicit)
			{
				totalLength += buffer.encodeTagAndLength(Asn1Tag.Sequence, totalLength);
			}
			return totalLength;
		}

		/// <summary>
		/// Prints a header line, then each non-null field one level deeper, then a closing brace at
		/// the starting level.
		/// </summary>
		public override void print(java.io.PrintStream @out, string _varName, int _level)
		{
			indent(@out, _level);
			@out.println(_varName + elementNames[2]);
			if (this.issuer != null)
			{
				this.issuer.print(@out, elementNames[0], _level + 1);
			}
			if (this.serialNumber != null)
			{
				this.serialNumber.print(@out, elementNames[1], _level + 1);
			}
			indent(@out, _level);
			@out.println("}");
		}
		
		static IssuerAndSerialNumber()
		{
			elementNames = new string[]
			{
				RevealString("$-+(\u000e?"),
				RevealString(">;*4\n!\u0010-0\t(,"),
				RevealString("m%")
			};
			setKey(CmsConstants.ConstantBytes);
		}

		private static string RevealString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				// Each character is XORed with a key from a cycle of five values chosen by its
				// index; for example, index 7 gives 7 % 5 = 2, so the key is 88.
				switch (index % 5)
				{
					case 0:
						key = 77;
						break;
					case 1:
						key = 94;
						break;
					case 2:
						key = 88;
						break;
					case 3:
						key = 93;
						break;
					default:
						key = 107;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[global::IKVM.Attributes.HideFromJava]
		protected IssuerAndSerialNumber(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
#pragma warning restore
}
