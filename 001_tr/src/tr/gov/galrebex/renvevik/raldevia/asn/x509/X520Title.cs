/*
 * Models a CHOICE among five character-string types (UTF8, Printable, Teletex, Universal, BMP) for
 * a title value, each limited to 1..128 characters. decode reads one tag, picks the matching
 * string type and checks its length; encode validates and writes whichever alternative is set.
 * Both rely on the base class's choiceID and element state, which the constructors, setters and
 * decode fill through setElement. The static constructor builds the name table and passes a key to
 * Asn1Type.setKey once, before the first instance is used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	
	[global::System.Serializable]
	public class X520Title : global::com.garlabex.asn1j.runtime.Asn1Choice
	{
		private const long serialVersionUID = 55L;
		
		/// <summary>
		/// Choice identifiers stored in choiceID; getElemName, encode and the switch in decode all
		/// key on these five values, and any other value, including an unset choice, takes the
		/// default branches.
		/// </summary>
		public const byte _UTF8STRING = (byte) (1);
		
		public const byte _PRINTABLESTRING = (byte) (2);
		
		public const byte _TELETEXSTRING = (byte) (3);
		
		public const byte _UNIVERSALSTRING = (byte) (4);
		
		public const byte _BMPSTRING = (byte) (5);
		
		/// <summary>
		/// Interned strings decoded once by Unscramble; the indices used below pick element names,
		/// constraint messages and the print header.
		/// </summary>
		private static readonly string[] Strings;
		
		/// <summary>
		/// Runs once per type before first use, so Strings is filled before any getElemName,
		/// decode, encode or print call reads it.
		/// </summary>
		static X520Title()
		{
			Strings = new string[]{Unscramble("<W\rY\u0019,S\u0013mC9_\tF\u00080]\tb" + "Ew"), Unscramble(""), Unscramble("+N\u001B2>*H\u0014d\np]\u0018~!" + ";T\u001A~\u0005v\u0013"), Unscramble(""), Unscramble("*_\u0011o\u0019;B.~\u001F7T\u001A" + "$\n;N1o\u00039N\u0015\"D"), Unscramble(""), Unscramble(""), Unscramble("\u000Bt9O+\u0017t8N"), Unscramble("<W\rY\u0019,S\u0013"
				 + "m"), Unscramble("+N\u001B2>*H\u0014d\n"), Unscramble(""), Unscramble("~A")
			};
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}
		
		/// <summary>
		/// Maps the current choiceID to its alternative's name from Strings; print passes the
		/// result as the nested element's label.
		/// </summary>
		public override string getElemName()
		{
			switch (choiceID)
			{
				
				
				case _UTF8STRING: 
					return Strings[9];
				
				
				case _PRINTABLESTRING: 
					return Strings[5];
				
				
				case _TELETEXSTRING: 
					return Strings[10];
				
				
				case _UNIVERSALSTRING: 
					return Strings[6];
				
				
				case _BMPSTRING: 
					return Strings[8];
				
				
				default: 
					// Reached when no alternative has been set yet or choiceID holds a value other
					// than 1..5.
					return Strings[7];
				
			}
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public X520Title()
		{
		}
		
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public X520Title(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_)
		{
			// The cast to sbyte keeps the value because all five choice identifiers are below 128;
			// a caller can pair any id with any element type here, unlike the typed setters.
			setElement((sbyte) choiceId_, element_);
		}
		
		/// <summary>
		/// Each typed setter fixes both the element and its matching choice id in one call, so
		/// encode's cast for that id gets the expected type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_utf8String(global::com.garlabex.asn1j.runtime.Asn1UTF8String value)
		{
			setElement(_UTF8STRING, value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_printableString(global::com.garlabex.asn1j.runtime.Asn1PrintableString value)
		{
			setElement(_PRINTABLESTRING, value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_teletexString(global::com.garlabex.asn1j.runtime.Asn1T61String value)
		{
			setElement(_TELETEXSTRING, value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_universalString(global::com.garlabex.asn1j.runtime.Asn1UniversalString value)
		{
			setElement(_UNIVERSALSTRING, value);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void set_bmpString(global::com.garlabex.asn1j.runtime.Asn1BMPString value)
		{
			setElement(_BMPSTRING, value);
		}
		
		/// <summary>
		/// Decodes exactly one alternative chosen by the next tag; any tag other than the five
		/// universal string tags raises Asn1InvalidChoiceOptionException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void  decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			global::com.garlabex.asn1j.runtime.Asn1Tag asnTag = new global::com.garlabex.asn1j.runtime.Asn1Tag();
			// Marking before reading the tag lets each branch rewind, so the chosen string type
			// reads its own tag and length itself.
			buffer.mark(8);
			int len = buffer.decodeTagAndLength(asnTag);
			int implLen_ = len;
			int begin = buffer.getByteCount();
			// The arguments are class, form and tag number; 12, 19, 20, 28 and 30 are the
			// universal tag numbers of UTF8String, PrintableString, TeletexString, UniversalString
			// and BMPString.
			if (asnTag.equals(0, 0, 12))
			{
				// Rewinds to the mark so the element decodes with explicit true and consumes the
				// tag it owns.
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1UTF8String element_ = new global::com.garlabex.asn1j.runtime.Asn1UTF8String();
				element_.decode(buffer, true, len);
				// Enforces the 1..128 size constraint after decoding; for example an empty
				// PrintableString (length 0) or one of 129 characters throws Asn1ConsVioException
				// carrying that length.
				if (element_.getLength() < 1 || element_.getLength() > 128)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[2], element_.getLength());
				}
				setElement(_UTF8STRING, element_);
			}
			else if (asnTag.equals(0, 0, 19))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1PrintableString element_2 = new global::com.garlabex.asn1j.runtime.Asn1PrintableString();
				element_2.decode(buffer, true, len);
				if (element_2.getLength() < 1 || element_2.getLength() > 128)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[3], element_2.getLength());
				}
				setElement(_PRINTABLESTRING, element_2);
			}
			else if (asnTag.equals(0, 0, 20))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1T61String element_3 = new global::com.garlabex.asn1j.runtime.Asn1T61String();
				element_3.decode(buffer, true, len);
				if (element_3.getLength() < 1 || element_3.getLength() > 128)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[4], element_3.getLength());
				}
				setElement(_TELETEXSTRING, element_3);
			}
			else if (asnTag.equals(0, 0, 28))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1UniversalString element_4 = new global::com.garlabex.asn1j.runtime.Asn1UniversalString();
				element_4.decode(buffer, true, len);
				if (element_4.getLength() < 1 || element_4.getLength() > 128)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[1], element_4.getLength());
				}
				setElement(_UNIVERSALSTRING, element_4);
			}
			else if (asnTag.equals(0, 0, 30))
			{
				buffer.reset();
				global::com.garlabex.asn1j.runtime.Asn1BMPString element_5 = new global::com.garlabex.asn1j.runtime.Asn1BMPString();
				element_5.decode(buffer, true, len);
				if (element_5.getLength() < 1 || element_5.getLength() > 128)
				{
					throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[0], element_5.getLength());
				}
				setElement(_BMPSTRING, element_5);
			}
			else
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, asnTag);
			}
			
			// Counts the bytes consumed since the tag and length were first read and compares them
			// with the decoded length, unless that length is the -9999 sentinel, in which case the
			// check is skipped.
			int actual = (buffer.getByteCount() - begin);
			if ((implLen_ != -9999) && (implLen_ != actual))
			{
				throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int size = 0;
			switch (choiceID)
			{
				
				
				case _UTF8STRING: 
					global::com.garlabex.asn1j.runtime.Asn1UTF8String value_ = (global::com.garlabex.asn1j.runtime.Asn1UTF8String) getElement();
					// The same 1..128 check as decode runs before writing, so a value built
					// through the setters cannot be encoded out of range.
					if (value_.getLength() < 1 || value_.getLength() > 128)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[2], value_.getLength());
					}
					// Encoding with explicit true writes the alternative's universal tag, so
					// decode can later tell which option was chosen.
					int valueSize = value_.encode(buffer, true);
					size += valueSize;
					break;
					
				case _PRINTABLESTRING: 
					global::com.garlabex.asn1j.runtime.Asn1PrintableString value_2 = (global::com.garlabex.asn1j.runtime.Asn1PrintableString) getElement();
					if (value_2.getLength() < 1 || value_2.getLength() > 128)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[3], value_2.getLength());
					}
					valueSize = value_2.encode(buffer, true);
					size += valueSize;
					break;
					
				case _TELETEXSTRING: 
					global::com.garlabex.asn1j.runtime.Asn1T61String value_3 = (global::com.garlabex.asn1j.runtime.Asn1T61String) getElement();
					if (value_3.getLength() < 1 || value_3.getLength() > 128)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[4], value_3.getLength());
					}
					valueSize = value_3.encode(buffer, true);
					size += valueSize;
					break;
					
				case _UNIVERSALSTRING: 
					global::com.garlabex.asn1j.runtime.Asn1UniversalString value_4 = (global::com.garlabex.asn1j.runtime.Asn1UniversalString) getElement();
					if (value_4.getLength() < 1 || value_4.getLength() > 128)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[1], value_4.getLength());
					}
					valueSize = value_4.encode(buffer, true);
					size += valueSize;
					break;
					
				case _BMPSTRING: 
					global::com.garlabex.asn1j.runtime.Asn1BMPString value_5 = (global::com.garlabex.asn1j.runtime.Asn1BMPString) getElement();
					if (value_5.getLength() < 1 || value_5.getLength() > 128)
					{
						throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(Strings[0], value_5.getLength());
					}
					valueSize = value_5.encode(buffer, true);
					size += valueSize;
					break;
					
				
				
				default: 
					// An instance with no alternative set cannot be encoded and fails here rather
					// than writing nothing.
					throw new global::com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
				
			}
			return size;
		}
		
		/// <summary>
		/// Prints the variable name followed by Strings[11], then the chosen element one level
		/// deeper under its alternative name, then a closing brace at the original level.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + Strings[11]);
			// A choice that was never set prints only the header and closing brace.
			if (element != null)
			{
				element.print(_out, getElemName(), _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}
		
		/// <summary>
		/// XORs each character with a key that cycles through five values by position, e.g. index 7
		/// gives 7 % 5 = 2 and key 125; an empty input yields an empty string.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 94;
						break;
					case 1:
						key = 58;
						break;
					case 2:
						key = 125;
						break;
					case 3:
						key = 10;
						break;
					default:
						key = 109;
						break;
				}
				chars[index] = (char) (chars[index] ^ key);
			}
			// Interning returns the shared instance, so equal decoded names reuse one string
			// object.
			return string.Intern(new string(chars));
		}
		/// <summary>
		/// Serialization constructor that only forwards to the base, adding no state of its own.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected X520Title(System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
