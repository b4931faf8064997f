/*
 * Represents an ASN.1 CHOICE with four alternatives, carried under context-specific constructed
 * tags [0] to [3] and stored as choice ids 1 to 4. decode reads one tag and length, picks the
 * alternative by tag number and stores it with setElement; encode does the reverse from choiceID
 * and the stored element. The typed setters and the byte constructor fill the same
 * choiceID/element pair that encode, print and getElemName read. The static constructor prepares
 * the name table A and sets a key on Asn1Type before any member is used.
 */
using System;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.asn.crmf;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.lang;
using java.io;
namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{
	[Serializable]
	public class ProofOfPossession : Asn1Choice
	{
		private const long serialVersionUID = 55L;
		public static void Initialize()
		{
		}
		public ProofOfPossession()
		{
		}
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			Asn1Tag asn1Tag = new Asn1Tag();
			buffer.mark(8);
			int num2 = buffer.decodeTagAndLength(asn1Tag);
			int num3 = num2;
			int byteCount = buffer.getByteCount();
			// The pair 128, 32 is the context-specific class with the constructed bit set, so only
			// the tag number picks the alternative, and any other tag throws.
			if (asn1Tag.equals(128, 32, 0))
			{
				Asn1Null asn1Null = new Asn1Null();
				// raVerified is decoded explicitly because the [0] wrapper holds a full NULL with
				// its own tag. The other three alternatives are decoded implicitly, with the
				// context tag replacing their own.
				asn1Null.decode(buffer, true, num2);
				setElement(1, asn1Null);
			}
			else if (asn1Tag.equals(128, 32, 1))
			{
				POPOSigningKey pOPOSigningKey = new POPOSigningKey();
				pOPOSigningKey.decode(buffer, false, num2);
				setElement(2, pOPOSigningKey);
			}
			else if (asn1Tag.equals(128, 32, 2))
			{
				POPOPrivKey pOPOPrivKey = new POPOPrivKey();
				pOPOPrivKey.decode(buffer, false, num2);
				setElement(3, pOPOPrivKey);
			}
			else if (asn1Tag.equals(128, 32, 3))
			{
				POPOPrivKey pOPOPrivKey = new POPOPrivKey();
				pOPOPrivKey.decode(buffer, false, num2);
				setElement(4, pOPOPrivKey);
			}
			else
			{
				throw new Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			// Compares the bytes the alternative consumed with the length read from the tag, and a
			// mismatch throws. The check is skipped when that length is -9999.
			int num4 = buffer.getByteCount() - byteCount;
			if (num3 != -9999 && num3 != num4)
			{
				throw new Asn1InvalidLengthException();
			}
		}
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			int num3;
			switch (choiceID)
			{
			case 1:
			{
				Asn1Null asn1Null = (Asn1Null)getElement();
				// The content is encoded first and its length is then passed to
				// encodeTagAndLength. The returned count adds the tag and length bytes, matching
				// decode's explicit handling of raVerified.
				num3 = asn1Null.encode(buffer, true);
				num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
				num2 += num3;
				break;
			}
			case 2:
			{
				POPOSigningKey pOPOSigningKey = (POPOSigningKey)getElement();
				num3 = pOPOSigningKey.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
				num2 += num3;
				break;
			}
			case 3:
			{
				POPOPrivKey pOPOPrivKey = (POPOPrivKey)getElement();
				num3 = pOPOPrivKey.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 2, num3);
				num2 += num3;
				break;
			}
			case 4:
			{
				POPOPrivKey pOPOPrivKey2 = (POPOPrivKey)getElement();
				num3 = pOPOPrivKey2.encode(buffer, false);
				num3 += buffer.encodeTagAndLength(128, 32, 3, num3);
				num2 += num3;
				break;
			}
			default:
				// An unset or out-of-range choiceID throws rather than writing nothing.
				throw new Asn1InvalidChoiceOptionException();
			}
			return num2;
		}
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Writes the variable name with a suffix from A, then the selected element one level
			// deeper when one is set, then a closing brace at the starting level.
			_out.println(new StringBuilder().append(_varName).append(ProofOfPossession.A[5]).toString());
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		public override string getElemName()
		{
			switch (choiceID)
			{
			case 1:
				return ProofOfPossession.A[3];
			case 2:
				return ProofOfPossession.A[0];
			case 3:
				return ProofOfPossession.A[1];
			case 4:
				return ProofOfPossession.A[2];
			default:
				// Ids outside 1 to 4 get a fallback name instead of throwing.
				return ProofOfPossession.A[4];
			}
		}
		public ProofOfPossession(byte choiceId_, Asn1Type element_)
		{
			// The byte is read as signed, so 200 becomes -56, while the defined ids 1 to 4 pass
			// through unchanged.
			int choiceId_2 = (sbyte)choiceId_;
			setElement(choiceId_2, element_);
		}
		public virtual void set_raVerified()
		{
			// Uses the shared NullInstance, since NULL has no content.
			setElement(1, Asn1Null.NullInstance);
		}
		public virtual void set_signature(POPOSigningKey value)
		{
			setElement(2, value);
		}
		public virtual void set_keyEncipherment(POPOPrivKey value)
		{
			setElement(3, value);
		}
		public virtual void set_keyAgreement(POPOPrivKey value)
		{
			setElement(4, value);
		}
		public const byte _RAVERIFIED = 1;
		public const byte _SIGNATURE = 2;
		public const byte _KEYENCIPHERMENT = 3;
		public const byte _KEYAGREEMENT = 4;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] A;
		static ProofOfPossession()
		{
			string[] array = new string[]
			{
				"eX,cḂ\\ez¬Av\u07b5t\\u0al",
				"eX,cX\u0081ezY\u07b7t\ue03a\u05c70\r\0\u0012t\u0005 >\0",
				"eX,cX\u0081ezD\u07f2x\ue019\u05c6 \u0014=\r\u000b*{ \0",
				"eX,cX\u0081ezO\u07e7u\ue035\u05c6 \u001e=\f\u001b&x",
				" (d/\u007F<(e.",
				"U\u001D"
			};
			for (int i = 0; i < array.Length; i++)
			{
				// Each entry is unmasked and interned before A is assigned, so getElemName and
				// print only ever see unmasked strings.
				array[i] = string.Intern(Unmask(array[i]));
			}
			ProofOfPossession.A = array;
			Asn1Type.setKey(CrmfKeyMaterial.KeyBytes);
		}
		private static string Unmask(string text)
		{
			char[] chars = text.ToCharArray();
			for (int num = 0; num < chars.Length; num++)
			{
				int mask;
				// XORs each character with a value chosen by its index modulo 5. For example,
				// index 7 gives 7 % 5 = 2 and mask 32. Applying the same masks twice returns the
				// input.
				switch (num % 5)
				{
				case 0:
					mask = 117;
					break;
				case 1:
					mask = 102;
					break;
				case 2:
					mask = 32;
					break;
				case 3:
					mask = 106;
					break;
				default:
					mask = 57;
					break;
				}
				chars[num] = (char)(chars[num] ^ mask);
			}
			return new string(chars);
		}
		[HideFromJava]
		protected ProofOfPossession(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
