/*
 * Holds one of four ASN.1 CHOICE alternatives (a big integer, a CRLHash, or one of two generalized
 * times) and converts it to and from BER. decode reads one tag, picks the alternative by its
 * context-specific tag number, decodes the content into a new object and stores it with setElement
 * under choice id 1 to 4. encode works the other way, starting from choiceID. The same ids drive
 * getElemName and print. The static constructor fills the name table through Unmask and passes a
 * table to Asn1Type.setKey.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder
{
	[System.Serializable]
	public class CRLRequestType : com.garlabex.asn1j.runtime.Asn1Choice
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Choice ids for the four alternatives. decode, encode, getElemName and the set_ methods
		/// use these same numbers 1 to 4 as literals.
		/// </summary>
		public const byte _CRLNO = 1;
		public const byte _CRLHASH = 2;
		public const byte _ISSUEDNOTBEFORE = 3;
		public const byte _ISSUEDNOTAFTER = 4;
		/// <summary>
		/// Element names read by getElemName and print. The static constructor fills it once.
		/// </summary>
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static readonly string[] strings;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CRLRequestType()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = new com.garlabex.asn1j.runtime.Asn1Tag();
			buffer.mark(8);
			// The returned value is the content length from the header. It is kept in num3 and
			// checked against the bytes actually consumed once the alternative is decoded.
			int num2 = buffer.decodeTagAndLength(asn1Tag);
			int num3 = num2;
			// Byte count taken before the content is decoded, so the difference afterwards gives
			// the content size.
			int byteCount = buffer.getByteCount();
			// Tag class 128 is context-specific. Tag [0] primitive selects the integer, [1] with
			// the constructed bit 32 selects the CRLHash, and [2] and [3] primitive select the two
			// times. Each content is decoded implicitly (explicit false) using the header's
			// length.
			if (asn1Tag.equals(128, 0, 0))
			{
				com.garlabex.asn1j.runtime.Asn1BigInteger asn1BigInteger = new com.garlabex.asn1j.runtime.Asn1BigInteger();
				asn1BigInteger.decode(buffer, false, num2);
				this.setElement(1, asn1BigInteger);
			}
			else if (asn1Tag.equals(128, 32, 1))
			{
				global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLHash cRLHash = new global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLHash();
				cRLHash.decode(buffer, false, num2);
				this.setElement(2, cRLHash);
			}
			else if (asn1Tag.equals(128, 0, 2))
			{
				com.garlabex.asn1j.runtime.Asn1GeneralizedTime asn1GeneralizedTime = new com.garlabex.asn1j.runtime.Asn1GeneralizedTime(true);
				asn1GeneralizedTime.decode(buffer, false, num2);
				this.setElement(3, asn1GeneralizedTime);
			}
			else if (asn1Tag.equals(128, 0, 3))
			{
				com.garlabex.asn1j.runtime.Asn1GeneralizedTime asn1GeneralizedTime = new com.garlabex.asn1j.runtime.Asn1GeneralizedTime(true);
				asn1GeneralizedTime.decode(buffer, false, num2);
				this.setElement(4, asn1GeneralizedTime);
			}
			else
			{
				// Any other tag is rejected, including the right number with the wrong primitive
				// or constructed form.
				throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, asn1Tag);
			}
			int num4 = buffer.getByteCount() - byteCount;
			// A header length of -9999 skips the check. Otherwise a mismatch throws, for example a
			// header length of 5 with only 4 bytes consumed.
			if (num3 != -9999 && num3 != num4)
			{
				throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			int num4;
			// Content is encoded before its tag and length so the header can carry the content
			// byte count. The returned total is content plus header, so 3 content bytes with a
			// 2-byte header give 5.
			switch ((int)this.choiceID)
			{
			case 1:
				com.garlabex.asn1j.runtime.Asn1BigInteger asn1BigInteger = (com.garlabex.asn1j.runtime.Asn1BigInteger)this.getElement();
				num4 = asn1BigInteger.encode(buffer, false);
				num4 += buffer.encodeTagAndLength(128, 0, 0, num4);
				num2 += num4;
				break;
			case 2:
				global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLHash cRLHash = (global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLHash)this.getElement();
				num4 = cRLHash.encode(buffer, false);
				num4 += buffer.encodeTagAndLength(128, 32, 1, num4);
				num2 += num4;
				break;
			case 3:
				com.garlabex.asn1j.runtime.Asn1GeneralizedTime notBefore = (com.garlabex.asn1j.runtime.Asn1GeneralizedTime)this.getElement();
				num4 = notBefore.encode(buffer, false);
				num4 += buffer.encodeTagAndLength(128, 0, 2, num4);
				num2 += num4;
				break;
			case 4:
				com.garlabex.asn1j.runtime.Asn1GeneralizedTime notAfter = (com.garlabex.asn1j.runtime.Asn1GeneralizedTime)this.getElement();
				num4 = notAfter.encode(buffer, false);
				num4 += buffer.encodeTagAndLength(128, 0, 3, num4);
				num2 += num4;
				break;
			// Any choiceID outside 1 to 4 throws instead of writing nothing.
			default:
				throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
			}
			return num2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			// Prints the variable name with a suffix from the name table, then the chosen element
			// one level deeper, then a closing brace at the original level. With no element, only
			// the two framing lines appear.
			_out.println(new java.lang.StringBuilder().append(_varName).append(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLRequestType.strings[5]).toString());
			if (this.element != null)
			{
				this.element.print(_out, this.getElemName(), _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		public override string getElemName()
		{
			// Maps choice ids to name-table entries in a non-sequential order. Any other id yields
			// entry 0.
			switch ((int)this.choiceID)
			{
			case 1:
				return global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLRequestType.strings[1];
			case 2:
				return global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLRequestType.strings[4];
			case 3:
				return global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLRequestType.strings[2];
			case 4:
				return global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLRequestType.strings[3];
			default:
				return global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLRequestType.strings[0];
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CRLRequestType(byte choiceId_, com.garlabex.asn1j.runtime.Asn1Type element_)
		{
			// The byte id is widened to int for setElement. It should match one of the constants
			// above so that encode and getElemName recognise the element.
			int num = (int)choiceId_;
			this.setElement(num, element_);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_crlNo(com.garlabex.asn1j.runtime.Asn1BigInteger value)
		{
			// Each setter stores its value under a fixed choice id that matches the constants
			// above and the tag encode will write.
			this.setElement(1, value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_crlHash(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLHash value)
		{
			this.setElement(2, value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_issuedNotBefore(com.garlabex.asn1j.runtime.Asn1GeneralizedTime value)
		{
			this.setElement(3, value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_issuedNotAfter(com.garlabex.asn1j.runtime.Asn1GeneralizedTime value)
		{
			this.setElement(4, value);
		}

		private static string Unmask(string value)
		{
			// XORs each character with one of five keys chosen by position modulo 5. For example,
			// index 7 gives 7 % 5 = 2 and key 1. Applying it twice returns the input, and the
			// result is interned.
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 42;
					break;
				case 1:
					key = 101;
					break;
				case 2:
					key = 1;
					break;
				case 3:
					key = 70;
					break;
				default:
					key = 96;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static CRLRequestType()
		{
			// Six entries, indexed 0 to 5 by getElemName and print.
			string[] names = new string[6];
			names[0] = Unmask("");
			names[1] = Unmask("");
			names[2] = Unmask("");
			names[3] = Unmask("C\u0016r3\u0005N+n2!L\u0011d4");
			names[4] = Unmask("");
			names[5] = Unmask("\n\u001E");
			// The runtime runs this constructor before the type is first used, so print and
			// getElemName always see the table filled. The table is assigned before setKey is
			// called.
			global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CRLRequestType.strings = names;
			com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CrlFinderTables.Table);
		}

		/// <summary>
		/// Deserialization constructor that leaves all state restoration to the base class.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected CRLRequestType(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e) : base(d, e)
		{
		}
	}
}
