/*
 * Writes ASN.1 values as XER (XML) text into a buffered byte stream. Level holds the nesting depth
 * used for indentation, and callers raise and lower it with incrLevel and decrLevel around nested
 * content. State records what was written last: 1 after a start tag, 2 after data or a named-value
 * element, and 3 after an end or empty element. encodeEndElement reads State so that a closing tag
 * gets its own indented line only when it follows another closing or empty element. Text is
 * encoded as UTF-8 before writing, and reals go through Asn1XerUtil.encodeReal, which calls back
 * into the element methods here.
 */
using IKVM.Attributes;
using java.io;
using java.lang;
namespace com{namespace garlabex{namespace asn1j{namespace runtime{

	[Implements(new string[]{"com.garlabex.asn1j.runtime.Asn1XerEncoder"})]
	public class Asn1XerOutputStream : Asn1OutputStream, Asn1XerEncoder, Asn1XmlXerEncoder
	{
		internal int Level;
		internal int State;
		internal string LineSeparator;
		internal string ElementName;
		internal bool Canonical;

		private static Asn1Utility utility;

		public static void InitializeStatics()
		{
		}

		// The stream is wrapped in a BufferedOutputStream, so bytes may not reach os until the
		// stream is flushed.
		public Asn1XerOutputStream(OutputStream os) : base(new BufferedOutputStream(os))
		{
			Level = 0;
			State = 0;
			LineSeparator = "\n";
			Canonical = false;
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void copy(byte[] barr)
		{
			write(barr);
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void copy(byte[] barr, int i1, int i2)
		{
			write(barr, i1, i2);
		}

		[Throws(new string[] { "java.io.IOException" })]
		public virtual void copy(byte b)
		{
			// The cast to sbyte sign-extends bytes of 128 and above to negative ints before they
			// reach write.
			int c = (sbyte) b;
			write(c);
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void copy(string str)
		{
			write(str);
		}

		public virtual void decrLevel()
		{
			Level--;
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeData(string str)
		{
			write(str);
			State = 2;
		}

		[Throws(new string[] { "java.io.IOException" })]
		public virtual void encodeByte(byte b)
		{
			// Writes each byte as two uppercase hex digits. For example, 0xAF becomes -81; the
			// mask (value & 255) >> 4 gives 10, which is written as 'A', and value & 15 gives 15,
			// which is written as 'F'.
			int value = (sbyte) b;
			// Masking with 255 first removes the sign extension, so the shifted high nibble stays
			// in 0..15.
			int nibble = (value & 255) >> 4;
			if (nibble >= 0 && nibble <= 9)
			{
				write(nibble + 48);
			}
			else
			{
				write(nibble - 10 + 65);
			}
			nibble = value & 15;
			if (nibble >= 0 && nibble <= 9)
			{
				write(nibble + 48);
			}
			else
			{
				write(nibble - 10 + 65);
			}
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeBinStrValue(byte[] barr, int i)
		{
			// i is a bit count, and bits are read most significant first. index >> 3 picks the
			// byte, and msk resets to 128 every 8 bits. For example, i=10 with {0xC0, 0x40} writes
			// "1100000001". barr must hold at least (i+7)/8 bytes.
			int msk = 128;
			for (int index = 0; index < i; index++)
			{
				write((barr[index >> 3] & msk) == 0 ? 48 : 49);
				msk >>= 1;
				if (0 == msk)
				{
					msk = 128;
				}
			}
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeHexStrValue(byte[] barr)
		{
			// An empty array writes nothing.
			for (int index = 0; index < barr.Length; index++)
			{
				encodeByte(barr[index]);
			}
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void indent()
		{
			// Non-canonical output writes a line break and three spaces per level; Level 2 gives
			// six spaces. Canonical mode writes neither.
			if (!Canonical)
			{
				write(LineSeparator);
				for (int index = 0; index < Level * 3; index++)
				{
					write(32);
				}
			}
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeEndDocument()
		{
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeStartDocument()
		{
			// No line break follows the declaration, because the first start element's indent
			// supplies it.
			write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeEmptyElement(string str)
		{
			string @string = String.newhelper(new StringBuffer().append("<").append(str).append("/>").toString());
			write(@string);
			State = 3;
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeNamedValue(string str1, string str2)
		{
			// An empty wrapper name writes only the bare value element. For example,
			// ("true","flag") writes <flag><true/></flag>, with the end tag on the same line
			// because State is 2.
			if (String.instancehelper_length(str2) > 0)
			{
				encodeStartElement(str2);
			}
			encodeNamedValueElement(str1);
			if (String.instancehelper_length(str2) > 0)
			{
				encodeEndElement(str2);
			}
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeRealValue(double d, string str)
		{
			// A null name defaults to "REAL", so this method always writes a wrapper element.
			if (str == null)
			{
				str = "REAL";
			}
			Asn1XerUtil.encodeReal(this, d, str);
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void write(string str)
		{
			try
			{
				// If UTF-8 is unsupported, the message and stack trace are printed and nothing is
				// written, and no exception propagates.
				byte[] bytes = String.instancehelper_getBytes(str, "UTF8");
				write(bytes);
			}
			catch (UnsupportedEncodingException uee)
			{
				java.lang.System.@out.println("This JVM does not support UTF-8 encoding");
				Throwable.instancehelper_printStackTrace(uee);
			}
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeStartElement(string str)
		{
			// The indent is written even when str is null; State still becomes 1.
			indent();
			if (str != null)
			{
				string @string = String.newhelper(new StringBuffer().append("<").append(str).append(">").toString());
				write(@string);
			}
			State = 1;
			utility.lcheck(4);
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeEndElement(string str)
		{
			// After data (State 2) or right after a start tag (State 1), the closing tag stays on
			// the same line, as in <a>5</a>.
			if (State == 3)
			{
				indent();
			}
			if (str != null)
			{
				string @string = String.newhelper(new StringBuffer().append("</").append(str).append(">").toString());
				write(@string);
			}
			State = 3;
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encodeNamedValueElement(string str)
		{
			string @string = String.newhelper(new StringBuffer().append("<").append(str).append("/>").toString());
			write(@string);
			State = 2;
		}

		public virtual void incrLevel()
		{
			Level++;
		}

		// Lets callers override the indentation decision that encodeEndElement takes from State.
		public virtual void setState(int state)
		{
			State = state;
		}

		public virtual int getState()
		{
			return State;
		}

		public virtual void setCanonical(bool c)
		{
			Canonical = c;
		}

		static Asn1XerOutputStream()
		{
			utility = Asn1Utility.GetInstance();
		}
	}
}}}}
