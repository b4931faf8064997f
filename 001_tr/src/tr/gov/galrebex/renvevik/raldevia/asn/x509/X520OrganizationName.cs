/*
 * Holds one of five ASN.1 string alternatives (UTF8String, PrintableString, TeletexString,
 * UniversalString or BMPString) and reads and writes it as BER through the asn1j runtime. The
 * setters and the two-argument constructor store an alternative with setElement under an id from 1
 * to 5. That choiceID then drives encode, getElemName and print. decode picks the alternative from
 * the tag it peeks at, rewinds, and lets that string type read its own tag, length and content,
 * while both directions require a length from 1 to 256.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[System.Serializable]
	public class X520OrganizationName : com.garlabex.asn1j.runtime.Asn1Choice
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// These are the choice ids kept in choiceID, but the setters, switches and decode use the
		/// literal numbers 1 to 5, so changing a value here does not renumber anything.
		/// </summary>
		public const byte _UTF8STRING = 1;
		public const byte _PRINTABLESTRING = 2;
		public const byte _TELETEXSTRING = 3;
		public const byte _UNIVERSALSTRING = 4;
		public const byte _BMPSTRING = 5;

		/// <summary>
		/// Runs once before the type is first used and hands EncodingKeys.meq to the runtime
		/// through Asn1Type.setKey.
		/// </summary>
		static X520OrganizationName()
		{
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}

	    /// <summary>
	    /// Gives the name print shows for the held element, chosen by choiceID.
	    /// </summary>
	    public override string getElemName()
	    {
		        switch (this.choiceID)
		        {
                    case 1:
                        return MyResources.L1;
                    case 2:
                        return MyResources.L2;
                    case 3:
                        return MyResources.L3;
                    case 4:
                        return MyResources.L4;
                    case 5:
                        return MyResources.L5;
                    // Any id outside 1 to 5 falls back to L6.
                    default:
		                return MyResources.L6;
		        }
		}

	    public X520OrganizationName()
		{
		}

		/// <summary>
		/// Stores element_ under choiceId_ as given, and encode later casts the element by that id,
		/// so the pair must match the constants above, for example 2 with an Asn1PrintableString.
		/// </summary>
		public X520OrganizationName(byte choiceId_, com.garlabex.asn1j.runtime.Asn1Type element_)
		{
			setElement(choiceId_, element_);
		}

		public virtual void set_utf8String(com.garlabex.asn1j.runtime.Asn1UTF8String value)
		{
			setElement(1, value);
		}

		public virtual void set_printableString(com.garlabex.asn1j.runtime.Asn1PrintableString value)
		{
			setElement(2, value);
		}

		public virtual void set_teletexString(com.garlabex.asn1j.runtime.Asn1T61String value)
		{
			setElement(3, value);
		}

		public virtual void set_universalString(com.garlabex.asn1j.runtime.Asn1UniversalString value)
		{
			setElement(4, value);
		}

		public virtual void set_bmpString(com.garlabex.asn1j.runtime.Asn1BMPString value)
		{
			setElement(5, value);
		}

		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			global::com.garlabex.asn1j.runtime.Asn1Tag t = new com.garlabex.asn1j.runtime.Asn1Tag();
			// Marks the position before the tag so the matching branch can reset and let the
			// string type decode its own tag and length, which is why each branch passes explicit
			// as true.
			buffer.mark(8);
			int lenDeterminate = buffer.decodeTagAndLength(t);
			int explicitLen = lenDeterminate;
			int bytesDecoded = buffer.getByteCount();
			// Tags are tested with class 0 and form 0 plus a number, and 12, 19, 20, 28 and 30 are
			// the ASN.1 universal tag numbers of UTF8String, PrintableString, TeletexString,
			// UniversalString and BMPString.
			if (t.equals(0, 0, 12))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1UTF8String utf8String = new com.garlabex.asn1j.runtime.Asn1UTF8String();
				utf8String.decode(buffer, true, lenDeterminate);
				// The size limit is checked only after the value is fully decoded, so a
				// 257-character value is read and then rejected with its length in the exception.
				if (utf8String.getLength() < 1L || utf8String.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L7, utf8String.getLength());
				}
				setElement(1, utf8String);
			}
			else if (t.equals(0, 0, 19))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1PrintableString printableString = new com.garlabex.asn1j.runtime.Asn1PrintableString();
				printableString.decode(buffer, true, lenDeterminate);
				if (printableString.getLength() < 1L || printableString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L8, printableString.getLength());
				}
				setElement(2, printableString);
			}
			else if (t.equals(0, 0, 20))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1T61String teletexString = new com.garlabex.asn1j.runtime.Asn1T61String();
				teletexString.decode(buffer, true, lenDeterminate);
				if (teletexString.getLength() < 1L || teletexString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L9, teletexString.getLength());
				}
				setElement(3, teletexString);
			}
			else if (t.equals(0, 0, 28))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1UniversalString universalString = new com.garlabex.asn1j.runtime.Asn1UniversalString
					();
				universalString.decode(buffer, true, lenDeterminate);
				if (universalString.getLength() < 1L || universalString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L10, universalString.getLength());
				}
				setElement(4, universalString);
			}
			else if (t.equals(0, 0, 30))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1BMPString bmpString = new com.garlabex.asn1j.runtime.Asn1BMPString();
				bmpString.decode(buffer, true, lenDeterminate);
				if (bmpString.getLength() < 1L || bmpString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L11, bmpString.getLength());
				}
				setElement(5, bmpString);
			}
			else
			{
				// A tag that matches none of the five alternatives ends decoding here with nothing
				// stored.
				throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, t);
			}
			// Compares the bytes counted since the header was first read against the header's
			// length, skipping the check when that length is -9999.
			int explicitLen2 = buffer.getByteCount() - bytesDecoded;
			if (explicitLen != -9999 && explicitLen != explicitLen2)
			{
				throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
		}

		/// <summary>
		/// The explicit flag is not used, because the chosen string is always written with its own
		/// tag and the returned count is what that string's encode reports.
		/// </summary>
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool
			 @explicit)
		{
			int bytesEncoded = 0;
			int codeLen;
			switch (this.choiceID)
			{
			case 1:
			{
				global::com.garlabex.asn1j.runtime.Asn1UTF8String utf8String = (global::com.garlabex.asn1j.runtime.Asn1UTF8String)this.element;
				// This is the same 1 to 256 limit as decode, checked before anything is written to
				// the buffer.
				if (utf8String.getLength() < 1L || utf8String.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L7, utf8String.getLength());
				}
				codeLen = utf8String.encode(buffer, true);
				bytesEncoded += codeLen;
				break;
			}

			case 2:
			{
				global::com.garlabex.asn1j.runtime.Asn1PrintableString printableString = (global::com.garlabex.asn1j.runtime.Asn1PrintableString
					)this.element;
				if (printableString.getLength() < 1L || printableString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L8, printableString.getLength());
				}
				codeLen = printableString.encode(buffer, true);
				bytesEncoded += codeLen;
				break;
			}

			case 3:
			{
				global::com.garlabex.asn1j.runtime.Asn1T61String teletexString = (global::com.garlabex.asn1j.runtime.Asn1T61String)this.element;
				if (teletexString.getLength() < 1L || teletexString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L9, teletexString.getLength());
				}
				codeLen = teletexString.encode(buffer, true);
				bytesEncoded += codeLen;
				break;
			}

			case 4:
			{
				global::com.garlabex.asn1j.runtime.Asn1UniversalString universalString = (global::com.garlabex.asn1j.runtime.Asn1UniversalString
					)this.element;
				if (universalString.getLength() < 1L || universalString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L10, universalString.getLength());
				}
				codeLen = universalString.encode(buffer, true);
				bytesEncoded += codeLen;
				break;
			}

			case 5:
			{
				global::com.garlabex.asn1j.runtime.Asn1BMPString bmpString = (global::com.garlabex.asn1j.runtime.Asn1BMPString)this.element;
				if (bmpString.getLength() < 1L || bmpString.getLength() > 256L)
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(MyResources.L11, bmpString.getLength());
				}
				codeLen = bmpString.encode(buffer, true);
				bytesEncoded += codeLen;
				break;
			}

			// Reached when choiceID holds any id other than 1 to 5.
			default:
			{
				throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
			}
			}
			return bytesEncoded;
		}

		/// <summary>
		/// Prints the variable name with L0 at _level, the held element one level deeper under its
		/// choice name, then a closing brace at _level, so with no element only the two outer lines
		/// appear.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int
			 _level)
		{
        indent(_out, _level);
        _out.println(_varName + MyResources.L0);
        if (this.element != null) {
          this.element.print(_out, getElemName(), _level + 1);
        }

        indent(_out, _level);
        _out.println("}");
		}
	}
}
