/*
 * Builds an XML document as UTF-8 bytes in the inherited byte array and tracks a nesting level and
 * indent width for layout. Markup decisions for start, end and empty elements go to an
 * Asn1XmlEncodeHelper built with this buffer. That helper calls back into copy, indent, incrLevel
 * and decrLevel. Each write path here calls checkSize, then stores bytes at mByteIndex and
 * advances it, so mByteIndex is the message length.
 */
using java.io;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1XmlEncodeBuffer : Asn1EncodeBuffer, Asn1XmlEncoder, Asn1XmlXerEncoder
	{
		internal Asn1XmlEncodeHelper Helper;
		internal int Level;
		internal string NewLine;
		internal int IndentSize;
		internal Asn1XmlXSIAttrs XsiAttrs;
		private static Asn1Utility Utility;

		static Asn1XmlEncodeBuffer()
		{
			Utility = Asn1Utility.GetInstance();
		}

		/// <summary>
		/// Both constructors set the same defaults: three spaces per nesting level and "\n" line
		/// ends.
		/// </summary>
		public Asn1XmlEncodeBuffer()
		{
			this.Level = 0;
			this.IndentSize = 3;
			this.NewLine = "\n";
			this.Helper = new Asn1XmlEncodeHelper(this);
		}

		public Asn1XmlEncodeBuffer(int maxSize)
			: base(maxSize)
		{
			this.Level = 0;
			this.IndentSize = 3;
			this.NewLine = "\n";
			this.Helper = new Asn1XmlEncodeHelper(this);
		}

		public virtual Asn1XmlEncodeHelper getHelper()
		{
			return this.Helper;
		}

		public virtual void encodeStartDocument()
		{
			copy("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
		}

		public virtual void encodeEndDocument()
		{
		}

		/// <summary>
		/// A width of zero or less turns off both the newline and the spaces in indent, so all
		/// output stays on one line.
		/// </summary>
		public virtual void setIndent(int lev)
		{
			this.IndentSize = lev;
		}

		public virtual void setMixedContent(bool mixFlag)
		{
			this.Helper.setMixedContent(mixFlag);
		}

		/// <summary>
		/// A null name is ignored here, and the helper also ignores an empty one.
		/// </summary>
		public virtual void encodeStartElement(string elemName, string nsPrefix, bool term)
		{
			if (elemName != null)
				this.Helper.encodeStartElement(elemName, nsPrefix, term);
		}

		public virtual void encodeAttr(string aName, string aValue)
		{
			StringBuffer stringBuffer = new StringBuffer(100);
			stringBuffer.append(" ");
			stringBuffer.append(aName);
			stringBuffer.append("=\"");
			stringBuffer.append(aValue);
			stringBuffer.append("\"");
			copy(stringBuffer.toString());
		}

		/// <summary>
		/// Text is converted to UTF-8 before copying. If the runtime rejects that encoding, a
		/// message is printed and nothing is written.
		/// </summary>
		public virtual void copy(string str)
		{
			try
			{
				var bytes = java.lang.String.instancehelper_getBytes(str, "UTF8");
				copy(bytes);
			}
			catch (UnsupportedEncodingException ex)
			{
				java.lang.System.@out.println("This JVM does not support UTF-8 encoding");
				ex.printStackTrace();
			}
		}

		public virtual void encodeEndElement(string elemName, string nsPrefix)
		{
			this.Helper.encodeEndElement(elemName, nsPrefix);
		}

		/// <summary>
		/// Returns only the bytes written so far; for example, 40 bytes written into a larger array
		/// give a 40-byte copy.
		/// </summary>
		public override byte[] getMsgCopy()
		{
			int newSize = mByteIndex;
			byte[] buffer = new byte[newSize];
			java.lang.System.arraycopy(mData, 0, buffer, 0, newSize);
			return buffer;
		}

		/// <summary>
		/// Returns the backing array itself, and bytes at or past getMsgLength are not part of the
		/// message.
		/// </summary>
		public virtual byte[] getBuffer()
		{
			return mData;
		}

		public override int getMsgLength()
		{
			return mByteIndex;
		}

		public override void copy(byte b)
		{
			checkSize(1);
			mData[mByteIndex++] = b;
		}

		public override void copy(byte[] barr)
		{
			checkSize(barr.Length);
			java.lang.System.arraycopy(barr, 0, mData, mByteIndex, barr.Length);
			mByteIndex += barr.Length;
		}

		/// <summary>
		/// State 2 tells the helper that the element now holds text, so the next end tag follows on
		/// the same line with no indent.
		/// </summary>
		public virtual void encodeNamedValueElement(string aName)
		{
			copy(aName);
			this.Helper.setXMLState(2);
		}

		public override void binDump(PrintStream ps, string name)
		{
			hexDump();
		}

		public virtual void copy(byte[] barr, int startIndx, int length)
		{
			checkSize(length);
			java.lang.System.arraycopy(barr, startIndx, mData, mByteIndex, length);
			mByteIndex += length;
		}

		public virtual void decrLevel()
		{
			this.Level -= 1;
		}

		public virtual void encodeData(string str)
		{
			copy(Asn1XmlUtil.getXMLString(str));
			this.Helper.setXMLState(2);
		}

		/// <summary>
		/// Writes an ASCII '0' or '1' for each bit, most significant bit first, after reserving
		/// nbits bytes. For example, bits {0xA0} with nbits 3 test masks 128, 64 and 32 and give
		/// "101". After every eighth bit the mask wraps to 128 as i / 8 moves to the next byte.
		/// </summary>
		public virtual void encodeBinStrValue(byte[] bits, int nbits)
		{
			var flag = false;
			var num = 128;
			checkSize(nbits);
			var i = 0;
			while (true)
			{
				if (i >= nbits)
					break;
				mData[mByteIndex++] = (byte)((bits[i / 8] & num) == 0 ? 48 : 49);
				num = (int)((uint)num >> 1);
				if (0 == num)
					num = 128;
				i++;
				if (flag)
					break;
			}
			Utility.lcheck(4);
		}

		public virtual void encodeDoubleValue(double aDouble, string aPrefix, string aNamespace)
		{
			Asn1XmlUtil.encodeDouble(this, aDouble, aPrefix, aNamespace);
		}

		public virtual void encodeEmptyElement(string elemName, string nsPrefix)
		{
			this.Helper.encodeEmptyElement(elemName, nsPrefix);
		}

		/// <summary>
		/// Reserves two bytes per input byte, and the helper writes each byte as two uppercase hex
		/// digits.
		/// </summary>
		public virtual void encodeHexStrValue(byte[] data)
		{
			var flag = false;
			checkSize(data.Length * 2);
			var i = 0;
			while (true)
			{
				if (i >= data.Length)
					break;
				this.Helper.encodeByte(data[i]);
				i++;
				if (flag)
					break;
			}
		}

		/// <summary>
		/// Produces &lt;elem&gt;name&lt;/elem&gt; on one line, because the start tag is closed at
		/// once and the text state keeps the end tag unindented.
		/// </summary>
		public virtual void encodeNamedValue(string name, string elemName, string nsPrefix)
		{
			encodeStartElement(elemName, nsPrefix, true);
			encodeNamedValueElement(name);
			encodeEndElement(elemName, nsPrefix);
		}

		public virtual void encodeXSIAttrs()
		{
			if (this.XsiAttrs != null)
				this.XsiAttrs.encode(this);
		}

		public override InputStream getInputStream()
		{
			return new ByteArrayInputStream(mData, 0, mByteIndex);
		}

		public virtual void incrLevel()
		{
			this.Level += 1;
		}

		/// <summary>
		/// For example, Level 2 and IndentSize 3 write the newline and then six spaces.
		/// </summary>
		public virtual void indent()
		{
			var flag = false;
			if (this.IndentSize > 0)
			{
				copy(this.NewLine);
				var num = this.Level * this.IndentSize;
				checkSize(num);
				var i = 0;
				while (true)
				{
					if (i >= num)
						break;
					mData[mByteIndex++] = 32;
					i++;
					if (flag)
						break;
				}
			}
		}

		/// <summary>
		/// Only rewinds the write position; Level, the helper's state and the old bytes in the
		/// array are kept.
		/// </summary>
		public override void reset()
		{
			mByteIndex = 0;
		}

		public virtual void setTermStart(bool tFlag)
		{
			this.Helper.setTermStart(tFlag);
		}

		public virtual void setXSIAttrs(Asn1XmlXSIAttrs xattrs)
		{
			this.XsiAttrs = xattrs;
		}

		public override void write(OutputStream os)
		{
			os.write(mData, 0, mByteIndex);
		}
	}
}
