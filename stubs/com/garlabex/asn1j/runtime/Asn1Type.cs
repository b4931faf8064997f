// Stand-in for the ASN.1 runtime's Asn1Type (missing core of com.garlabex.asn1j.runtime): base of every ASN.1 value class.
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public abstract class Asn1Type : java.lang.Object
	{
		// Length value the BER decoders report for an indefinite-length element.
		public const int INDEFINITE_LENGTH = -9999;

		// Universal tag numbers named by callers.
		public const short BIT_STRING = 3;
		public const short REAL = 9;

		protected Asn1Type()
		{
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1Type(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Hands the run-time key to the runtime's utility, which keeps it.</summary>
		public static void setKey(byte[] key)
		{
			Asn1Utility.GetInstance().setKey(key);
		}

		/// <summary>
		/// Reads the next tag and length; returns the length (INDEFINITE_LENGTH for the indefinite form)
		/// or throws Asn1TagMatchFailedException naming the expected and the parsed tag.
		/// </summary>
		public static int matchTag(Asn1BerDecodeBuffer buffer, Asn1Tag tag)
		{
			return matchTag(buffer, tag.mClass, tag.mForm, tag.mIDCode);
		}

		public static int matchTag(Asn1BerDecodeBuffer buffer, short tagClass, short tagForm, int idCode)
		{
			IntHolder length = new IntHolder();
			Asn1Tag parsed = new Asn1Tag();
			if (!buffer.matchTag(tagClass, tagForm, idCode, parsed, length))
			{
				throw new Asn1TagMatchFailedException(buffer, new Asn1Tag(tagClass, tagForm, idCode), parsed);
			}
			return length.value;
		}

		/// <summary>Writes three blanks per nesting level (the instance form used by print).</summary>
		public void indent(java.io.PrintStream @out, int level)
		{
			writeIndent(@out, level);
		}

		/// <summary>Static form, called as Asn1Type.indent(out, level).</summary>
		public static void indent(java.io.PrintStream @out, long level)
		{
			writeIndent(@out, (int)level);
		}

		private static void writeIndent(java.io.PrintStream @out, int level)
		{
			for (int i = 0; i < level * 3; i++)
			{
				@out.print(' ');
			}
		}

		// ---- BER ----

		public virtual void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			throw new Asn1Exception("BER decoding is not supported by " + GetType().FullName);
		}

		public virtual void decode(Asn1BerDecodeBuffer buffer)
		{
			decode(buffer, true, 0);
		}

		public virtual int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			throw new Asn1Exception("BER encoding is not supported by " + GetType().FullName);
		}

		public virtual int encode(Asn1BerEncodeBuffer buffer)
		{
			return encode(buffer, true);
		}

		public virtual void encode(Asn1BerOutputStream stream, bool @explicit)
		{
			// Encodes into a buffer first and streams the finished bytes.
			Asn1BerEncodeBuffer buffer = stream.isBER() ? new Asn1BerEncodeBuffer() : new Asn1DerEncodeBuffer();
			encode(buffer, @explicit);
			buffer.write(stream);
		}

		public virtual void encode(Asn1BerOutputStream stream)
		{
			encode(stream, true);
		}

		// ---- PER ----

		public virtual void decode(Asn1PerDecodeBuffer buffer)
		{
			throw new Asn1Exception("PER decoding is not supported by " + GetType().FullName);
		}

		public virtual void encode(Asn1PerEncodeBuffer buffer)
		{
			throw new Asn1Exception("PER encoding is not supported by " + GetType().FullName);
		}

		public virtual void encode(Asn1PerOutputStream stream)
		{
			encode(stream.encodeBuffer);
			stream.FlushCompleteBytes(false);
		}

		// ---- XER / XML ----

		public virtual void encode(Asn1XerEncoder encoder, string elemName)
		{
			throw new Asn1Exception("XER encoding is not supported by " + GetType().FullName);
		}

		public virtual void encode(Asn1XerEncoder encoder)
		{
			encode(encoder, null);
		}

		public virtual void encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix)
		{
			throw new Asn1Exception("XML encoding is not supported by " + GetType().FullName);
		}

		/// <summary>
		/// Decodes an XER/XML document read by the SAX reader (org.xml.sax.XMLReader) given as first
		/// argument. Here the document is one element whose text is the value (decodeXML); constructed
		/// types bring their own handlers.
		/// </summary>
		public virtual void decode(object reader, string xmlURI)
		{
			ParseSimpleType(reader, new org.xml.sax.InputSource(xmlURI));
		}

		public virtual void decode(object reader, java.io.InputStream inputStream)
		{
			ParseSimpleType(reader, new org.xml.sax.InputSource(inputStream));
		}

		private void ParseSimpleType(object reader, org.xml.sax.InputSource source)
		{
			org.xml.sax.XMLReader xmlReader = reader as org.xml.sax.XMLReader;
			if (xmlReader == null)
			{
				throw new Asn1Exception("An org.xml.sax.XMLReader is needed to decode XML");
			}
			Asn1XmlSaxSimpleType handler = new Asn1XmlSaxSimpleType(this);
			xmlReader.setContentHandler(handler);
			xmlReader.setErrorHandler(handler);
			try
			{
				xmlReader.parse(source);
			}
			catch (org.xml.sax.SAXException e)
			{
				throw new Asn1Exception(e.Message);
			}
		}

		/// <summary>Sets the value from the character data of an XML element.</summary>
		public virtual void decodeXML(string text, string qName)
		{
			throw new Asn1Exception("XML value decoding is not supported by " + GetType().FullName);
		}

		// ---- other ----

		public virtual int getLength()
		{
			return 0;
		}

		public virtual bool isOpenType()
		{
			return false;
		}

		public virtual void print(java.io.PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			@out.println(varName + " = " + toString());
		}

		/// <summary>
		/// The text print writes for this value (without a name) when the type prints itself;
		/// otherwise the plain object text.
		/// </summary>
		public override string toString()
		{
			System.Reflection.MethodInfo printMethod = GetType().GetMethod("print", new System.Type[] { typeof(java.io.PrintStream), typeof(string), typeof(int) });
			if (printMethod == null || printMethod.DeclaringType == typeof(Asn1Type))
			{
				return base.toString();
			}
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			java.io.PrintStream ps = new java.io.PrintStream(bytes);
			print(ps, "", 0);
			ps.flush();
			return System.Text.Encoding.UTF8.GetString(bytes.toByteArray()).Trim();
		}
	}
}
