/*
 * Holds a CMS OtherRevocationInfoFormat value, an object identifier followed by an open-typed
 * value, and converts it to and from BER. decode reads the identifier and then the open value
 * within the sequence length. encode writes both back and can wrap them in the outer tag and
 * length. print dumps the fields using labels from elementNames, which the static constructor
 * builds once through Unscramble. Both fields are public and required, and a null field makes
 * encode throw.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	using System;
	using System.Runtime.Serialization;
	
	using Asn1BerDecodeBuffer = com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer;
	using Asn1BerDecodeContext = com.garlabex.asn1j.runtime.Asn1BerDecodeContext;
	using Asn1BerEncodeBuffer = com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer;
	using Asn1MissingRequiredException = com.garlabex.asn1j.runtime.Asn1MissingRequiredException;
	using Asn1ObjectIdentifier = com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;
	using Asn1OpenType = com.garlabex.asn1j.runtime.Asn1OpenType;
	using Asn1SeqOrderException = com.garlabex.asn1j.runtime.Asn1SeqOrderException;
	using Asn1Tag = com.garlabex.asn1j.runtime.Asn1Tag;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	using IntHolder = com.garlabex.asn1j.runtime.IntHolder;
	
	[Serializable]
	public class OtherRevocationInfoFormat : Asn1Type
	{
		private const long serialVersionUID = 55L;
		public Asn1ObjectIdentifier otherRevInfoFormat;
		public Asn1OpenType otherRevInfo;
		private static string[] elementNames;

		/// <summary>
		/// Wraps the int arc array in a new identifier, while the open value is stored as given.
		/// </summary>
		public OtherRevocationInfoFormat(int[] otherRevInfoFormat_, Asn1OpenType otherRevInfo_)
		{
			otherRevInfoFormat = new Asn1ObjectIdentifier(otherRevInfoFormat_);
			otherRevInfo = otherRevInfo_;
		}
		
		public virtual void Reset()
		{
			otherRevInfoFormat = null;
			otherRevInfo = null;
		}
		
		public OtherRevocationInfoFormat()
		{
			Reset();
		}
		
		public OtherRevocationInfoFormat(Asn1ObjectIdentifier otherRevInfoFormat_, Asn1OpenType otherRevInfo_)
		{
			otherRevInfoFormat = otherRevInfoFormat_;
			otherRevInfo = otherRevInfo_;
		}
		
		protected OtherRevocationInfoFormat(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer tag is matched and its length is read; otherwise the caller
			// supplies the length.
			int elemLength = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clears earlier values before anything is read.
			Reset();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, elemLength);
			IntHolder intHolder = new IntHolder();
			
			// Universal class, primitive, tag number 6 is OBJECT IDENTIFIER; the matched content
			// length lands in intHolder for the decode below.
			if (!asn1BerDecodeContext.matchElemTag((short)0, (short)0, 6, intHolder, false))
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			otherRevInfoFormat = new Asn1ObjectIdentifier();
			otherRevInfoFormat.decode(buffer, true, intHolder.value);
			
			// If the content is used up after the identifier, the required open value is absent.
			if (asn1BerDecodeContext.expired())
				throw new Asn1MissingRequiredException(buffer);
			otherRevInfo = new Asn1OpenType();
			// The open value takes whatever element comes next, with no tag check.
			otherRevInfo.decode(buffer, true, 0);
			
			// A further identifier after the open value is rejected as out of sequence order
			// rather than ignored.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals((short)0, (short)0, 6))
					throw new Asn1SeqOrderException();
			}
			// When the length read was -9999, the azk tag is also matched after the content.
			if (@explicit && elemLength == -9999)
				matchTag(buffer, Asn1Tag.azk);
		}
		
		/// <summary>
		/// Writes the open value first and then the identifier, summing their lengths; the outer
		/// tag and length come last and cover that sum, so 5 content bytes with a 2-byte header
		/// return 7.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			int length;
			if (otherRevInfo != null)
			{
				length = otherRevInfo.encode(buffer, true);
				totalLength += length;
			}
			else
				throw new Asn1MissingRequiredException(elementNames[1]);
			
			if (otherRevInfoFormat != null)
			{
				length = otherRevInfoFormat.encode(buffer, true);
				totalLength += length;
			}
			else
				throw new Asn1MissingRequiredException(elementNames[0]);
			
			if (@explicit)
				totalLength += buffer.encodeTagAndLength(Asn1Tag.azl, totalLength);
			return totalLength;
		}
		
		/// <summary>
		/// Prints the label line, then each non-null field one level deeper, then a closing brace
		/// at the original indent.
		/// </summary>
		public override void  print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + elementNames[2]);
			if (otherRevInfoFormat != null)
				otherRevInfoFormat.print(_out, elementNames[0], _level + 1);
			if (otherRevInfo != null)
				otherRevInfo.print(_out, elementNames[1], _level + 1);
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// XORs each character with a key chosen by its position modulo 5, then interns the result
		/// so equal labels share one instance.
		/// </summary>
		private static string Unscramble(string s)
		{
			char[] array = s.ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 97;
						break;
					case 1:
						key = 41;
						break;
					case 2:
						key = 122;
						break;
					case 3:
						key = 84;
						break;
					default:
						key = 32;
						break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			return string.Intern(new string(array));
		}
		
		static OtherRevocationInfoFormat()
		{
			// Index 0 labels the identifier, 1 the open value and 2 the opening print line,
			// matching their uses in decode, encode and print.
			string[] array = new string[3];
			array[0] = Unscramble("\0✟");
			array[1] = Unscramble("\0✏");
			array[2] = Unscramble("AR");
			elementNames = array;
			// Also passes CmsConstants.ConstantBytes to Asn1Type.setKey when the class is first
			// initialized.
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}
	}
}
