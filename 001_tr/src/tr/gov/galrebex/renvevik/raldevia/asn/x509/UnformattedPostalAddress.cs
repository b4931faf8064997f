/*
 * Models an ASN.1 SET with two optional members, a printable-address structure and a T61 string,
 * and converts it to and from BER. On decode, members may arrive in any order, each at most once,
 * and the T61 string's length must be from 1 to 180. On encode, the same length check runs first,
 * then the contents are written, then the outer tag. Null marks an absent member throughout, in
 * equals, hashCode, print and both codecs. The static constructor fills the Labels table that
 * error messages and print read, and registers an encoding key.
 */
using System;
using java.lang;
using java.io;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class UnformattedPostalAddress : Asn1Type
	{
	
		private const long serialVersionUID = (long)55L;
		/// <summary>
		/// Null when absent; decode sets it only if its tag is seen.
		/// </summary>
		public UnformattedPostalAddress_printable_address printable_address;
		public Asn1T61String teletex_string;
		private static System.String[] Labels;
	
		/// <summary>
		/// Decode calls this first, so a member missing from the input stays null rather than
		/// keeping an earlier value.
		/// </summary>
		public virtual void  ResetFields()
		{
			printable_address = null;
			teletex_string = null;
		}
	
		public UnformattedPostalAddress():base()
		{
			ResetFields();
		}
	
		public UnformattedPostalAddress(UnformattedPostalAddress_printable_address printable_address_, Asn1T61String teletex_string_):base()
		{
			printable_address = printable_address_;
			teletex_string = teletex_string_;
		}
	
		/// <summary>
		/// Wraps the plain string in a new Asn1T61String, so a null string still yields a non-null
		/// member.
		/// </summary>
		public UnformattedPostalAddress(UnformattedPostalAddress_printable_address printable_address_, System.String teletex_string_):base()
		{
			printable_address = printable_address_;
			teletex_string = new Asn1T61String(teletex_string_);
		}
	
		/// <summary>
		/// Matches only when each member is null on both sides or equal by its own equals.
		/// </summary>
		public  override bool equals(System.Object obj)
		{
			if (this == obj)
			{
				return true;
			}
			else if (!(obj is UnformattedPostalAddress))
			{
				return false;
			}
		    {
		        UnformattedPostalAddress val = (UnformattedPostalAddress) obj;
		        {
		            if (printable_address == null)
		            {
		                if (val.printable_address != null)
		                {
		                    return false;
		                }
		            }
		            else if (!((Asn1Type) printable_address).equals(val.printable_address))
		            {
		                return false;
		            }
		        }
		        {
		            if (teletex_string == null)
		            {
		                if (val.teletex_string != null)
		                {
		                    return false;
		                }
		            }
		            else if (!((Asn1Type) teletex_string).equals(val.teletex_string))
		            {
		                return false;
		            }
		        }
		    }
		    return true;
		}
	
		/// <summary>
		/// Folds each non-null member with the factor 31, starting from 1: both null gives 1, and
		/// only printable_address with hash p gives 31 + p.
		/// </summary>
		public  override int hashCode()
		{
			int _hash = 1;
			if (printable_address != null)
			{
				_hash = (int) (31 * _hash + printable_address.hashCode());
			}
			if (teletex_string != null)
			{
				_hash = (int) (31 * _hash + ((Asn1CharString) teletex_string).hashCode());
			}
			return _hash;
		}
	
		public  override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool explicitCheck = (@explicit == true);
			bool implicitCheck = (AlgorithmIdentifier.ValidationEnabled == true);
			// With an explicit tag, matchTag consumes the outer tag and yields the content length;
			// otherwise the caller supplies that length.
			int elemLen = explicitCheck?(int) matchTag(buffer, Asn1Tag.azm):implicitLength;
			ResetFields();
		    {
		        // The context bounds the loop to elemLen bytes and records each member tag already
		        // decoded.
		        Asn1BerDecodeContext _context = new Asn1BerDecodeContext(buffer, elemLen);
		        Asn1Tag _tag = new Asn1Tag();
		        do
		        {
		            if (_context.expired())
		            {
		                break;
		            }
		            // Marks the position so that, after peeking the tag, reset lets the member
		            // decode its own tag with explicit set to true.
		            buffer.mark(8);
		            int len = buffer.decodeTagAndLength(_tag);
		            // Universal constructed tag 16, the BER SEQUENCE tag, selects
		            // printable_address.
		            if (_tag.equals((short) 0, (short) 32, 16))
		            {
		                if (_context.hasDecoded(_tag))
		                {
		                    throw new Asn1SetDuplicateException(buffer, _tag);
		                }
		                _context.addTag(_tag);
		                buffer.reset();
		                printable_address = new UnformattedPostalAddress_printable_address();
		                printable_address.@decode(buffer, true, len);
		                if (implicitCheck)
		                {
		                    throw new Asn1SetDuplicateException(buffer, _tag);
		                }
		                continue;
		            }
		            // Universal primitive tag 20, the BER T61String tag, selects teletex_string.
		            if (_tag.equals((short) 0, (short) 0, 20))
		            {
		                if (_context.hasDecoded(_tag))
		                {
		                    throw new Asn1SetDuplicateException(buffer, _tag);
		                }
		                _context.addTag(_tag);
		                buffer.reset();
		                teletex_string = new Asn1T61String();
		                teletex_string.@decode(buffer, true, len);
		                // Lengths 0 and 181 both fail here; 1 through 180 pass.
		                if (teletex_string.getLength() < (long) 1)
		                {
		                    throw new Asn1ConsVioException(Labels[0], teletex_string.getLength());
		                }
		                if (teletex_string.getLength() > (long) 180)
		                {
		                    throw new Asn1ConsVioException(Labels[0], teletex_string.getLength());
		                }
		                continue;
		            }
		            // Any other tag is rejected, since the set holds only these two members.
		            throw new Asn1NotInSetException(buffer, _tag);
		        }
		        while (implicitCheck == false);
		    }
		}
	
		public  override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool explicitCheck = (@explicit == true);
		    int totalLen = (int) 0;
			// The same 1 to 180 bound as in decode is checked before any bytes are written.
			if (teletex_string != null)
			{
				if (teletex_string.getLength() < (long) 1)
				{
					throw new Asn1ConsVioException(Labels[0], teletex_string.getLength());
				}
				if (teletex_string.getLength() > (long) 180)
				{
					throw new Asn1ConsVioException(Labels[0], teletex_string.getLength());
				}
				// Each member writes its own tag; its returned byte count is added to totalLen.
				int itemLen = (int) teletex_string.encode(buffer, true);
				totalLen += itemLen;
			}
			if (printable_address != null)
			{
			    int itemLen = (int) printable_address.encode(buffer, true);
				totalLen += itemLen;
			}
			if (explicitCheck)
			{
			    // The outer tag and length come after the contents, because the length value is
			    // the finished totalLen.
			    int itemLen = (int) buffer.encodeTagAndLength(Asn1Tag.azm, totalLen);
				totalLen += itemLen;
			}
			return totalLen;
		}
	
		/// <summary>
		/// Writes a header of the name plus Labels[1], then each present member one level deeper,
		/// then a closing brace at the original level.
		/// </summary>
		public override void  print(PrintStream _out, System.String _varName, int _level)
		{
		    {
		        indent(_out, _level);
		        _out.println(_varName + Labels[1]);
		        if (printable_address != null)
		        {
		            printable_address.print(_out, Labels[3], _level + 1);
		        }
		        if (teletex_string != null)
		        {
		            teletex_string.print(_out, Labels[2], _level + 1);
		        }
		        indent(_out, _level);
		        _out.println("}");
		    }
		}

		/// <summary>
		/// XORs each character with one of five masks, chosen by its index modulo 5, and returns
		/// the interned result.
		/// </summary>
		private static System.String Unscramble(System.String text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 107;
						break;
					case 1:
						mask = 93;
						break;
					case 2:
						mask = 34;
						break;
					case 3:
						mask = 71;
						break;
					default:
						mask = 39;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return System.String.Intern(new System.String(chars));
		}
		
		/// <summary>
		/// Labels must be filled here before any decode, encode or print reads it by index.
		/// </summary>
		static UnformattedPostalAddress()
		{
			System.String[] array = new System.String[4];
			array[0] = Unscramble("\u001F8N\"S\u000E%}4S\u00194L \t\f8V\u000bB\u0005:V/\u000fB");
			array[1] = Unscramble("K&");
			array[2] = Unscramble("\u001F8N\"S\u000E%}4S\u00194L ");
			array[3] = Unscramble("\u001B/K)S\n?N\"x\n9F5B\u0018.");
			Labels = array;
			Asn1Type.setKey(EncodingKeys.meq);
		}

	    /// <summary>
	    /// Deserialization constructor; it passes info and context to the base and leaves both
	    /// members unset.
	    /// </summary>
	    protected UnformattedPostalAddress(System.Runtime.Serialization.SerializationInfo 
	        info, System.Runtime.Serialization.StreamingContext context) 
	        : base(info, context)
	    {
	    }
	}
}
