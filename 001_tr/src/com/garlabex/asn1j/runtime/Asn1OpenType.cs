/*
 * Holds an ASN.1 open type value: data already encoded from another type, plus a dataEncoding tag
 * (UNKNOWN, BER, PER, XER or JSON) naming the rules that produced it. Binary forms live in the
 * inherited value array and JSON text in jsonData, while a BER encode buffer can be kept by
 * reference with its length in mLength. Constructors, setters and decoders set the data and the
 * tag together. Each encoder checks the tag first: BER and PER refuse data tagged with other
 * rules, XER text is copied verbatim and other data is hex-printed, and stored JSON text is
 * written raw.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using IKVM.Attributes;
using java.io;
using java.lang;
namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1OpenType : Asn1OctetString
	{
		/// <summary>
		/// Values stored in dataEncoding; the methods below compare against these literals (0 to 4)
		/// rather than the names.
		/// </summary>
		public const int UNKNOWN = 0;

		public const int BER = 1;

		public const int PER = 2;

		public const int XER = 3;

		public const int JSON = 4;

		/// <summary>
		/// Length reported by BER encode when value is null; set from a BER encode buffer or the
		/// obsolete length constructor. Not covered by default serialization, so writeObject and
		/// readObject carry it by hand.
		/// </summary>
		[NonSerialized]
		protected internal int mLength;

		/// <summary>
		/// Set only by the encode-buffer constructor for BER buffers; ToString falls back to it
		/// when value is null, and readObject clears it.
		/// </summary>
		[NonSerialized]
		protected internal Asn1EncodeBuffer mEncodeBuffer;

		/// <summary>
		/// Created on the first getSaxHandler call and reused after that.
		/// </summary>
		[NonSerialized]
		private Asn1XerSaxHandler asn1XerSaxHandler;

		/// <summary>
		/// Defaults to UNKNOWN (0), which both the BER and PER encoders accept.
		/// </summary>
		protected internal int dataEncoding;

		/// <summary>
		/// Raw JSON text, meaningful only while dataEncoding is JSON; setBinaryData clears it.
		/// </summary>
		private char[] jsonData;

		/// <summary>
		/// Placeholder returned by ToString when the active form has no data.
		/// </summary>
		protected internal const string EDATAMSG = "ENCODED DATA";

		private const long serialVersionUID = 1794928988706612636L;

		/// <summary>
		/// Wraps binary data tagged with any encoding except JSON, which must come in as characters
		/// through the char constructors or setCharData.
		/// </summary>
		[LineNumberTable(new byte[] { 102, 233, 159, 174, 231, 36, 228, 50, 240, 125, 231, 
			36, 231, 160, 93 })]
		public Asn1OpenType(byte[] barr, int i) : base(barr)
		{
			asn1XerSaxHandler = null;
			if (i == 4)
			{
				string msg = "encoding == JSON";
				throw new IllegalArgumentException(msg);
			}
			mLength = 0;
			dataEncoding = i;
		}

		/// <summary>
		/// Same as the two-argument form, but hands the offset and length in i1 and i2 to the base
		/// class, which selects that slice of barr.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 185, 235, 160, 95, 231, 94, 229, 159, 159, 
			240, 75, 231, 42, 232, 73
		})]
		public Asn1OpenType(byte[] barr, int i1, int i2, int i3) : base(barr, i1, i2)
		{
			asn1XerSaxHandler = null;
			if (i3 == 4)
			{
				string msg = "encoding == JSON";
				throw new IllegalArgumentException(msg);
			}
			mLength = 0;
			dataEncoding = i3;
		}

		/// <summary>
		/// Accepts only XER and JSON. XER text is stored as UTF-8 bytes in value; JSON text is kept
		/// as characters with value set to null. Any other code throws.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 113, 134, 232, 21, 7, 228, 20, 244, 160, 
			73, 228, 121, 231, 96, 234, 46, 240, 159, 124, 
			231, 160, 106
		})]
		public Asn1OpenType(char[] charr, int i)
		{
			asn1XerSaxHandler = null;
			if (i == 3)
			{
				base.value = Asn1OpenType._tocodedbytes(charr, "UTF-8");
			}
			else if (i == 4)
			{
				jsonData = charr;
				base.value = null;
			}
			else
			{
				string msg = "encoding not JSON";
				throw new IllegalArgumentException(msg);
			}
			dataEncoding = i;
		}

		/// <summary>
		/// Encodes chars to bytes through a writer over a byte stream; closing the writer flushes
		/// it before the bytes are read. Both checked failures become unchecked RuntimeExceptions,
		/// so callers declare nothing.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			51, 230, 159, 187, 232, 160, 119, 231, 159, 179, 
			230, 160, 100, 231, 95, 230, 48, 254, 39, 225, 
			24, 255, 6, 8, 226, 160, 101
		})]
		private static byte[] _tocodedbytes(char[] aa, string ac)
		{
			try
			{
				try
				{
					ByteArrayOutputStream bytearrayoutputstream = new ByteArrayOutputStream();
					OutputStreamWriter outputstreamwriter = new OutputStreamWriter(bytearrayoutputstream, ac);
					outputstreamwriter.write(aa);
					outputstreamwriter.close();
					byte[] result = bytearrayoutputstream.toByteArray();
					bytearrayoutputstream.close();
					return result;
				}
				catch (UnsupportedEncodingException)
				{
					throw new RuntimeException("unsupported encoding exception: " + ac);
				}
			}
			catch (IOException ex)
			{
				throw new RuntimeException(ex.ToString());
			}
		}

		/// <summary>
		/// Rejects null before the encoding check, so a null array with a bad code reports the
		/// null. For JSON, value is nulled so the binary form cannot be read by mistake.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 106, 134, 243, 159, 131, 132, 231, 160, 83, 
			231, 114, 234, 123, 228, 42, 245, 2, 240, 29
		})]
		public virtual void setCharData(char[] charr, int i)
		{
			if (charr == null)
			{
				string msg = "data is null";
				throw new NullPointerException(msg);
			}
			if (i == 4)
			{
				base.value = null;
				jsonData = charr;
				dataEncoding = i;
			}
			else if (i == 3)
			{
				// This goes through setBinaryData, which also clears any JSON text.
				setBinaryData(Asn1OpenType._tocodedbytes(charr, "UTF-8"), i);
			}
			else
			{
				string msg = "invalid encoding specified";
				throw new RuntimeException(msg);
			}
		}

		/// <summary>
		/// value and jsonData are replaced together, so only one form is ever live after this call.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 161, 233, 121, 240, 87, 243, 72, 231, 45, 
			231, 56, 231, 97
		})]
		public virtual void setBinaryData(byte[] barr, int i)
		{
			// This checks the new encoding, so JSON data is rejected here.
			if (i == 4)
			{
				string msg = "setBinaryData invoked for JSON.Use setCharData for JSON data ";
				throw new RuntimeException(msg);
			}
			if (barr == null)
			{
				string msg = "data is null";
				throw new NullPointerException(msg);
			}
			base.value = barr;
			jsonData = null;
			dataEncoding = i;
		}

		/// <summary>
		/// Gives every non-XER output path one byte view: JSON text re-encoded as UTF-8 (for
		/// example "{}" becomes the two bytes 0x7B 0x7D), otherwise the stored bytes.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			16, 233, 126, 243, 31
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		private byte[] _getdata()
		{
			if (dataEncoding == 4)
			{
				return Asn1OpenType._tocodedbytes(jsonData, "UTF-8");
			}
			return base.value;
		}

		/// <summary>
		/// Writes the data as hex inside an XML comment, letting an extension whose rules are not
		/// XER pass through XML output without becoming element content.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 76, 235, 159, 130, 230, 38, 231, 160, 180, 
			234, 54, 231, 36, 230, 159, 81, 237, 160, 132
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		private void encodeUnknown(Asn1XmlXerEncoder axmlxer)
		{
			axmlxer.copy("<!-- unknown binary extension item ");
			axmlxer.indent();
			byte[] data = _getdata();
			axmlxer.copy(Asn1Util.toHexString(data, 0, data.Length));
			axmlxer.indent();
			axmlxer.copy("-->");
		}

		/// <summary>
		/// Wraps the content written by encode(Asn1XmlEncoder) in start and end elements; the true
		/// argument to encodeStartElement is passed as is.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			77, 233, 76, 231, 119, 234, 159, 140
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override void encode(Asn1XmlEncoder encoder, string tagname, string str2)
		{
			encoder.encodeStartElement(tagname, str2, true);
			encode(encoder);
			encoder.encodeEndElement(tagname, str2);
		}

		/// <summary>
		/// XER data is decoded from UTF-8 and copied in as text; all other encodings, JSON
		/// included, are hex-printed through _getdata.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			9, 233, 21, 243, 99, 243, 37
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public virtual void encode(Asn1XmlEncoder encoder)
		{
			if (dataEncoding != 3)
			{
				encoder.encodeHexStrValue(_getdata());
			}
			else
			{
				((Asn1XmlXerEncoder)encoder).copy(Encoding.UTF8.GetString(base.value));
			}
		}

		/// <summary>
		/// The indent happens only when the encoder reports state 3, so the value starts on a new
		/// indented line in that state alone.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 110, 134, 233, 160, 70, 230, 27, 233, 159, 
			186, 226, 159, 185, 253, 95, 234, 105, 246, 84, 
			227, 55, 238, 26
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override void encode(Asn1XerEncoder encoder)
		{
			if (encoder.getState() == 3)
			{
				encoder.indent();
			}
			if (dataEncoding == 3)
			{
				int i;
				// Skips leading bytes whose signed value is below 48 ('0' in ASCII): whitespace,
				// control bytes, most punctuation, and any byte of 0x80 or above, which is
				// negative as sbyte. For bytes " \n<a/>", space (32) and newline (10) are skipped
				// and '<' (60) stops the loop, so copying starts at index 2. If every byte is
				// skipped, nothing is written.
				for (i = 0; i < base.value.Length && (sbyte)base.value[i] < 48; i++)
				{
				}
				if (i < base.value.Length)
				{
					((Asn1XmlXerEncoder)encoder).copy(base.value, i, base.value.Length - i);
				}
			}
			else
			{
				encoder.encodeHexStrValue(_getdata());
			}
		}

		/// <summary>
		/// The flag matters only on the first call; later calls return the cached handler whatever
		/// flag they pass.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 131, 98, 232, 160, 90, 237, 159, 169
		})]
		public virtual Asn1XerSaxHandler getSaxHandler(bool flag)
		{
			if (asn1XerSaxHandler == null)
			{
				asn1XerSaxHandler = new OpenTypeXerHandler(this, flag);
			}
			return asn1XerSaxHandler;
		}

		public static void EmptyInitializer()
		{
		}

		/// <summary>
		/// Leaves value and jsonData unset and the encoding UNKNOWN.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			47, 232, 109, 231, 160, 67, 231, 159, 57, 231, 
			109
		})]
		public Asn1OpenType()
		{
			asn1XerSaxHandler = null;
			mLength = 0;
			dataEncoding = 0;
		}

		/// <summary>
		/// Tags the bytes UNKNOWN, so they can be written through either BER or PER.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			60, 234, 160, 76
		})]
		public Asn1OpenType(byte[] barr) : this(barr, 0)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 151, 236, 160, 94
		})]
		public Asn1OpenType(byte[] barr, int i1, int i2) : this(barr, i1, i2, 0)
		{
		}

		/// <summary>
		/// A BER buffer is kept by reference along with its message length, and value stays null,
		/// so BER encode returns that length and ToString uses the buffer. XER and XML buffers are
		/// copied and tagged XER; any other buffer is copied and left UNKNOWN.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 115, 102, 232, 104, 231, 159, 159, 231, 48, 
			231, 109, 136, 236, 160, 131, 231, 159, 133, 234, 
			36, 240, 3, 236, 160, 132, 234, 126, 236, 159, 
			74
		})]
		public Asn1OpenType(Asn1EncodeBuffer dbuf)
		{
			asn1XerSaxHandler = null;
			base.value = null;
			dataEncoding = 0;
			if ((object)dbuf is Asn1BerEncodeBuffer)
			{
				mLength = dbuf.getMsgLength();
				mEncodeBuffer = dbuf;
				dataEncoding = 1;
			}
			else if ((object)dbuf is Asn1XerEncodeBuffer || (object)dbuf is Asn1XmlEncodeBuffer)
			{
				base.value = dbuf.getMsgCopy();
				dataEncoding = 3;
			}
			else
			{
				base.value = dbuf.getMsgCopy();
			}
		}

		/// <summary>
		/// Records only a length; with value null, BER encode returns i and ToString returns the
		/// placeholder.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			58, 200, 231, 159, 170, 231, 160, 172, 231, 159, 
			75, 231, 77
		})]
		[Obsolete]
		public Asn1OpenType(int i)
		{
			asn1XerSaxHandler = null;
			mLength = i;
			base.value = null;
			dataEncoding = 0;
		}

		[LineNumberTable(new byte[]
		{
			83, 239, 159, 172
		})]
		public Asn1OpenType(string s, int i) : this(s.ToCharArray(), i)
		{
		}

		/// <summary>
		/// Throws unless the current encoding is JSON, so callers must check getDataEncoding first.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			75, 233, 116, 240, 159, 179
		})]
		public virtual char[] getCharData()
		{
			if (dataEncoding != 4)
			{
				string msg = "getCharData not supported for this data encoding";
				throw new RuntimeException(msg);
			}
			return jsonData;
		}

		[LineNumberTable(new byte[]
		{
			107, 239, 124
		})]
		public virtual void setCharData(string s, int i)
		{
			setCharData(s.ToCharArray(), i);
		}

		public virtual int getDataEncoding()
		{
			return dataEncoding;
		}

		/// <summary>
		/// The whole open type is read as raw bytes and tagged BER; flag and i are not used here.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 93, 236, 159, 60, 232, 160, 66, 231, 34
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer dbuf, bool flag, int i)
		{
			base.value = dbuf.decodeOpenType();
			dbuf.setTypeCode(99);
			dataEncoding = 1;
		}

		/// <summary>
		/// Accepts BER or UNKNOWN data only. The base encoder is called with false whatever flag
		/// was passed in.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			40, 241, 160, 86, 240, 159, 166
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer ebuf, bool flag)
		{
			if (dataEncoding != 1 && dataEncoding != 0)
			{
				string msg = "Asn1OpenType: trying to encode non-BER data to BER";
				throw new Asn1Exception(msg);
			}
			// Null value happens for the encode-buffer and length constructors; only the stored
			// length is returned and no bytes are written.
			if (base.value == null)
			{
				return mLength;
			}
			return base.encode(ebuf, false);
		}

		/// <summary>
		/// Tags the result PER after the base class has read the content.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			54, 231, 105, 231, 121
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1PerDecodeBuffer dbuf)
		{
			base.decode(dbuf);
			dataEncoding = 2;
		}

		/// <summary>
		/// Accepts PER or UNKNOWN data and writes value whole, from offset 0 through its full
		/// length.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 188, 241, 160, 135, 240, 50, 246, 159, 120
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1PerEncodeBuffer pbuf)
		{
			if (dataEncoding != 2 && dataEncoding != 0)
			{
				string msg = "Asn1OpenType: trying to encode non-PER data to PER";
				throw new Asn1Exception(msg);
			}
			pbuf.encodeOpenType(base.value, 0, base.value.Length);
		}

		/// <summary>
		/// Non-XER data becomes a hex comment through encodeUnknown; XER data goes through encode
		/// with null tag name and namespace.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			7, 233, 160, 98, 230, 52, 238, 13, 235, 160, 
			66
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public virtual void encodeAsExtension(Asn1XmlEncoder encoder)
		{
			if (dataEncoding != 3)
			{
				encoder.indent();
				encodeUnknown((Asn1XmlXerEncoder)encoder);
			}
			else
			{
				encode(encoder, null, null);
			}
		}

		/// <summary>
		/// Wraps the output of encode(Asn1XerEncoder) in an element named s.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 157, 231, 160, 169, 231, 159, 144, 233, 160, 
			110
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override void encode(Asn1XerEncoder encoder, string s)
		{
			encoder.encodeStartElement(s);
			encode(encoder);
			encoder.encodeEndElement(s);
		}

		/// <summary>
		/// Same split as the XML overload, but the indent for the hex comment depends on encoder
		/// state 3; XER data is written with no enclosing element.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			120, 233, 159, 120, 233, 160, 92, 230, 57, 238, 
			29, 233, 160, 104
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public virtual void encodeAsExtension(Asn1XerEncoder encoder)
		{
			if (dataEncoding != 3)
			{
				if (encoder.getState() == 3)
				{
					encoder.indent();
				}
				encodeUnknown((Asn1XmlXerEncoder)encoder);
			}
			else
			{
				encode(encoder);
			}
		}

		/// <summary>
		/// Stores an unknown JSON member as the literal text "name":value, so encodeAsExtension can
		/// write it back unchanged. value is left as it was.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			100, 231, 12, 231, 159, 159, 231, 98, 240, 160, 
			143, 234, 3, 239, 160, 86, 236, 73, 236, 159, 
			173, 241, 160, 82, 231, 59
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual void decodeExtension(Asn1JsonDecodeBuffer dbuf, string s)
		{
			string s1 = dbuf.readJsonValue();
			int i = s.Length;
			int j = s1.Length;
			// Three extra chars hold two quotes and the colon. For s "ext" and value text "5" the
			// array has 3+1+3 = 7 chars: "ext":5.
			jsonData = new char[i + j + 3];
			jsonData[0] = '"';
			s.CopyTo(0, jsonData, 1, i);
			jsonData[i + 1] = '"';
			jsonData[i + 2] = ':';
			s1.CopyTo(0, jsonData, i + 3, j);
			dataEncoding = 4;
		}

		/// <summary>
		/// Writes nothing unless the data is JSON, so other encodings are dropped from JSON
		/// extension output.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			6, 233, 160, 131, 238, 21
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public virtual void encodeAsExtension(Asn1JsonOutputStream jsonostream)
		{
			if (dataEncoding == 4)
			{
				jsonostream.write(jsonData);
			}
		}

		/// <summary>
		/// Looks at the next character without consuming it to choose a form: an object {"value":
		/// X} keeps X as raw JSON text, and a quoted string goes to the base decoder.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 113, 70, 231, 69, 244, 159, 172, 229, 40, 
			232, 160, 148, 235, 82, 232, 86, 231, 159, 62, 
			232, 111, 236, 160, 121, 231, 159, 93, 227, 55, 
			229, 160, 119, 231, 160, 82, 234, 159, 137, 255, 
			17, 29
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public override void decode(Asn1JsonDecodeBuffer dbuf)
		{
			int i = dbuf.seekCharacter();
			if (i < 0)
			{
				string msg = "unexpected end of input";
				throw new Asn1Exception(msg);
			}
			// 123 is '{'; the checks below cover 34 ('"') and a negative result for end of input.
			if (i == 123)
			{
				dbuf.readCharacter('{');
				dbuf.readString("value");
				dbuf.readCharacter(':');
				string s = dbuf.readJsonValue();
				dbuf.readCharacter('}');
				jsonData = s.ToCharArray();
				dataEncoding = 4;
			}
			else if (i == 34)
			{
				base.decode(dbuf);
				// Data read through the base decoder is tagged UNKNOWN, not JSON, so BER and PER
				// encoders still accept it.
				dataEncoding = 0;
			}
			else
			{
				string msg2 = "expected '{' or '\"' but found '" + (char)i + "'";
				throw new Asn1Exception(msg2);
			}
		}

		/// <summary>
		/// Mirrors decode: JSON text is written inside {"value":...} using the code points 123 and
		/// 125 for the braces, and other data goes to the base encoder.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			15, 233, 5, 232, 78, 235, 160, 120, 236, 95, 
			239, 159, 112, 233, 160, 88
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public override void encode(Asn1JsonOutputStream jsonostream)
		{
			if (dataEncoding == 4)
			{
				jsonostream.write(123);
				jsonostream.write("\"value\":");
				jsonostream.write(jsonData);
				jsonostream.write(125);
			}
			else
			{
				base.encode(jsonostream);
			}
		}

		/// <summary>
		/// Checks in order: XER bytes as UTF-8 text, JSON characters, the base string form of
		/// value, then the held BER buffer, with the placeholder when the active form is empty.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 102, 233, 159, 102, 232, 160, 121, 255, 0, 
			159, 160, 225, 159, 187, 226, 160, 130, 230, 81, 
			233, 159, 135, 244, 59, 102, 232, 160, 71, 231, 
			160, 102, 232, 61, 236, 46
		})]
		public override string ToString()
		{
			if (dataEncoding == 3)
			{
				if (base.value != null)
				{
					return Encoding.UTF8.GetString(base.value);
				}
				return EDATAMSG;
			}
			if (dataEncoding == 4)
			{
				if (jsonData != null)
				{
					return new string(jsonData);
				}
				return EDATAMSG;
			}
			if (base.value != null)
			{
				return base.ToString();
			}
			if ((object)mEncodeBuffer != null)
			{
				return mEncodeBuffer.ToString();
			}
			return EDATAMSG;
		}

		/// <summary>
		/// Stream form of BER encoding with the same encoding check; data held only as a buffer
		/// reference is not written, since value is null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 71, 241, 45, 240, 34, 232, 159, 128, 238, 
			160, 71
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1BerOutputStream berostream, bool flag)
		{
			if (dataEncoding != 1 && dataEncoding != 0)
			{
				string msg = "Asn1OpenType: trying to encode non-BER data to BER";
				throw new Asn1Exception(msg);
			}
			if (base.value != null)
			{
				berostream.write(base.value);
			}
		}

		/// <summary>
		/// Stream form of PER encoding with the same check and the same whole-array write.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			82, 241, 85, 240, 71, 246, 103
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1PerOutputStream postream)
		{
			if (dataEncoding != 2 && dataEncoding != 0)
			{
				string msg = "Asn1OpenType: trying to encode non-PER data to PER";
				throw new Asn1Exception(msg);
			}
			postream.encodeOpenType(base.value, 0, base.value.Length);
		}

		[LineNumberTable((ushort)141)]
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			return getSaxHandler(true);
		}

		/// <summary>
		/// After the default fields it writes a short 1 and then mLength; readObject must read them
		/// back in this order.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 167, 230, 43, 231, 160, 116, 238, 2
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void writeObject(ObjectOutputStream oos)
		{
			oos.defaultWriteObject();
			oos.writeShort(1);
			oos.writeInt(mLength);
		}

		/// <summary>
		/// Reads back the short written by writeObject without using it, restores mLength, and
		/// clears the buffer reference, which is never serialized.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 175, 230, 160, 129, 231, 97, 236, 159, 184, 
			231, 113
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		})]
		private void readObject(ObjectInputStream ois)
		{
			ois.defaultReadObject();
			ois.readShort();
			mLength = ois.readInt();
			mEncodeBuffer = null;
		}

		/// <summary>
		/// Deserialization constructor for .NET serialization; all restoring is done by the base
		/// class.
		/// </summary>
		[HideFromJava]
		protected Asn1OpenType(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}
	}
}
