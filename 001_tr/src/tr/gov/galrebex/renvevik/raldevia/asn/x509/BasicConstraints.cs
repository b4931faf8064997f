/*
 * Holds an ASN.1 SEQUENCE of an optional boolean and an optional non-negative integer, and
 * converts it to and from BER using the asn1j runtime. Decoding resets the fields through init and
 * then reads the boolean (universal tag 1) and the integer (tag 2), in that order, each only if
 * present. Encoding writes the integer first and adds the SEQUENCE header last, so the buffer
 * builds from the end backwards.
 */
using System;
using java.lang;
using java.io;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 
{
	[Serializable]
	public class BasicConstraints : Asn1Type
	{
		
		private const long serialVersionUID = 55L;
		
		public Asn1Boolean cA;
		public Asn1Integer pathLenConstraint;
		
		private static readonly System.String[] Texts;
		
		static BasicConstraints()
		{
			Texts = new System.String[4];
			Texts[0] = Unscramble("A\u0014E\u0007\u0015!]tT*SzQ7T-Tz\u0009\u001d!Mw[AHjE\u0004PqS\u0007");
			Texts[1] = Unscramble("'w");
			Texts[2] = Unscramble("4WR\u00033!Xe\u0004\u00117BT\n\u0016*B");
			Texts[3] = Unscramble("dM");
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}
		
		/// <summary>
		/// XORs each character with a mask picked by its index mod 5; for example, index 6 gives 6
		/// % 5 = 1, so the mask is 54. Applying the same call to the output gives back the input.
		/// The result is interned.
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
						mask = 68;
						break;
					case 1:
						mask = 54;
						break;
					case 2:
						mask = 38;
						break;
					case 3:
						mask = 107;
						break;
					default:
						mask = 127;
						break;
				}
				chars[i] = (char) (chars[i] ^ mask);
			}
			return System.String.Intern(new System.String(chars));
		}
		
		public static void InitializeStatics()
		{
		}
		
		public BasicConstraints()
		{
			init();
		}
		
		/// <summary>
		/// cA defaults to false rather than null, so a decoded sequence that omits the boolean
		/// still reads as false.
		/// </summary>
		public virtual void  init()
		{
			cA = new Asn1Boolean(false);
			pathLenConstraint = null;
		}
		
		public BasicConstraints(Asn1Boolean cA_, Asn1Integer pathLenConstraint_)
		{
			cA = cA_;
			pathLenConstraint = pathLenConstraint_;
		}
		
		/// <summary>
		/// Always sets both fields, so pathLenConstraint is present even when the argument is 0. A
		/// negative value is rejected only later, in encode.
		/// </summary>
		public BasicConstraints(bool cA_, long pathLenConstraint_)
		{
			bool ifExpr = cA_;
			{
				
				cA = new Asn1Boolean((ifExpr)?true:false);
				pathLenConstraint = new Asn1Integer(pathLenConstraint_);
			}
		}
		
		public override bool equals(object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is BasicConstraints))
				return false;
			
			BasicConstraints other = (BasicConstraints) obj;
			if (cA == null)
			{
				if (other.cA != null)
					return false;
			}
			else if (!cA.equals(other.cA))
				return false;
			if (pathLenConstraint == null)
			{
				if (other.pathLenConstraint != null)
					return false;
			}
			else if (!pathLenConstraint.equals(other.pathLenConstraint))
				return false;
			return true;
		}
		
		/// <summary>
		/// Null fields are skipped, so an object with both fields null hashes to 1.
		/// </summary>
		public override int hashCode()
		{
			int _result = 1;
			
			if (cA != null)
				_result = 31 * _result + cA.hashCode();
			
			if (pathLenConstraint != null)
				_result = 31 * _result + pathLenConstraint.hashCode();
			
			return _result;
		}
		
		
		public override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			
			// In explicit mode the outer SEQUENCE tag is matched and its length is used; otherwise
			// the caller supplies the content length.
			int explicitLength = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			init();
			
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, explicitLength);
			IntHolder elemLen = new IntHolder();
			
			if (context.matchElemTag((short) 0, (short) 0, 1, elemLen, false))
			{
				cA = new Asn1Boolean();
				cA.decode(buffer, true, elemLen.value);
			}
			
			if (context.matchElemTag((short) 0, (short) 0, 2, elemLen, false))
			{
				pathLenConstraint = new Asn1Integer();
				pathLenConstraint.decode(buffer, true, elemLen.value);
				// A negative decoded value, such as -1, throws Asn1ConsVioException carrying that
				// value.
				if (pathLenConstraint.value < 0)
					throw new Asn1ConsVioException(Texts[0],pathLenConstraint.value);
			}
			
			// If content remains and the next tag is a boolean or an integer, the elements were
			// repeated or out of order (an integer followed by a boolean, for example), so
			// decoding fails. Any other trailing tag is left unread.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals((short) 0, (short) 0, 1) || tag.equals((short) 0, (short) 0, 2))
					throw new Asn1SeqOrderException();
			}
		}
		
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int encodedLength = (int) (0);
			
			if (pathLenConstraint != null)
			{
				if (pathLenConstraint.value < 0)
					throw new Asn1ConsVioException(Texts[0],pathLenConstraint.value);
				
				int pduLength = pathLenConstraint.encode(buffer, true);
				encodedLength += pduLength;
			}
			
			// A false cA is not written, so after encoding and decoding it comes back as the false
			// default set by init.
			if ((cA != null) && (!cA.equals(false)))
			{
				int pduLength = cA.encode(buffer, true);
				encodedLength += pduLength;
			}
			
			if (@explicit)
			{
				// The tag and length bytes are added to the total, so the returned count covers
				// every byte written.
				encodedLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, encodedLength);
			}
			
			return encodedLength;
		}
		
		
		
		/// <summary>
		/// Prints the name with a label, then each present field one level deeper, then a closing
		/// brace at the starting indent.
		/// </summary>
		public override void  print(PrintStream _out, System.String _varName, int _level)
		{
			
			indent(_out, _level);
			_out.println(_varName + Texts[3]);
			if (cA != null)
			{
				cA.print(_out, Texts[1], _level + 1);
			}
			
			if (pathLenConstraint != null)
			{
				pathLenConstraint.print(_out, Texts[2], _level + 1);
			}
			
			indent(_out, _level);
			_out.println("}");
		}
	}
}
