/*
 * Models an ASN.1 SET with two optional character-string members, a PrintableString and a T61
 * (teletex) string, each limited to 1 to 30 characters when present. decode reads the outer
 * length, clears both members, then reads elements in any order until the content is used up,
 * rejecting duplicates, unknown tags and out-of-range lengths. encode applies the same length
 * checks, writes teletex_string and then printable_string, and adds the outer tag last. equals,
 * hashCode and print treat a null member as absent, and the static constructor fills Labels before
 * any of them run.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	using System;
	using System.Runtime.Serialization;
	using com.garlabex.asn1j.runtime;
	using Asn1Tag = com.garlabex.asn1j.runtime.Asn1Tag;
	
	[Serializable]
	public class PDSParameter : Asn1Type
	{
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Null means absent; decode and encode both require 1 to 30 characters when present.
		/// </summary>
		public Asn1PrintableString printable_string;
		
		/// <summary>
		/// Null means absent; the same 1 to 30 character rule applies as for printable_string.
		/// </summary>
		public Asn1T61String teletex_string;
		
		/// <summary>
		/// Built once by the static constructor; indexes 3 and 4 name teletex_string and
		/// printable_string in constraint errors, 0 and 2 name them in print, and 1 follows the
		/// variable name in print's header.
		/// </summary>
		private static readonly System.String[] Labels;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ResetStatics()
		{
		}
		
		/// <summary>
		/// decode calls this first, so a reused instance keeps no member from an earlier decode.
		/// </summary>
		public virtual void  ClearFields()
		{
			printable_string = null;
			teletex_string = null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PDSParameter()
		{
			ClearFields();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PDSParameter(Asn1PrintableString printable_string_, Asn1T61String teletex_string_)
		{
			// References are stored as given; passing null leaves that member absent.
			printable_string = printable_string_;
			teletex_string = teletex_string_;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PDSParameter(System.String printable_string_, System.String teletex_string_)
		{
			// Lengths are not checked here, only later in encode.
			printable_string = new Asn1PrintableString(printable_string_);
			teletex_string = new Asn1T61String(teletex_string_);
		}
		
		/// <summary>
		/// Each member must be absent in both or equal by its own equals; null or any other type
		/// gives false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool equals(System.Object obj)
		{
			if (this == obj)
			{
				return true;
			}

			if (!(obj is PDSParameter))
			{
				return false;
			}
			PDSParameter other = (PDSParameter) obj;
			
			if (printable_string == null)
			{
				if (other.printable_string != null)
				{
					return false;
				}
			}
			else
			{
				if (!((Asn1Type) printable_string).equals(other.printable_string))
				{
					return false;
				}
			}
			
			if (teletex_string == null)
			{
				if (other.teletex_string != null)
				{
					return false;
				}
			}
			else
			{
				if (!((Asn1Type) teletex_string).equals(other.teletex_string))
				{
					return false;
				}
			}
			return true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Starts at 1 and folds each present member in with multiplier 31, so only
			// printable_string with hash h gives 31 + h.
			int _hashCode = 1;
			if (printable_string != null)
			{
				_hashCode = 31 * _hashCode + ((Asn1CharString) printable_string).hashCode();
			}
			if (teletex_string != null)
			{
				_hashCode = 31 * _hashCode + ((Asn1CharString) teletex_string).hashCode();
			}
			return _hashCode;
		}
		
		/// <summary>
		/// With explicitOreux true, matchTag consumes the outer tag and returns the content length;
		/// otherwise implicitLength is that length, and the context bounds the loop to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitOreux, int implicitLength)
		{
			int l1 = 0;
			
			{
				int nestedDecodedLengths = AlgorithmIdentifier.IsEnabled?1:0;

				l1 = (explicitOreux)?matchTag(buffer, Asn1Tag.azm):implicitLength;

				this.ClearFields();
				Asn1BerDecodeContext _context = new Asn1BerDecodeContext(buffer, l1);
				Asn1Tag _tag = new Asn1Tag();
				do
				{
					if (_context.expired())
					{
						// Prepare to exit loop
						break;
					}
					
					// The mark lets reset rewind over the element's tag and length, so the
					// member's own decode reads them again with explicit set to true.
					buffer.mark(8);
					int elemLen = buffer.decodeTagAndLength(_tag);
					
					// Universal tag 19 is PrintableString and 20 is T61String.
					if (_tag.equals((short) 0, (short) 0, 19))
					{
						// SET members may come in any order, but each at most once.
						if (_context.hasDecoded(_tag))
						{
							throw new Asn1SetDuplicateException(buffer,_tag);
						}
						// Add tag to members decoded
						_context.addTag(_tag);
						
						// Reset the stream to before decoding tag & length
						buffer.reset();
						
						// Decode PDSParameter.printable_string
						printable_string = new Asn1PrintableString();
						printable_string.decode(buffer, true, elemLen);
						// A decoded 31-character string, for example, throws Asn1ConsVioException
						// carrying 31.
						if (((Asn1CharString) printable_string).getLength() < 1)
						{
							throw new Asn1ConsVioException(PDSParameter.Labels[4], ((Asn1CharString) printable_string).getLength());
						}
						if (((Asn1CharString) printable_string).getLength() > 30)
						{
							throw new Asn1ConsVioException(PDSParameter.Labels[4], ((Asn1CharString) printable_string).getLength());
						}
					}
					else if (_tag.equals((short) 0, (short) 0, 20))
					{
						if (_context.hasDecoded(_tag))
						{
							throw new Asn1SetDuplicateException(buffer,_tag);
						}
						// Add tag to members decoded
						_context.addTag(_tag);
						
						// Reset the stream to before decoding tag & length
						buffer.reset();
						
						// Decode PDSParameter.teletex_string
						teletex_string = new Asn1T61String();
						teletex_string.decode(buffer, true, elemLen);
						if (((Asn1CharString) teletex_string).getLength() < 1)
						{
							throw new Asn1ConsVioException(PDSParameter.Labels[3], ((Asn1CharString) teletex_string).getLength());
						}
						if (((Asn1CharString) teletex_string).getLength() > 30)
						{
							throw new Asn1ConsVioException(PDSParameter.Labels[3], ((Asn1CharString) teletex_string).getLength());
						}
					}
					else
					{
						// None of the expected tags matched -- I give up.
						throw new Asn1NotInSetException(buffer, _tag);
					}
				}
				while (nestedDecodedLengths == 0);
			}
		}
		
		/// <summary>
		/// Returns the bytes written for present members, plus the outer tag and length when
		/// explicitOreux is true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitOreux)
		{
			int bytesEncoded = 0;
			
			// Absent members are skipped; a present one is checked before any of its bytes are
			// written.
			if (teletex_string != null)
			{
				if (((Asn1CharString) teletex_string).getLength() < 1)
				{
					throw new Asn1ConsVioException(PDSParameter.Labels[3], ((Asn1CharString) teletex_string).getLength());
				}
				if (((Asn1CharString) teletex_string).getLength() > 30)
				{
					throw new Asn1ConsVioException(PDSParameter.Labels[3], ((Asn1CharString) teletex_string).getLength());
				}
				int enclen_4 = teletex_string.encode(buffer, true);
				bytesEncoded += enclen_4;
			}
			if (printable_string != null)
			{
				if (((Asn1CharString) printable_string).getLength() < 1)
				{
					throw new Asn1ConsVioException(PDSParameter.Labels[4], ((Asn1CharString) printable_string).getLength());
				}
				if (((Asn1CharString) printable_string).getLength() > 30)
				{
					throw new Asn1ConsVioException(PDSParameter.Labels[4], ((Asn1CharString) printable_string).getLength());
				}
				int enclen_4 = printable_string.encode(buffer, true);
				bytesEncoded += enclen_4;
			}
			// The outer length is known only after both member lengths are summed, so the tag
			// comes last; 12 content bytes plus a 2-byte tag and length return 14.
			if (explicitOreux)
			{
				bytesEncoded += buffer.encodeTagAndLength(Asn1Tag.azm, bytesEncoded);
			}
			return bytesEncoded;
		}
		
		/// <summary>
		/// Prints a header line at _level, present members one level deeper, and a closing brace
		/// back at _level.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  print(java.io.PrintStream _out, System.String _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + PDSParameter.Labels[1]);
			if (printable_string != null)
			{
				printable_string.print(_out, PDSParameter.Labels[2], _level + 1);
			}
			if (teletex_string != null)
			{
				teletex_string.print(_out, PDSParameter.Labels[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Runs once before first use of the class: fills Labels, then sets the key shared through
		/// Asn1Type.
		/// </summary>
		static PDSParameter()
		{
			System.String[] labels = new System.String[5];
			labels[0] = DecodeLabel("");
			labels[1] = DecodeLabel("By");
			labels[2] = DecodeLabel("");
			labels[3] = DecodeLabel("");
			labels[4] = DecodeLabel("");
			Labels = labels;
			Asn1Type.setKey(EncodingKeys.meq);
		}
		
		/// <summary>
		/// XORs each character with one of five masks picked by position modulo 5, so position 7
		/// uses mask 117, then interns the result so equal labels share one instance.
		/// </summary>
		private static System.String DecodeLabel(System.String encoded)
		{
			System.Char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 98;
						break;
					case 1:
						mask = 2;
						break;
					case 2:
						mask = 117;
						break;
					case 3:
						mask = 104;
						break;
					default:
						mask = 109;
						break;
				}
				chars[index] = (System.Char) (chars[index] ^ mask);
			}
			return System.String.Intern(new System.String(chars));
		}
		
		/// <summary>
		/// Used by .NET runtime serialization; passes info and context to the base and sets no
		/// member itself.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected PDSParameter(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
