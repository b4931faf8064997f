/*
 * Holds one of two alternatives and converts it to and from BER: a CertificateList (choice 1) or
 * an OtherRevocationInfoFormat (choice 2). decode reads the next tag to pick the alternative.
 * encode writes the stored element according to choiceID, and print and getElemName report it.
 * Every shown path that stores a value goes through setElement with a numeric ID, which the other
 * methods then read back through choiceID and the element.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class RevocationInfoChoice : Asn1Choice
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// _CRL and _OTHER are the choice IDs 1 and 2 that setElement, decode, encode and
		/// getElemName use.
		/// </summary>
		public const byte _CRL = 1;

		public const byte _OTHER = 2;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] Literals;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeDefaults()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevocationInfoChoice()
		{
		}

		/// <summary>
		/// Maps choiceID to an entry of Literals: 1 gives entry 2, 2 gives entry 3, and any other
		/// value gives entry 1. print uses this name for the element's line.
		/// </summary>
		public override string getElemName()
		{
			switch (choiceID)
			{
			case 1:
				return Literals[2];
			case 2:
				return Literals[3];
			default:
				return Literals[1];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevocationInfoChoice(byte choiceId_, Asn1Type element_)
		{
			// The byte is cast through sbyte, so values above 127 become negative IDs, while 1 and
			// 2 stay unchanged.
			int num = (sbyte)choiceId_;
			this.setElement(num, element_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_crl(CertificateList value)
		{
			this.setElement(1, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void set_other(OtherRevocationInfoFormat value)
		{
			this.setElement(2, value);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = CMSVersion.ValidationFlag;
			// The explicit and implicitLength parameters are not used, because the choice always
			// reads its own tag to decide which alternative follows.
			Asn1Tag asn1Tag = new Asn1Tag();
			// Marks the position before the tag so the CertificateList branch can rewind and let
			// that type read its own SEQUENCE tag.
			buffer.mark(8);
			int num2 = buffer.decodeTagAndLength(asn1Tag);
			int num3 = num2;
			int byteCount = buffer.getByteCount();
			bool matched = false;
			// Universal, constructed tag 16 is a SEQUENCE, which selects CertificateList; after
			// reset it decodes as explicit and re-reads the tag.
			if (asn1Tag.equals(0, 32, 16))
			{
				buffer.reset();
				CertificateList certificateList = new CertificateList();
				certificateList.decode(buffer, true, num2);
				this.setElement(1, certificateList);
				matched = num == 0;
			}
			// Context-specific constructed tag [1] selects OtherRevocationInfoFormat. Its tag is
			// already consumed, so it decodes implicitly with the length num2 just read.
			if (!matched && asn1Tag.equals(128, 32, 1))
			{
				OtherRevocationInfoFormat otherRevocationInfoFormat = new OtherRevocationInfoFormat();
				otherRevocationInfoFormat.decode(buffer, false, num2);
				this.setElement(2, otherRevocationInfoFormat);
				// When the decoded length is -9999, Asn1Tag.azk is also matched after the
				// contents.
				if (num2 == -9999)
				{
					Asn1Type.matchTag(buffer, Asn1Tag.azk);
				}
				matched = num == 0;
			}
			if (!matched)
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// num4 counts the bytes consumed since the tag and length were read. A length that
			// differs from it raises Asn1InvalidLengthException, except when the length is -9999.
			int num4 = buffer.getByteCount() - byteCount;
			if (num3 != -9999 && num3 != num4)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = CMSVersion.ValidationFlag;
			int num2 = 0;
			// Choice 1 is written with its own SEQUENCE tag, since it encodes as explicit.
			if (choiceID == 1)
			{
				CertificateList certificateList = (CertificateList)getElement();
				int num3 = certificateList.encode(buffer, true);
				num2 += num3;
				if (num == 0)
				{
					return num2;
				}
			}
			if (choiceID == 2)
			{
				OtherRevocationInfoFormat otherRevocationInfoFormat = (OtherRevocationInfoFormat)getElement();
				// Choice 2 writes only its contents, then adds the [1] constructed tag with length
				// num4 afterwards, and the returned total includes both.
				int num4 = otherRevocationInfoFormat.encode(buffer, false);
				num4 += buffer.encodeTagAndLength((short)128, (short)32, 1, num4);
				num2 += num4;
				if (num == 0)
				{
					return num2;
				}
			}
			// Reached for a choiceID other than 1 or 2, such as one passed to the byte
			// constructor.
			throw new Asn1InvalidChoiceOptionException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(Literals[0]).toString());
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5, cycling through 126,
		/// 122, 6, 23 and 14, and returns the interned result.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 126;
					break;
				case 1:
					key = 122;
					break;
				case 2:
					key = 6;
					break;
				case 3:
					key = 23;
					break;
				default:
					key = 14;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Fills Literals once at type initialisation, before getElemName or print can read it, and
		/// passes CmsConstants.ConstantBytes to Asn1Type.setKey.
		/// </summary>
		static RevocationInfoChoice()
		{
			string[] array = new string[4];
			array[0] = Unscramble("^\u0001");
			array[1] = Unscramble("+4BRH74CS");
			array[2] = Unscramble("\u001D\u0008j");
			array[3] = Unscramble("\u0011\u000Enr|");
			Literals = array;
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		[HideFromJava]
		protected RevocationInfoChoice(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
