namespace com.garlabex.asn1j.runtime
{
	public class Asn1JsonDecodeBuffer : Asn1MessageBufferBase
	{
		private java.io.Reader reader;

		private bool hasPeeked;

		private int peekedChar;

		private java.lang.StringBuffer captureBuffer;

		private static Asn1Utility utility;

		public static void InitializeStatics()
		{
		}

		static Asn1JsonDecodeBuffer()
		{
			utility = Asn1Utility.GetInstance();
		}

		/// <summary>
		/// Instantiate a JSON decode buffer using an
		/// existing java.io.Reader.
		/// </summary>
		/// 
		/// <param name="r">A previously instantiated java.io.Reader.
		/// </param>
		public Asn1JsonDecodeBuffer(java.io.Reader r)
		{
			hasPeeked = false;
			captureBuffer = null;
			reader = r;
		}

		/// <summary>
		/// Instantiate a JSON decode buffer using an input stream.
		/// The character encoding (UTF-32BE, UTF-32LE, UTF-16BE,
		/// UTF-16LE or UTF-8) is detected from the first four bytes.
		/// </summary>
		/// 
		/// <param name="inputStream">The stream from which JSON text is read.
		/// </param>
		public Asn1JsonDecodeBuffer(java.io.InputStream inputStream)
		{
			hasPeeked = false;
			captureBuffer = null;
			try
			{
				// mark and reset need mark support, so a plain stream is wrapped in a
				// BufferedInputStream before the bytes are examined.
				if (!inputStream.markSupported())
				{
					inputStream = new java.io.BufferedInputStream(inputStream);
				}
				inputStream.mark(4);
				byte[] b = new byte[4];
				// Only the first four bytes are examined; mark(4) plus reset() returns them to the
				// stream so the chosen reader still sees the whole text.
				int i = inputStream.read(b, 0, 4);
				inputStream.reset();
				// JSON text starts with an ASCII character, so the zero bytes around it show the
				// encoding: three leading zeros mean UTF-32BE, three trailing zeros UTF-32LE.
				if (i == 4 && b[0] == 0 && b[1] == 0 && b[2] == 0 && b[3] != 0)
				{
					reader = new java.io.InputStreamReader(inputStream, "UTF-32BE");
				}
				else if (i == 4 && b[0] != 0 && b[1] == 0 && b[2] == 0 && b[3] == 0)
				{
					reader = new java.io.InputStreamReader(inputStream, "UTF-32LE");
				}
				else if (i == 4 && b[0] == 0 && b[2] == 0 && b[3] != 0)
				{
					reader = new java.io.InputStreamReader(inputStream, "UTF-16BE");
				}
				else if (i == 4 && b[0] != 0 && b[1] == 0 && b[3] == 0)
				{
					reader = new java.io.InputStreamReader(inputStream, "UTF-16LE");
				}
				else
				{
					reader = new java.io.InputStreamReader(inputStream, "UTF-8");
				}
			}
			catch (java.io.UnsupportedEncodingException val)
			{
				string message = val.toString();
				throw new java.lang.RuntimeException(message);
			}
			catch (java.io.IOException val3)
			{
				string message2 = val3.toString();
				throw new java.lang.RuntimeException(message2);
			}
		}

		/// <summary>
		/// Reads an integer number from the input stream.
		/// </summary>
		/// 
		/// <returns>The integer value of the number read
		/// @exception java.io.IOException</returns>
		public virtual int readInt()
		{
			return java.lang.Integer.parseInt(readNumber());
		}

		/// <summary>
		/// Read the next characters as JSON string.
		///
		/// "February"
		/// "String with escapes \t \" \\"
		/// </summary>
		/// 
		/// <returns>The JSON value, without the enclosing quotes
		/// @exception java.io.IOException</returns>
		public virtual string readString()
		{
			skipWhitespace();
			readCharacter('"');
			utility.lcheck(0);
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			while (true)
			{
				int num2 = ReadChar();
				if (num2 < 0)
				{
					string message = "string not terminated";
					throw new Asn1Exception(message);
				}
				if (num2 == '\\')
				{
					num2 = ReadChar();
					switch (num2)
					{
					case '"':
					case '/':
					case '\\':
						stringBuffer.append((char)num2);
						break;
					case 'b':
						stringBuffer.append('\b');
						break;
					case 'f':
						stringBuffer.append('\f');
						break;
					case 'n':
						stringBuffer.append('\n');
						break;
					case 'r':
						stringBuffer.append('\r');
						break;
					case 't':
						stringBuffer.append('\t');
						break;
					case 'u':
						num2 = 0;
						for (int num3 = 3; num3 >= 0; num3--)
						{
							// End of input returns -1 here and is reported as an invalid unicode
							// escape rather than an unterminated string.
							int num4 = ReadChar();
							if (num4 >= '0' && num4 <= '9')
							{
								num4 -= '0';
							}
							else if (num4 >= 'a' && num4 <= 'f')
							{
								num4 = 10 + num4 - 'a';
							}
							else if (num4 >= 'A' && num4 <= 'F')
							{
								num4 = 10 + num4 - 'A';
							}
							else
							{
								string message2 = new java.lang.StringBuffer().append("invalid unicode escape: ").append((char)num4).toString();
								throw new Asn1Exception(message2);
							}
							num2 += num4 << (num3 * 4);
						}
						// One escape yields one UTF-16 unit; a surrogate pair arrives as two
						// escapes and is appended as two chars.
						stringBuffer.append((char)num2);
						break;
					default:
						string message5 = "invalid escape sequence";
						throw new Asn1Exception(message5);
					}
				}
				else
				{
					if (num2 == '"')
					{
						break;
					}
					stringBuffer.append((char)num2);
				}
			}
			return stringBuffer.toString();
		}

		/// <summary>
		/// Read the next character after skipping over any white space.
		/// 
		/// Like <code>{@link #read}</code> it returns the character value
		/// read in, but unlike <code>{@link #read}</code> it does not
		/// remove the character from the input stream.
		/// </summary>
		/// 
		/// <returns>The character value of the next character or -1 in case
		/// of end of file.
		/// @exception java.io.IOException</returns>
		public virtual int seekCharacter()
		{
			skipWhitespace();
			return PeekChar();
		}

		/// <summary>
		/// Read in and build a string containing the textual
		/// representation of a number.  It knows about exponents and
		/// decimal points.
		/// </summary>
		/// 
		/// <returns>A <code>String</code>
		/// containing the textual representation of the next number
		/// found in the input stream.
		/// @exception java.io.IOException</returns>
		public virtual string readNumber()
		{
			skipWhitespace();
			// While captureBuffer is set, ReadChar copies every consumed character into it; it is
			// reset to null afterwards so later reads are not captured.
			captureBuffer = new java.lang.StringBuffer();
			ScanNumber();
			string result = captureBuffer.toString();
			captureBuffer = null;
			return result;
		}

		public virtual bool readBoolean()
		{
			skipWhitespace();
			int num = ReadChar();
			if (num == 't')
			{
				bool result = ReadChar() == 'r' && ReadChar() == 'u' && ReadChar() == 'e';
				if (result)
				{
					return true;
				}
				string message = "invalid boolean value";
				throw new Asn1Exception(message);
			}
			if (num == 'f')
			{
				bool result2 = ReadChar() == 'a' && ReadChar() == 'l' && ReadChar() == 's' && ReadChar() == 'e';
				if (result2)
				{
					return false;
				}
				string message2 = "invalid boolean value";
				throw new Asn1Exception(message2);
			}
			string message3 = "invalid boolean value";
			throw new Asn1Exception(message3);
		}

		/// <summary>
		/// Reads the next JSON value in the input stream.
		///
		/// [1,2,3]
		/// {"a":1}
		/// "string" - including outer quotes
		/// -1.3e10
		/// true
		/// false
		/// null
		/// </summary>
		/// 
		/// <returns>The JSON value, without leading white space
		/// @exception java.io.IOException</returns>
		public virtual string readJsonValue()
		{
			// Whitespace is skipped before capture starts, so the result has no leading white
			// space; whitespace inside arrays and objects is kept.
			skipWhitespace();
			captureBuffer = new java.lang.StringBuffer();
			ScanValue();
			string result = captureBuffer.toString();
			captureBuffer = null;
			return result;
		}

		/// <summary>
		/// Read the next character, skipping white space, and make sure
		/// that it is the specified character.
		/// </summary>
		/// 
		/// <param name="ch">The expected character</param>
		/// @exception java.io.IOException
		public virtual void readCharacter(char ch)
		{
			int num = ch;
			int num2;
			// Whitespace is skipped here with ReadChar, so a character already peeked is consumed
			// first.
			do
			{
				num2 = ReadChar();
			}
			while (num2 == ' ' || num2 == '\t' || num2 == '\r' || num2 == '\n');
			if (num2 == num)
			{
				return;
			}
			if (num2 < 0)
			{
				string message2 = "unexpected end of input";
				throw new Asn1Exception(message2);
			}
			string message = new java.lang.StringBuffer().append("expecting '").append((char)num).append("' but found '").append((char)num2).append("'")
				.toString();
			throw new Asn1Exception(message);
		}

		/// <summary>
		/// Read a JSON string from the input and make sure that it has the specified value.
		///
		/// "null"
		/// </summary>
		/// 
		/// <param name="str">The expected value of the JSON string</param>
		/// @exception java.io.IOException
		public virtual void readString(string str)
		{
			string text = readString();
			if (!text.Equals(str))
			{
				string message = new java.lang.StringBuffer().append("readString expected '").append(str).append("' but found '")
					.append(text)
					.append("'")
					.toString();
				throw new Asn1Exception(message);
			}
		}

		public virtual void readNull()
		{
			skipWhitespace();
			bool valid = ReadChar() == 'n' && ReadChar() == 'u' && ReadChar() == 'l' && ReadChar() == 'l';
			if (valid)
			{
				return;
			}
			string message = "invalid JSON value";
			throw new Asn1Exception(message);
		}

		/// <summary>
		/// Holds one character of lookahead, including -1 at end of input, until ReadChar consumes
		/// it.
		/// </summary>
		private int PeekChar()
		{
			if (hasPeeked)
			{
				return peekedChar;
			}
			peekedChar = reader.read();
			hasPeeked = true;
			return peekedChar;
		}

		/// <summary>
		/// The only method that consumes input, so all capture goes through here.
		/// </summary>
		private int ReadChar()
		{
			int num;
			if (hasPeeked)
			{
				hasPeeked = false;
				num = peekedChar;
			}
			else
			{
				num = reader.read();
			}
			// End of input (-1) is never appended to the capture.
			if (num >= 0 && captureBuffer != null)
			{
				captureBuffer.append((char)num);
			}
			return num;
		}

		/// <summary>
		/// Read the next characters through white space.
		///
		/// "   "
		/// "    123"
		/// "   true"
		/// </summary>
		/// <exception cref="T:java.io.IOException"></exception>
		public virtual void skipWhitespace()
		{
			while (true)
			{
				int num = PeekChar();
				if (num != ' ' && num != '\t' && num != '\n' && num != '\r')
				{
					break;
				}
				ReadChar();
			}
		}

		/// <summary>
		/// Skip white space and check the next character without
		/// removing it from the input stream.
		/// </summary>
		/// 
		/// <param name="ch">a value indicating the character to compare with.
		/// </param>
		/// <returns>True if there is a next character and it is not <code>ch</code>
		/// @exception java.io.IOException</returns>
		public virtual bool nextCharacterIsNot(char ch)
		{
			int num = ch;
			int num2 = seekCharacter();
			return num2 >= 0 && num2 != num;
		}

		/// <summary>
		/// Skip white space and check the next character without
		/// removing it from the input stream.
		/// </summary>
		/// 
		/// <param name="ch">a value indicating the character to compare with.
		/// </param>
		/// <returns>True if there is a next character and it is <code>ch</code>
		/// @exception java.io.IOException</returns>
		public virtual bool nextCharacterIs(char ch)
		{
			int num = ch;
			int num2 = seekCharacter();
			return num2 >= 0 && num2 == num;
		}

		/// <summary>
		/// Read a JSON value.
		///
		/// true
		/// false
		/// null
		/// 1.0e-10
		/// "string"
		///
		/// {...}
		/// [...]
		/// </summary>
		/// <exception cref="T:java.io.IOException"></exception>
		private void ScanValue()
		{
			int num2 = seekCharacter();
			if (num2 < 0)
			{
				string message = "unexpected end of input";
				throw new Asn1Exception(message);
			}
			if (num2 == '{')
			{
				ScanObject();
				return;
			}
			if (num2 == '[')
			{
				ScanArray();
				return;
			}
			if (num2 == '"')
			{
				ScanString();
				return;
			}
			if (num2 == 'n')
			{
				readNull();
				return;
			}
			if (num2 == 't' || num2 == 'f')
			{
				readBoolean();
				return;
			}
			if (num2 == '-' || (num2 >= '0' && num2 <= '9'))
			{
				ScanNumber();
				return;
			}
			// The character is appended as an int, so the message shows its numeric code, not the
			// character.
			string message2 = new java.lang.StringBuffer().append("JSON value does not begin with '").append(num2).append("'")
				.toString();
			throw new Asn1Exception(message2);
		}

		/// <summary>
		/// Read a JSON number.
		///
		/// -?(0|[1-9][0-9]*)(\.[0-9]+)?([eE][+-]?[0-9]+)?
		///
		/// -0.0e10
		/// 123
		/// 10.01
		/// 100e+2
		/// </summary>
		/// <exception cref="T:java.io.IOException"></exception>
		private void ScanNumber()
		{
			// Leading zeros are not accepted: after '0' no further digits are consumed, so "012"
			// stops after "0".
			int num2 = ReadChar();
			if (num2 == '-')
			{
				num2 = ReadChar();
			}
			if (num2 == '0')
			{
				// Only peeked, so the character that ends the number stays in the input for the
				// caller.
				num2 = PeekChar();
			}
			else if (num2 >= '1' && num2 <= '9')
			{
				num2 = PeekChar();
				while (num2 >= '0' && num2 <= '9')
				{
					ReadChar();
					num2 = PeekChar();
				}
			}
			else
			{
				string message = new java.lang.StringBuffer().append("invalid integer part: ").append((char)num2).toString();
				throw new Asn1Exception(message);
			}
			if (num2 == '.')
			{
				// The '.' was peeked; it is consumed here before at least one fraction digit is
				// required.
				ReadChar();
				num2 = ReadChar();
				if (num2 < '0' || num2 > '9')
				{
					string message2 = "missing fraction part after decimal";
					throw new Asn1Exception(message2);
				}
				num2 = PeekChar();
				while (num2 >= '0' && num2 <= '9')
				{
					ReadChar();
					num2 = PeekChar();
				}
			}
			if (num2 == 'e' || num2 == 'E')
			{
				// Consumes the peeked 'e' or 'E'; an optional sign, then at least one digit, must
				// follow.
				ReadChar();
				num2 = ReadChar();
				if (num2 == '+' || num2 == '-')
				{
					num2 = ReadChar();
				}
				if (num2 < '0' || num2 > '9')
				{
					string message3 = "missing exponent part after e/E";
					throw new Asn1Exception(message3);
				}
				num2 = PeekChar();
				while (num2 >= '0' && num2 <= '9')
				{
					ReadChar();
					num2 = PeekChar();
				}
			}
		}

		/// <summary>
		/// Read a JSON string.
		///
		/// "string"
		/// </summary>
		/// <exception cref="T:java.io.IOException"></exception>
		private void ScanString()
		{
			readCharacter('"');
			while (true)
			{
				int num2 = ReadChar();
				if (num2 < 0)
				{
					string message = "string not terminated";
					throw new Asn1Exception(message);
				}
				if (num2 == '\\')
				{
					num2 = ReadChar();
					if (num2 == 'u')
					{
						ReadChar();
						ReadChar();
						ReadChar();
						ReadChar();
					}
					continue;
				}
				if (num2 == '"')
				{
					break;
				}
			}
		}

		/// <summary>
		/// Read a JSON array.
		///
		/// [...]
		/// </summary>
		/// <exception cref="T:java.io.IOException"></exception>
		private void ScanArray()
		{
			// Consumes the '[' already seen by ScanValue.
			ReadChar();
			// An empty array "[]" skips the loop; after a value without a following comma the loop
			// stops and ']' is required.
			while (nextCharacterIsNot(']'))
			{
				ScanValue();
				if (!nextCharacterIs(','))
				{
					break;
				}
				ReadChar();
			}
			skipWhitespace();
			readCharacter(']');
		}

		/// <summary>
		/// Read a JSON object.
		///
		/// {...}
		/// </summary>
		/// <exception cref="T:java.io.IOException"></exception>
		private void ScanObject()
		{
			// Consumes the '{' already seen by ScanValue.
			ReadChar();
			while (nextCharacterIsNot('}'))
			{
				// Each member is a quoted name, a ':' and a value; members are split by commas and
				// the '}' is required at the end.
				skipWhitespace();
				ScanString();
				skipWhitespace();
				readCharacter(':');
				ScanValue();
				if (!nextCharacterIs(','))
				{
					break;
				}
				ReadChar();
			}
			skipWhitespace();
			readCharacter('}');
		}
	}
}
