/*
 * Holds two DirectoryString values, an optional one and a required one, and converts them to and
 * from BER as context-specific elements [0] and [1]. decode reads [0] if present and then [1],
 * which must be present, checking each element's length. encode visits the fields in the reverse
 * of decode order and adds the outer tag last, once the content size is known. The static
 * constructor builds the Names strings used in error and print output, and passes a key to
 * Asn1Type.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	using System;

	using com.garlabex.asn1j.runtime;
	using java.io;
	
	[Serializable]
    public class EDIPartyName:Asn1Type
	{
		
		private const System.Int64 serialVersionUID = 55L;

		/// <summary>
		/// Filled once by the static constructor: index 0 labels partyName in errors and printing,
		/// index 1 follows the variable name in the print header, and index 2 labels nameAssigner.
		/// </summary>
		private static System.String[] Names;

		/// <summary>
		/// decode calls this before reading, so a reused object does not keep a field from an
		/// earlier decode when that field is absent.
		/// </summary>
		public virtual void  init()
		{
			nameAssigner = null;
			partyName = null;
		}
		public DirectoryString nameAssigner;
		public DirectoryString partyName;
		
		/// <summary> Constructor
		/// </summary>
		public EDIPartyName()
		{
			init();
		}
		
		/// <summary> Constructor for named element values
		/// </summary>
		public EDIPartyName(DirectoryString nameAssigner_, DirectoryString partyName_)
		{
			this.nameAssigner = nameAssigner_;
			this.partyName = partyName_;
		}
		
		/// <summary>
		/// nameAssigner is left at its default null here, without calling init.
		/// </summary>
		public EDIPartyName(DirectoryString partyName_)
		{
			this.partyName = partyName_;
		}
		
		/// <summary>
		/// Compares field by field with null on both sides counting as equal, so two instances with
		/// both fields null are equal.
		/// </summary>
		public override bool equals(System.Object obj)
		{
			if (this == obj)
				return true;
			if (!(obj is EDIPartyName))
				return false;
			
			EDIPartyName asn1EDIPartyName = (EDIPartyName) obj;
			if (nameAssigner == null)
			{
				if (asn1EDIPartyName.nameAssigner != null)
					return false;
			}
			else if (!this.nameAssigner.equals(asn1EDIPartyName.nameAssigner))
				return false;
			
			if (partyName == null)
			{
				if (asn1EDIPartyName.partyName != null)
					return false;
			}
			else if (!this.partyName.equals(asn1EDIPartyName.partyName))
				return false;
			
			return true;
		}
		
		/// <summary>
		/// Null fields are skipped. For example, field hashes 5 and 7 give 31*1+5=36, then
		/// 31*36+7=1123; with both fields null the result is 1.
		/// </summary>
		public override int hashCode()
		{
			int hash = 1;
			if (nameAssigner != null)
				hash = 31 * hash + this.nameAssigner.hashCode();
			if (partyName != null)
				hash = 31 * hash + this.partyName.hashCode();
			return hash;
		}
		
		public  override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag consumes the outer tag and yields the content length;
			// otherwise the caller's implicitLength is used.
			System.Int32 length = @explicit?matchTag(buffer, Asn1Tag.azl):implicitLength;
			
			init();
			
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			global::com.garlabex.asn1j.runtime.IntHolder tempIntHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
			
			// Class 128 with form 32 is a context-specific constructed tag, here number 0; the
			// element's length lands in tempIntHolder.
			if (context.matchElemTag((short)128, (short)32, 0, tempIntHolder, true))
			{
				System.Int32 start = buffer.getByteCount();
				
				nameAssigner = new DirectoryString();
				nameAssigner.decode(buffer, false, tempIntHolder.value);
				
				// Bytes actually consumed must equal the declared length, except when the holder
				// holds -9999.
				System.Int32 bytesDecoded = buffer.getByteCount() - start;
				if ((bytesDecoded != tempIntHolder.value) &&
					 (tempIntHolder.value != -9999))
				{
					throw new Asn1InvalidLengthException();
				}
			}
			
			if (context.matchElemTag((short)128, (short)32, 1, tempIntHolder, true))
			{
				System.Int32 start = buffer.getByteCount();
				
				partyName = new DirectoryString();
				partyName.decode(buffer, false, tempIntHolder.value);
				
				System.Int32 bytesDecoded = buffer.getByteCount() - start;
				if ((bytesDecoded != tempIntHolder.value) &&
					 (tempIntHolder.value != -9999))
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				// Reached when tag [1] is absent, because partyName is required.
				throw new Asn1MissingRequiredException(buffer, Names[0]);
			}
			
			// Leftover bytes that start with tag [0] or [1] mean a field is repeated or out of
			// order; other trailing tags are not rejected here.
			if (!context.expired())
			{
				Asn1Tag lastTag = buffer.peekTag();
				if (lastTag.equals((short)128, (short)32, 0) ||
					 lastTag.equals((short)128, (short)32, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			System.Int32 totalSize = 0;
			if (partyName != null)
			{
				// Each field's contents are encoded first, and then its tag and length, so seqsize
				// grows to include the header.
				System.Int32 seqsize = partyName.encode(buffer, false);
				seqsize += buffer.encodeTagAndLength((short)128, (short)32, 1, seqsize);
				totalSize += seqsize;
			}
			else
			{
				// A null partyName throws before any bytes are written.
				throw new Asn1MissingRequiredException(Names[0]);
			}
			
			if (nameAssigner != null)
			{
				System.Int32 seqsize = nameAssigner.encode(buffer, false);
				seqsize += buffer.encodeTagAndLength((short)128, (short)32, 0, seqsize);
				totalSize += seqsize;
			}
			
			if (@explicit)
			{
				totalSize += buffer.encodeTagAndLength(Asn1Tag.azl, totalSize);
			}

			return totalSize;
		}
		
		/// <summary>
		/// Prints a header line, each non-null field indented one level deeper, and a closing brace
		/// at the original level.
		/// </summary>
		public override void  print(PrintStream _out, System.String _varName, int _level)
		{
            indent(_out, _level);
            _out.println(_varName + Names[1]);
            if (nameAssigner != null)
            {
                nameAssigner.print(_out, Names[2], _level + 1);
            }
            if (partyName != null)
            {
                partyName.print(_out, Names[0], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
		}
		
		/// <summary>
		/// XORs each character with a mask picked by its index mod 5 from the cycle 81, 10, 59, 58,
		/// 109, then interns the result. For example, index 7 gives 7 % 5 = 2, so mask 59.
		/// </summary>
		private static System.String Unscramble(System.String text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0: 
						mask = 81;
						break;
					
					case 1: 
						mask = 10;
						break;
					
					case 2: 
						mask = 59;
						break;
					
					case 3: 
						mask = 58;
						break;
					
					default: 
						mask = 109;
						break;
				}
				chars[index] = (char) (chars[index] ^ mask);
			}
			return System.String.Intern(new System.String(chars));
		}
		
		/// <summary>
		/// Runs before the type's first use, so Names is ready for decode, encode and print.
		/// </summary>
		static EDIPartyName()
		{
			System.String[] names = new System.String[3];
			names[0] = Unscramble("!kIN\u0014\u001FkV_");
			names[1] = Unscramble("qq");
			names[2] = Unscramble("?kV_,\"yR]\u00034x");
			EDIPartyName.Names = names;
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}
	}
}
