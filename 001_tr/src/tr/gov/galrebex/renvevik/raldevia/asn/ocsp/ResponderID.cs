/*
 * Holds the OCSP ResponderID CHOICE, which carries either a Name (choice 1) or an octet-string key
 * (choice 2), and moves it to and from BER. decode reads one explicitly tagged alternative and
 * stores it through setElement, and encode writes back whichever alternative choiceID selects.
 * print and getElemName take their labels from Texts, which the static constructor fills before
 * any instance is used.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[Serializable]
	public class ResponderID : com.garlabex.asn1j.runtime.Asn1Choice
	{
		private const long serialVersionUID = 55L;
		public const byte _BYNAME = 1;
		public const byte _BYKEY = 2;
		/// <summary>
		/// Filled once in the static constructor; print reads index 0 and getElemName reads indexes
		/// 1 to 3.
		/// </summary>
		private static string[] Texts;

		static ResponderID()
		{
			string[] array = new string[4];
			array[0] = Unscramble("@\u0016");
			array[1] = Unscramble("");
			array[2] = Unscramble("5#|gb)#}f");
			array[3] = Unscramble("\u0002\u0014sG]");
			Texts = array;
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		/// <summary>
		/// XORs each character with a mask picked by its position modulo 5, so positions 0 and 5
		/// share mask 96, then interns the result.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ UnscrambleMask(i % 5));
			}
			return string.Intern(new string(chars));
		}

		private static int UnscrambleMask(int position)
		{
			switch (position)
			{
				case 0:
					return 96;
				case 1:
					return 109;
				case 2:
					return 56;
				case 3:
					return 34;
				default:
					return 36;
			}
		}

		public ResponderID()
		{
		}

		/// <summary>
		/// choiceId_ is cast to sbyte; 1 selects byName and 2 selects byKey, matching the constants
		/// above.
		/// </summary>
		public ResponderID(byte choiceId_, Asn1Type element_)
		{
			setElement((sbyte)choiceId_, element_);
		}

		public virtual void set_byName(Name value)
		{
			setElement(1, value);
		}

		public virtual void set_byKey(Asn1OctetString value)
		{
			setElement(2, value);
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag tag = new Asn1Tag();
			buffer.mark(8);
			int len = buffer.decodeTagAndLength(tag);
			int elemLen = len;
			int startCount = buffer.getByteCount();

			// Class 128 and form 32 mark a context-specific constructed tag, so [1] wraps a Name
			// and [2] an octet string, each decoded explicitly inside the outer length.
			if (tag.equals((short)128, (short)32, 1))
			{
				Name name = new Name();
				name.decode(buffer, true, len);
				setElement(1, name);
			}
			else if (tag.equals((short)128, (short)32, 2))
			{
				Asn1OctetString key = new Asn1OctetString();
				key.decode(buffer, true, len);
				setElement(2, key);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, tag);
			}

			// Unless the length is -9999, the bytes the alternative consumed must equal the
			// declared length exactly.
			int consumed = buffer.getByteCount() - startCount;
			if (elemLen != -9999 && elemLen != consumed)
			{
				throw new Asn1InvalidLengthException();
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int len = 0;
			int elemLen;
			switch (choiceID)
			{
				case 1:
					Name name = (Name)getElement();
					// The content is encoded before the tag and length because the header needs
					// elemLen.
					elemLen = name.encode(buffer, true);
					elemLen += buffer.encodeTagAndLength((short)128, (short)32, 1, elemLen);
					len += elemLen;
					break;
				case 2:
					Asn1OctetString key = (Asn1OctetString)getElement();
					elemLen = key.encode(buffer, true);
					elemLen += buffer.encodeTagAndLength((short)128, (short)32, 2, elemLen);
					len += elemLen;
					break;
				default:
					throw new Asn1InvalidChoiceOptionException();
			}
			return len;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Texts[0]);
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Choice 1 maps to Texts[1], choice 2 to Texts[3], and any other value to Texts[2].
		/// </summary>
		public override string getElemName()
		{
			switch (choiceID)
			{
				case 1:
					return Texts[1];
				case 2:
					return Texts[3];
				default:
					return Texts[2];
			}
		}
	}
}
