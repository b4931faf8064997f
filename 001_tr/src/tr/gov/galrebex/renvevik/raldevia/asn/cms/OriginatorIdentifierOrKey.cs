/*
 * Decodes and encodes in BER a choice among three options, keeping the chosen option's number and
 * value through setElement. decode reads one tag, picks the option from that tag and rejects any
 * other tag. encode switches on choiceID and writes the element with the tag its option needs.
 * getElemName and print take their names from the static Texts table, which the static constructor
 * fills once.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[global::System.Serializable]
	public class OriginatorIdentifierOrKey : global::com.garlabex.asn1j.runtime.Asn1Choice
{
		/// <summary>
		/// Write-only setters; each one selects its option by passing that option's number with the
		/// value to setElement.
		/// </summary>
		virtual public IssuerAndSerialNumber issuerAndSerialNumber
		{
			set
			{
				setElement(_ISSUERANDSERIALNUMBER, value);
			}
			
		}
		virtual public global::com.garlabex.asn1j.runtime.Asn1OctetString subjectKeyIdentifier
		{
			set
			{
				setElement(_SUBJECTKEYIDENTIFIER, value);
			}
			
		}
		virtual public OriginatorPublicKey originatorKey
		{
			set
			{
				setElement(_ORIGINATORKEY, value);
			}
			
		}

		private const long serialVersionUID = 55L;
		
		public OriginatorIdentifierOrKey():base()
		{
		}
		
		/// <summary>
		/// choiceId_ is cast to sbyte for setElement; the option numbers 1 to 3 fit in that range
		/// unchanged.
		/// </summary>
		public OriginatorIdentifierOrKey(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_):base()
		{
			setElement((sbyte) choiceId_, element_);
		}
		
		/// <summary>
		/// Option numbers stored by setElement and matched against choiceID in encode and
		/// getElemName.
		/// </summary>
		public const byte _ISSUERANDSERIALNUMBER = (byte) 1;
		public const byte _SUBJECTKEYIDENTIFIER = (byte) 2;
		public const byte _ORIGINATORKEY = (byte) 3;

		override public void  decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			global::com.garlabex.asn1j.runtime.Asn1Tag tag = new global::com.garlabex.asn1j.runtime.Asn1Tag();
			// Marks the position before the tag so the SEQUENCE branch can reset to it.
			buffer.mark(8);
			int tmpLength = buffer.decodeTagAndLength(tag);
			int explicitLength = tmpLength;
			// Counted after the tag and length are read, so objLength below covers only the
			// content bytes.
			int before = buffer.getByteCount();
			
			if (tag.equals((short) 0, (short) 32, 16))
			{
				// This choice option was identified by its universal
				// sequence tag. Need to reset the
				// decode pointer back to point at the tag.
				buffer.reset();
				
				IssuerAndSerialNumber tmpElement = new IssuerAndSerialNumber();
				// Decoded with explicit set, so after the reset it reads its own SEQUENCE tag
				// again.
				tmpElement.decode(buffer, true, tmpLength);
				setElement(_ISSUERANDSERIALNUMBER, tmpElement);
			}
			else if (tag.equals((short) 128, (short) 0, 0))
			{
				// Context-specific primitive tag 0 (class 128, no constructed bit 32): this tag
				// replaces the octet string's own, so it is decoded implicitly with the length
				// already read.
				global::com.garlabex.asn1j.runtime.Asn1OctetString tmp2 = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
				tmp2.decode(buffer, false, tmpLength);
				setElement(_SUBJECTKEYIDENTIFIER, tmp2);
			}
			else if (tag.equals((short) 128, (short) 32, 1))
			{
				// Context-specific constructed tag 1 (class 128 plus constructed bit 32), also
				// decoded implicitly.
				OriginatorPublicKey tmp3 = new OriginatorPublicKey();
				tmp3.decode(buffer, false, tmpLength);
				setElement(_ORIGINATORKEY, tmp3);
				// When the read length is -9999, a matchTag check against Asn1Tag.azk follows the
				// element.
				if (tmpLength == - 9999)
					global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azk);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, tag);
			}
			
			int objLength = (buffer.getByteCount() - before);
			// A length of -9999 skips this check; otherwise, for example, a stated length of 20
			// with 18 content bytes consumed throws.
			if ((explicitLength != - 9999 && explicitLength != objLength))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
		}
		
		override public int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalCodedLength = 0;
			switch (choiceID)
			{
				
				case (byte) (_ISSUERANDSERIALNUMBER): 
				{
					IssuerAndSerialNumber tmpTypeVar = (IssuerAndSerialNumber) getElement();
					int codedLength = tmpTypeVar.encode(buffer, true);
					totalCodedLength += codedLength;
					break;
				}
				
				case (byte) (_SUBJECTKEYIDENTIFIER): 
				{
					global::com.garlabex.asn1j.runtime.Asn1OctetString tmpTypeVar2 = (global::com.garlabex.asn1j.runtime.Asn1OctetString) getElement();
					// The content is encoded first, then the tag and length that need its size,
					// and codedLength counts both; for example, 20 content bytes with a 2-byte
					// header give 22.
					int codedLength = tmpTypeVar2.encode(buffer, false);
					// Encode tagging
					codedLength += buffer.encodeTagAndLength((short) 128, (short) 0, 0, codedLength);
					totalCodedLength += codedLength;
					break;
				}
				
				case (byte) (_ORIGINATORKEY): 
				{
					OriginatorPublicKey tmpTypeVar3 = (OriginatorPublicKey) getElement();
					int codedLength = tmpTypeVar3.encode(buffer, false);
					// Encode tagging
					codedLength += buffer.encodeTagAndLength((short) 128, (short) 32, 1, codedLength);
					totalCodedLength += codedLength;
					break;
				}
				
				default: 
					// Thrown for any choiceID other than the three option numbers.
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();

			}
			return totalCodedLength;
		}
		static OriginatorIdentifierOrKey()
		{
			// Indexes 0, 1 and 3 hold the option names used by getElemName; index 4 is appended to
			// the variable name in print, and index 2 is returned for an unknown option.
			Texts = new string[]{"originatorKey", "issuerAndSerialNumber", Unscramble("&\u00104*6:\u00105+"), "subjectKeyIdentifier", Unscramble("S%")};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(CmsConstants.DefaultKey);
		}
		
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				// Each character is XORed with a value chosen by its index modulo 5; for example,
				// index 7 gives 2, so case 2 returns 112. The result is interned.
				chars[index] = (char) (chars[index] ^ ScrambleValue(index % 5));
			}
			return string.Intern(new string(chars));
		}
		
		private static int ScrambleValue(int position)
		{
			switch (position)
			{
				case 0:
					return 115;
				case 1:
					return 94;
				case 2:
					return 112;
				case 3:
					return 111;
				default:
					return 112;
			}
		}
		
		override public void  print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints an opening line, then the chosen element one level deeper, then a closing
			// brace at this level.
			_out.println(_varName + Texts[4]);
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		override public string getElemName()
		{
			switch (choiceID)
			{
				
				case (byte) (_ISSUERANDSERIALNUMBER): 
					return Texts[1];
				
				case (byte) (_SUBJECTKEYIDENTIFIER): 
					return Texts[3];
				
				case (byte) (_ORIGINATORKEY): 
					return Texts[0];
				
				default: 
					return Texts[2];
				
			}
		}
		
		private static string[] Texts;
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected OriginatorIdentifierOrKey(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e):base(d, e)
		{
		}
	}
}
