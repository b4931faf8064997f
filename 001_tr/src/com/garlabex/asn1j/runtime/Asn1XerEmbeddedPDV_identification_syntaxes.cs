/*
 * Represents a two-field ASN.1 sequence holding the abstract and transfer object identifiers, and
 * converts it to and from BER (buffer and stream), PER and XER/XML. Each codec handles abstract_
 * before transfer on the wire, except the BER buffer encoder, which writes them in the reverse
 * order. Decoders call init() first, so fields from an earlier value never survive a new decode.
 * XML decoding goes through a SAX handler that is cached in handler_ and reset on every
 * getSaxHandler call, so one instance reuses a single handler across parses. ConstructedTag is
 * shared by all instances and is set once by the static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using org.xml.sax;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1XerEmbeddedPDV_identification_syntaxes : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Outer tag for explicit tagging in both BER decode and encode; the static constructor
		/// assigns it and TAG exposes it read-only.
		/// </summary>
		internal static Asn1Tag ConstructedTag;

		public Asn1ObjectIdentifier abstract_;

		public Asn1ObjectIdentifier transfer;

		/// <summary>
		/// Cached SAX handler, created lazily by getSaxHandler; it is excluded from serialization,
		/// so a deserialized object builds a fresh one on first use.
		/// </summary>
		[NonSerialized]
		private Asn1XerSaxHandler handler_;
		/// <summary>
		/// Lets other code in the assembly swap the cached handler, which getSaxHandler will then
		/// reuse instead of creating its own.
		/// </summary>
		internal static void a(Asn1XerEmbeddedPDV_identification_syntaxes owner, Asn1XerSaxHandler handler) { owner.handler_ = handler; }

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return ConstructedTag;
			}
		}

		/// <summary>
		/// Calling any static member runs the static constructor, so this empty method only serves
		/// to guarantee that ConstructedTag is set before use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[LineNumberTable(new byte[]
		{
			92,
			232,
			15,
			231,
			13,
			232,
			83
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XerEmbeddedPDV_identification_syntaxes()
		{
			// Both fields start null through init(), so the encoders that check for null throw
			// Asn1MissingRequiredException until both are assigned.
			this.handler_ = null;
			init();
		}

		[LineNumberTable(new byte[]
		{
			159,
			123,
			136,
			242,
			159,
			188,
			230,
			160,
			127,
			232,
			25,
			231,
			159,
			172,
			245,
			160,
			132,
			232,
			159,
			125,
			246,
			88,
			235,
			160,
			82,
			244,
			49,
			246,
			33,
			235,
			159,
			182,
			249,
			72,
			235,
			104,
			227,
			107,
			241,
			121,
			245,
			48,
			232,
			61,
			150,
			235,
			83,
			244,
			159,
			140,
			246,
			47,
			235,
			160,
			99,
			249,
			48,
			235,
			39,
			227,
			160,
			67,
			241,
			159,
			187,
			232,
			160,
			79,
			232,
			159,
			105,
			191,
			1,
			235,
			83,
			235,
			85,
			236,
			160,
			107
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int tlvLength)
		{
			// With explicit tagging the outer tag is read and its length taken from it; otherwise
			// the caller has already read the tag and passes the length in.
			int length = explicitTagging ? Asn1Type.matchTag(buffer, ConstructedTag) : tlvLength;
			this.init();
			// The context limits element matching to the length of this sequence, so it can tell
			// when the contents are exhausted.
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Tag (128, 0, 0) must come first; if it is absent the sequence is rejected rather
			// than treated as having an empty abstract_.
			if (!context.matchElemTag(128, 0, 0, elemLength, true))
			{
				throw new Asn1MissingRequiredException(buffer, "abstract_");
			}
			int byteCount = buffer.getByteCount();
			buffer.getContext().eventDispatcher.startElement("abstract_", -1);
			this.abstract_ = new Asn1ObjectIdentifier();
			this.abstract_.decode(buffer, false, elemLength.value);
			buffer.getContext().eventDispatcher.endElement("abstract_", -1);
			// Compares the bytes actually consumed with the declared element length; a declared
			// length of -9999 is exempt from this check.
			if (buffer.getByteCount() - byteCount != elemLength.value && elemLength.value != -9999)
			{
				throw new Asn1InvalidLengthException();
			}
			if (!context.matchElemTag(128, 0, 1, elemLength, true))
			{
				throw new Asn1MissingRequiredException(buffer, "transfer");
			}
			byteCount = buffer.getByteCount();
			buffer.getContext().eventDispatcher.startElement("transfer", -1);
			this.transfer = new Asn1ObjectIdentifier();
			this.transfer.decode(buffer, false, elemLength.value);
			buffer.getContext().eventDispatcher.endElement("transfer", -1);
			if (buffer.getByteCount() - byteCount != elemLength.value && elemLength.value != -9999)
			{
				throw new Asn1InvalidLengthException();
			}
			// Leftover content is only rejected when the next tag repeats a field tag, which
			// catches duplicated or reordered fields; other trailing tags are not rejected here.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(128, 0, 0) || nextTag.equals(128, 0, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// When the explicit outer length was -9999 the contents end with an end-of-contents
			// marker, which must be consumed so the caller's position is correct.
			if (explicitTagging && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			125,
			136,
			226,
			76,
			232,
			159,
			180,
			246,
			98,
			238,
			160,
			69,
			241,
			82,
			36,
			249,
			57,
			240,
			92,
			232,
			159,
			171,
			246,
			160,
			82,
			110,
			241,
			9,
			228,
			85,
			249,
			159,
			148,
			240,
			91,
			227,
			160,
			118,
			239,
			159,
			161
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			// Fields are written in reverse of the order decode reads them, transfer first; each
			// length returned covers the identifier's contents plus its own tag and length header.
			int totalLength = 0;
			int length;
			if (this.transfer == null)
			{
				throw new Asn1MissingRequiredException("transfer");
			}
			buffer.getContext().eventDispatcher.startElement("transfer", -1);
			length = this.transfer.encode(buffer, false);
			length += buffer.encodeTagAndLength(128, 0, 1, length);
			totalLength += length;
			buffer.getContext().eventDispatcher.endElement("transfer", -1);
			if (this.abstract_ == null)
			{
				throw new Asn1MissingRequiredException("abstract_");
			}
			buffer.getContext().eventDispatcher.startElement("abstract_", -1);
			length = this.abstract_.encode(buffer, false);
			length += buffer.encodeTagAndLength(128, 0, 0, length);
			totalLength += length;
			buffer.getContext().eventDispatcher.endElement("abstract_", -1);
			// The outer tag and length go after both fields because the length written is the sum
			// accumulated in totalLength; the returned value includes that header too.
			if (explicitTagging)
			{
				totalLength += buffer.encodeTagAndLength(ConstructedTag, totalLength);
			}
			return totalLength;
		}

		[LineNumberTable(new byte[]
		{
			159,
			139,
			98,
			227,
			77,
			235,
			160,
			69,
			246,
			87,
			237,
			37,
			13,
			246,
			115,
			246,
			159,
			160,
			237,
			104,
			237,
			31,
			246,
			99,
			227,
			85,
			232,
			159,
			180
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1BerOutputStream os, bool explicitTagging)
		{
			// The stream form opens the explicit wrapper with an open-ended length and closes it
			// with an end-of-contents marker, so the total size never has to be computed in
			// advance.
			if (explicitTagging)
			{
				os.encodeTagAndIndefLen(ConstructedTag);
			}
			os.getContext().eventDispatcher.startElement("abstract_", -1);
			os.encodeTag(128, 0, 0);
			this.abstract_.encode(os, false);
			os.getContext().eventDispatcher.endElement("abstract_", -1);
			os.getContext().eventDispatcher.startElement("transfer", -1);
			os.encodeTag(128, 0, 1);
			this.transfer.encode(os, false);
			os.getContext().eventDispatcher.endElement("transfer", -1);
			if (explicitTagging)
			{
				os.encodeEOC();
			}
		}

		[LineNumberTable(new byte[]
		{
			9,
			230,
			70,
			235,
			109,
			236,
			41,
			235,
			159,
			173,
			238,
			79
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			// PER carries no tags or lengths here, so the two identifiers are read back purely by
			// position and must match the order used by the PER encode.
			this.init();
			this.abstract_ = new Asn1ObjectIdentifier();
			this.abstract_.decode(buffer);
			this.transfer = new Asn1ObjectIdentifier();
			this.transfer.decode(buffer);
		}

		[LineNumberTable(new byte[]
		{
			159,
			117,
			166,
			232,
			49,
			246,
			49,
			236,
			113,
			249,
			96,
			240,
			38,
			232,
			159,
			162,
			246,
			78,
			236,
			85,
			249,
			33,
			240,
			84
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			// Each field is checked just before it is written, so a null transfer throws only
			// after abstract_ has already been written to the buffer.
			if (this.abstract_ == null)
			{
				throw new Asn1MissingRequiredException("abstract_");
			}
			buffer.getContext().eventDispatcher.startElement("abstract_", -1);
			this.abstract_.encode(buffer);
			buffer.getContext().eventDispatcher.endElement("abstract_", -1);
			if (this.transfer == null)
			{
				throw new Asn1MissingRequiredException("transfer");
			}
			buffer.getContext().eventDispatcher.startElement("transfer", -1);
			this.transfer.encode(buffer);
			buffer.getContext().eventDispatcher.endElement("transfer", -1);
		}

		[LineNumberTable(new byte[]
		{
			17,
			234,
			93,
			231,
			9,
			230,
			160,
			83,
			246,
			159,
			188,
			241,
			160,
			67,
			246,
			159,
			161,
			246,
			79,
			241,
			44,
			246,
			160,
			115,
			230,
			159,
			165,
			233,
			25
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encode(Asn1XerEncoder encoder, string elemName)
		{
			// With no element name supplied the wrapper element is called SEQUENCE.
			if (elemName == null)
			{
				elemName = "SEQUENCE";
			}
			encoder.encodeStartElement(elemName);
			// The level is raised around the child elements and lowered before the closing tag, so
			// the children nest one level deeper.
			encoder.incrLevel();
			encoder.getContext().eventDispatcher.startElement("abstract_", -1);
			// The XML element is named abstract without the underscore, while the dispatched event
			// still uses the field name abstract_.
			this.abstract_.encode(encoder, "abstract");
			encoder.getContext().eventDispatcher.endElement("abstract_", -1);
			encoder.getContext().eventDispatcher.startElement("transfer", -1);
			this.transfer.encode(encoder, "transfer");
			encoder.getContext().eventDispatcher.endElement("transfer", -1);
			encoder.decrLevel();
			encoder.encodeEndElement(elemName);
		}

		[LineNumberTable(new byte[]
		{
			27,
			232,
			159,
			190,
			236,
			105,
			236,
			160,
			83
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (this.handler_ == null)
			{
				this.handler_ = new EmbeddedPdvSyntaxesSaxHandler(this);
			}
			// Init(0) runs on every call, so a reused handler starts from its initial state for
			// each new parse.
			this.handler_.Init(0);
			return this.handler_;
		}

		public virtual void init()
		{
			this.abstract_ = null;
			this.transfer = null;
		}

		[LineNumberTable(new byte[]
		{
			81,
			231,
			159,
			180,
			231,
			59,
			231,
			77,
			231,
			23,
			231,
			160,
			90,
			249,
			37,
			2,
			225,
			6,
			241,
			55
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void decodeElement(object reader, InputSource ins)
		{
			// The reader is passed untyped and cast here, so anything that is not an XMLReader
			// fails with a cast exception before any parsing starts.
			XMLReader xmlReader = (XMLReader)reader;
			try
			{
				Asn1XerSaxHandler saxHandler = this.getSaxHandler();
				// Passing null for the element name leaves the handler without a fixed element
				// name for this parse.
				saxHandler.setXMLElemName(null);
				xmlReader.setContentHandler(saxHandler);
				xmlReader.setErrorHandler(saxHandler);
				xmlReader.parse(ins);
			}
			catch (SAXException e)
			{
				// Parse errors are rethrown as Asn1Exception carrying only the SAX exception's
				// text, so callers catch a single exception type.
				throw new Asn1Exception(e.toString());
			}
		}

		[LineNumberTable(new byte[]
		{
			7,
			168,
			231,
			118,
			231,
			159,
			162,
			231,
			160,
			88
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XerEmbeddedPDV_identification_syntaxes(Asn1ObjectIdentifier abstractSyntax, Asn1ObjectIdentifier transferSyntax)
		{
			this.handler_ = null;
			this.abstract_ = abstractSyntax;
			this.transfer = transferSyntax;
		}

		[LineNumberTable(new byte[]
		{
			79,
			232,
			39,
			231,
			101,
			236,
			159,
			144,
			236,
			89
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1XerEmbeddedPDV_identification_syntaxes(int[] abstractSyntax, int[] transferSyntax)
		{
			// Builds both identifiers from the given integer arrays; the arrays are handed to the
			// Asn1ObjectIdentifier constructor as they are.
			this.handler_ = null;
			this.abstract_ = new Asn1ObjectIdentifier(abstractSyntax);
			this.transfer = new Asn1ObjectIdentifier(transferSyntax);
		}

		[LineNumberTable(new byte[]
		{
			159,
			159,
			230,
			160,
			119,
			234,
			0,
			231,
			126,
			232,
			27,
			234,
			159,
			191,
			243,
			103,
			226,
			160,
			68,
			232,
			159,
			144,
			234,
			160,
			89,
			243,
			159,
			177,
			226,
			160,
			65
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			// Two fields are equal when both are null or when equals on this object's field
			// returns true, so a null field never equals a non-null one.
			if (this == obj)
			{
				return true;
			}
			if (!(obj is Asn1XerEmbeddedPDV_identification_syntaxes))
			{
				return false;
			}
			Asn1XerEmbeddedPDV_identification_syntaxes other = (Asn1XerEmbeddedPDV_identification_syntaxes)obj;
			if (this.abstract_ == null)
			{
				if (other.abstract_ != null)
				{
					return false;
				}
			}
			else if (!this.abstract_.equals(other.abstract_))
			{
				return false;
			}
			if (this.transfer == null)
			{
				if (other.transfer != null)
				{
					return false;
				}
			}
			else if (!this.transfer.equals(other.transfer))
			{
				return false;
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			31,
			226,
			4,
			249,
			76,
			249,
			125
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Null fields are skipped rather than hashed as zero; for example, with only abstract_
			// set and its hash h, the result is 31 + h, and with both null it is 1.
			int hash = 1;
			if (this.abstract_ != null)
			{
				hash = 31 * hash + this.abstract_.hashCode();
			}
			if (this.transfer != null)
			{
				hash = 31 * hash + this.transfer.hashCode();
			}
			return hash;
		}

		[LineNumberTable(new byte[]
		{
			55,
			239,
			159,
			187
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(object reader, string xmlDocUrl)
		{
			this.decodeElement(reader, new InputSource(xmlDocUrl));
		}

		[LineNumberTable(new byte[]
		{
			70,
			239,
			10
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(object reader, InputStream ins)
		{
			this.decodeElement(reader, new InputSource(ins));
		}

		[LineNumberTable(new byte[]
		{
			30,
			232,
			30,
			255,
			1,
			82,
			252,
			125,
			252,
			38,
			232,
			115,
			237,
			27
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream ps, string varName, int indent)
		{
			// Fields that are null are left out of the printed block, and each printed field is
			// indented one level deeper than the braces.
			Asn1Type.indent(ps, indent);
			ps.println(new java.lang.StringBuffer().append(varName).append(" {").toString());
			if (this.abstract_ != null)
			{
				this.abstract_.print(ps, "abstract_", indent + 1);
			}
			if (this.transfer != null)
			{
				this.transfer.print(ps, "transfer", indent + 1);
			}
			Asn1Type.indent(ps, indent);
			ps.println("}");
		}

		[LineNumberTable(68)]
		internal static Asn1XerSaxHandler AssignSaxHandler(Asn1XerEmbeddedPDV_identification_syntaxes xe, Asn1XerSaxHandler hdl)
		{
			// Same effect as a, but returns the handler so the caller can use it in the same
			// expression.
			xe.handler_ = hdl;
			return hdl;
		}

		[LineNumberTable(new byte[]
		{
			29,
			242,
			159,
			184
		})]
		static Asn1XerEmbeddedPDV_identification_syntaxes()
		{
			// Runs once per type before any static member is used, so TAG and the BER codecs
			// always see this value.
			ConstructedTag = new Asn1Tag(128, 32, 0);
		}

		[HideFromJava]
		protected Asn1XerEmbeddedPDV_identification_syntaxes(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
