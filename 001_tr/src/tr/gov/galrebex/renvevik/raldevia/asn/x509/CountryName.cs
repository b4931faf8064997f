/*
 * Holds one of two ASN.1 country code forms for BER: a three-character numeric string (choice 1)
 * or a two-character printable string (choice 2). The static constructor fills A through
 * Unscramble and builds the optional outer tag, so both must be ready before any decode, encode or
 * print runs. decode picks the alternative from the next universal tag. encode writes whichever
 * element is set. Both enforce the same fixed length before accepting or writing a value. The
 * choice number stored through setElement is what encode and getElemName switch on.
 */
#pragma warning disable 1591, 0108, 0162

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class CountryName : global::com.garlabex.asn1j.runtime.Asn1Choice
	{
		static CountryName() 
		{
			// Order matters here: decode, encode, print and getElemName read these entries by
			// index 0 to 5, so inserting or reordering an entry shifts every message and element
			// name.
			string[] __adds1 = new string[] {
				Unscramble("\"!")
				, Unscramble("zk\u0018\u001B~f9IuBm>O\u0004Fg.fOOe.B\u0002\u0008")
				, Unscramble("k)Eu\u00123l\u001Cu@n*BK\u0013]9END,=O^mg4M^I*s")
				, Unscramble("zk\u0018\u001B~f9IuBm>O")
				, Unscramble("W\u0014nogK\u0014on")
				, Unscramble("k)Eu\u00123l\u001Cu@n*BK\u0013]9END")
			};
			A = __adds1;
			// This tag is used only when the choice is wrapped explicitly: decode matches it,
			// encode adds it, and TAG exposes it.
			ChoiceTag = new global::com.garlabex.asn1j.runtime.Asn1Tag((short)(64), (short)(32), 1);
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}

		/// <summary>
		/// Each character is XORed with a key picked by its position modulo 5, so the key sequence
		/// repeats every five characters. For example, position 7 gives 7 % 5 = 2 and key 42.
		/// Running the routine twice restores the input, and the result is interned so equal
		/// strings share one instance.
		/// </summary>
		private static global::System.String Unscramble(global::System.String text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 2;
						break;
					case 1:
						key = 90;
						break;
					case 2:
						key = 42;
						break;
					case 3:
						key = 42;
						break;
					default:
						key = 33;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return global::System.String.Intern(new global::System.String(chars));
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::System.String[]  A;
		
		internal static global::com.garlabex.asn1j.runtime.Asn1Tag  ChoiceTag;
		
		/// <summary>
		/// These are the choice numbers passed to setElement. decode, encode and getElemName use
		/// the same literals 1 and 2, so the constants and those literals must stay in step.
		/// </summary>
		public const global::System.Byte _X121_DCC_CODE = 1;
		
		public const global::System.Byte _ISO_3166_ALPHA2_CODE = 2;
		
		private const global::System.Int64 serialVersionUID = 55L;
		
		// JAVA: public CountryName(byte choiceId_, com.garlabex.asn1j.runtime.Asn1Type element_)
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CountryName(global::System.Byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_)
		{
			// The byte is cast to SByte before widening, so values above 127 become negative. For
			// example, 200 becomes -56 and then matches neither choice 1 nor choice 2 in encode.
			this.setElement((global::System.Int32)((global::System.SByte)choiceId_), element_);
		}
		
		// JAVA: public CountryName()
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CountryName() : 
				base()
		{
			unchecked
			{
			}
		}
		
		// JAVA: public void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, boolean explicit, int implicitLength)
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, global::System.Boolean @explicit, global::System.Int32 implicitLength)
		{
			global::System.Int32 length;
			// With explicit set, the outer choice tag must be present and the length read with it
			// is used; otherwise the caller's implicitLength stands in.
			if (@explicit)
			{
				length = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::tr.gov.galrebex.renvevik.raldevia.asn.x509.CountryName.ChoiceTag);
			}
			else
			{
				length = implicitLength;
			}
			global::com.garlabex.asn1j.runtime.Asn1Tag newTag = new global::com.garlabex.asn1j.runtime.Asn1Tag();
			// The mark lets buffer.reset rewind to the inner tag, so the chosen string type can
			// decode its own tag and length.
			buffer.mark(8);
			global::System.Int32 llen = buffer.decodeTagAndLength(newTag);
			global::System.Int32 llen0 = llen;
			global::System.Int32 origLength = buffer.getByteCount();
			// Universal tag 18 is NumericString and 19 is PrintableString; any other tag is
			// rejected as an unknown alternative.
			if (newTag.equals((global::System.Int16)(0), (global::System.Int16)(0), 18))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1NumericString x1 = new global::com.garlabex.asn1j.runtime.Asn1NumericString();
				x1.decode(buffer, true, llen);
				// A numeric code must be exactly 3 characters long; the thrown error carries the
				// actual length.
				if (x1.getLength() != 3)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(A[1], x1.getLength());
				}
				this.setElement((global::System.Int32)(1), x1);
			}
			else if (newTag.equals((global::System.Int16)(0), (global::System.Int16)(0), 19))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1PrintableString x2 = new global::com.garlabex.asn1j.runtime.Asn1PrintableString();
				x2.decode(buffer, true, llen);
				// A printable code must be exactly 2 characters long, again reporting the actual
				// length on failure.
				if (x2.getLength() != 2)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(A[2], x2.getLength());
				}
				this.setElement((global::System.Int32)(2), x2);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, newTag);
			}
			// The bytes consumed since origLength must equal the inner length, except when that
			// length is -9999, which skips the check.
			global::System.Int32 numBytes = buffer.getByteCount() - origLength;
			if (llen0 != -9999 && llen0 != numBytes)
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
		}
		
		// JAVA: public int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, boolean explicit)
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new global::System.String[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override global::System.Int32 encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, global::System.Boolean @explicit)
		{
			global::System.Int32 totalBytes = 0;
			// The same length limits as in decode are checked before anything is written, so an
			// out-of-range value fails here instead of producing bytes that decode would reject.
			switch (this.choiceID)
			{
				case 1:
				{
					global::com.garlabex.asn1j.runtime.Asn1NumericString x1 = (global::com.garlabex.asn1j.runtime.Asn1NumericString)this.getElement();
					if (x1.getLength() != 3)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(A[1], x1.getLength());
					}
					global::System.Int32 repSize = x1.encode(buffer, true);
					totalBytes += repSize;
					break;
				}
				
				case 2:
				{
					global::com.garlabex.asn1j.runtime.Asn1PrintableString x2 = (global::com.garlabex.asn1j.runtime.Asn1PrintableString)this.getElement();
					if (x2.getLength() != 2)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(A[2], x2.getLength());
					}
					global::System.Int32 repSize = x2.encode(buffer, true);
					totalBytes += repSize;
					break;
				}
				
				default:
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
				}
				
			}
			// The outer tag and length are added only after the content, because the content's
			// byte count must be known first; the return value counts both.
			if (@explicit)
			{
				totalBytes += buffer.encodeTagAndLength(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.CountryName.ChoiceTag, totalBytes);
			}
			return totalBytes;
		}
		
		// JAVA: public void print(java.io.PrintStream out, java.lang.String varName, int level)
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream @out, global::System.String varName, global::System.Int32 level)
		{
			{
				this.indent(@out, level);
				@out.println(varName + A[0]);
				// With no element set, only the header line and the closing brace are printed.
				if (this.element != null)
				{
					this.element.print(@out, this.getElemName(), level + 1);
				}
			}
			indent(@out, level);
			@out.println("}");
		}
		
		// JAVA: public java.lang.String getElemName()
		public override global::System.String getElemName()
		{
			// Any choice number other than 1 or 2 falls through to A[4].
			switch (this.choiceID)
			{
				case 1:				
					return A[3];
				
				case 2:				
					return A[5];
				
				default:				
					return A[4];
				
			}
		}
		
		// JAVA: public void set_x121_dcc_code(com.garlabex.asn1j.runtime.Asn1NumericString value)
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  set_x121_dcc_code(global::com.garlabex.asn1j.runtime.Asn1NumericString value)
		{
			// The choice number 1 here must match _X121_DCC_CODE; the length of value is not
			// checked until encode.
			this.setElement((global::System.Int32)(1), (global::com.garlabex.asn1j.runtime.Asn1Type)value);
		}
		
		// JAVA: public void set_iso_3166_alpha2_code(com.garlabex.asn1j.runtime.Asn1PrintableString value)
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void  set_iso_3166_alpha2_code(global::com.garlabex.asn1j.runtime.Asn1PrintableString value)
		{
			// The 2-character rule is enforced only in encode and decode, not when the value is
			// set.
			this.setElement((global::System.Int32)(2), (global::com.garlabex.asn1j.runtime.Asn1Type)value);
		}
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::tr.gov.galrebex.renvevik.raldevia.asn.x509.CountryName.ChoiceTag;
			}
			
		}
		
		/// <summary>
		/// Serialization constructor; state is restored entirely through the base class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected CountryName(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
		}
	}
}
