/*
 * Holds an ASN.1 embedded-PDV value made of an identification, an optional object descriptor and
 * an octet-string data value, and converts it to and from BER (buffer and stream), PER and XER,
 * with XML input read through a SAX handler. Every codec walks the three fields in a fixed order
 * and reports each one to the context's event dispatcher with matching start and end element
 * calls. BER and PER decoding call init first, so no field from an earlier value survives. The SAX
 * handler is created lazily, kept per instance, and reset before each parse.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1XerEmbeddedPDV : Asn1Type
	{
		/// <summary>
		/// Read-only public view of DefaultTag, which the static constructor sets.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return DefaultTag;
			}
		}

		/// <summary>
		/// Resets all three fields to null. Both BER decode and PER decode call this first, so a
		/// field that is absent from the input stays null.
		/// </summary>
		public virtual void init()
		{
			identification = null;
			data_value_descriptor = null;
			data_value = null;
		}

		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[LineNumberTable(new byte[]
		{
			30, 231, 111, 231, 80, 231, 78, 
			231, 159, 148, 231, 160, 85, 249, 
			8, 226, 16, 225, 160, 88, 241, 104
		})]
		private void ParseXml(object aa, org.xml.sax.InputSource ac)
		{
			// The caller must pass an org.xml.sax.XMLReader; any other object fails this cast.
			org.xml.sax.XMLReader xmlreader = (org.xml.sax.XMLReader)aa;
			try
			{
				Asn1XerSaxHandler handler = getSaxHandler();
				// Clearing the element name before parsing lets the handler accept whichever root
				// element name the input uses.
				handler.setXMLElemName(null);
				// One handler serves as both the content handler and the error handler, so parse
				// errors are routed to the same object that builds the value.
				xmlreader.setContentHandler(handler);
				xmlreader.setErrorHandler(handler);
				xmlreader.parse(ac);
			}
			catch (org.xml.sax.SAXException ex)
			{
				// A SAXException is rethrown as an Asn1Exception carrying its text. An IOException
				// from parse is not caught here and reaches the caller unchanged.
				org.xml.sax.SAXException ex2 = ByteCodeHelper.MapException<org.xml.sax.SAXException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				string str = ex2.toString();
				throw new Asn1Exception(str);
			}
		}

		[LineNumberTable(new byte[]
		{
			42, 239, 14
		})]
		static Asn1XerEmbeddedPDV()
		{
			// Default outer tag with the values (0, 32, 11). BER encode and decode use it whenever
			// the tagged flag is set.
			DefaultTag = new Asn1Tag((short)0, (short)32, 11);
		}

		[LineNumberTable(9, 232, 15, 236, 55, 236, 160, 170)]
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			// The handler is bound to this instance and reused for later parses. Because the field
			// is NonSerialized, a deserialized copy starts with null and builds a new handler
			// here.
			if (saxHandler == null)
			{
				saxHandler = new EmbeddedPdvSaxHandler2(this);
			}
			// Init(0) runs on every call, not only when the handler is first created, so each
			// parse starts from a reset handler.
			saxHandler.Init(0);
			return saxHandler;
		}

		[LineNumberTable(97, 232, 43, 231, 159, 177, 232, 160, 135)]
		public Asn1XerEmbeddedPDV()
		{
			saxHandler = null;
			init();
		}

		[LineNumberTable(35, 232, 3, 231, 160, 106, 231, 22, 231, 160, 109, 231, 159, 110)]
		public Asn1XerEmbeddedPDV(Asn1XerEmbeddedPDV_identification axepdv, Asn1ObjectDescriptor aod, Asn1OctetString aos)
		{
			// identification and data_value_descriptor are stored as given, so a null descriptor
			// simply means the optional field is absent.
			saxHandler = null;
			identification = axepdv;
			data_value_descriptor = aod;
			data_value = aos;
		}

		[LineNumberTable(new byte[]
		{
			160, 88, 232, 7, 231, 72, 231, 106, 231, 159, 
			90
		})]
		public Asn1XerEmbeddedPDV(Asn1XerEmbeddedPDV_identification axepdv, Asn1OctetString aos)
		{
			saxHandler = null;
			identification = axepdv;
			data_value = aos;
		}

		[LineNumberTable(new byte[]
		{
			159, 161, 232, 120, 231, 160, 90, 231, 4, 236, 
			79, 236, 0
		})]
		public Asn1XerEmbeddedPDV(Asn1XerEmbeddedPDV_identification axepdv, string str, byte[] barr)
		{
			saxHandler = null;
			identification = axepdv;
			// The string and byte array are wrapped in new ASN.1 objects, so later encoders see
			// ordinary descriptor and octet-string fields.
			data_value_descriptor = new Asn1ObjectDescriptor(str);
			data_value = new Asn1OctetString(barr);
		}

		[LineNumberTable(new byte[]
		{
			89, 232, 49, 231, 57, 231, 44, 236, 22
		})]
		public Asn1XerEmbeddedPDV(Asn1XerEmbeddedPDV_identification axepdv, byte[] barr)
		{
			saxHandler = null;
			identification = axepdv;
			data_value = new Asn1OctetString(barr);
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 230, 160, 98, 234, 12, 231, 160, 106, 
			232, 159, 109, 234, 160, 97, 243, 16, 226, 80, 
			232, 69, 234, 160, 81, 243, 159, 139, 226, 159, 
			188, 232, 160, 150, 234, 29, 243, 89, 2
		})]
		public override bool equals(object obj)
		{
			// Fields are compared pairwise. A null field matches only a null field, and a non-null
			// field uses its own equals.
			if (this == obj)
			{
				return true;
			}
			if (!(obj is Asn1XerEmbeddedPDV))
			{
				return false;
			}
			Asn1XerEmbeddedPDV asn1XerEmbeddedPDV = (Asn1XerEmbeddedPDV)obj;
			if (identification == null)
			{
				if (asn1XerEmbeddedPDV.identification != null)
				{
					return false;
				}
			}
			else if (!identification.equals(asn1XerEmbeddedPDV.identification))
			{
				return false;
			}
			if (data_value_descriptor == null)
			{
				if (asn1XerEmbeddedPDV.data_value_descriptor != null)
				{
					return false;
				}
			}
			else if (!data_value_descriptor.equals(asn1XerEmbeddedPDV.data_value_descriptor))
			{
				return false;
			}
			if (data_value == null)
			{
				if (asn1XerEmbeddedPDV.data_value != null)
				{
					return false;
				}
			}
			else if (!data_value.equals(asn1XerEmbeddedPDV.data_value))
			{
				return false;
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			96, 226, 159, 151, 249, 160, 145, 249, 159, 131, 
			249, 101
		})]
		public override int hashCode()
		{
			// Null fields are skipped rather than hashed as zero. Example: only data_value set,
			// with hash h, gives 31*1+h = 31+h; all three null gives 1.
			int num = 1;
			if (identification != null)
			{
				num = 31 * num + identification.hashCode();
			}
			if (data_value_descriptor != null)
			{
				num = 31 * num + data_value_descriptor.hashCode();
			}
			if (data_value != null)
			{
				num = 31 * num + data_value.hashCode();
			}
			return num;
		}

		[LineNumberTable(new byte[]
		{
			159, 102, 168, 242, 10, 230, 96, 232, 159, 184, 
			231, 160, 87, 243, 159, 189, 246, 52, 235, 125, 
			244, 19, 153, 241, 160, 101, 213, 232, 43, 246, 
			46, 235, 83, 244, 60, 246, 159, 144, 171, 249, 
			88, 235, 47, 245, 127, 232, 114, 246, 159, 106, 
			235, 160, 113, 244, 159, 152, 246, 160, 114, 235, 
			85, 249, 159, 102, 235, 160, 89, 227, 159, 151, 
			177, 200, 232, 160, 81, 255, 18, 113, 235, 2, 
			235, 82, 236, 159, 191
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			int num = b ? 1 : 0;
			// With the tag flag set, the outer DefaultTag is matched and its returned length is
			// used. Otherwise the caller-supplied length i bounds the contents.
			int num3 = (num != 0) ? Asn1Type.matchTag(abdb, DefaultTag) : i;
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(abdb, num3);
			IntHolder intHolder = new IntHolder();
			// identification is required and is matched under tag (128, 32, 0). If it is missing,
			// decoding stops with a missing-required exception.
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, false))
			{
				abdb.getContext().eventDispatcher.startElement("identification", -1);
				identification = new Asn1XerEmbeddedPDV_identification();
				identification.decode(abdb, true, intHolder.value);
				abdb.getContext().eventDispatcher.endElement("identification", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "identification");
			}
			if (asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true))
			{
				// Bytes read are counted from here so the descriptor's consumed length can be
				// checked against the length that matchElemTag reported.
				int pos = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(abdb, false, intHolder.value);
				abdb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				int byteCount = abdb.getByteCount() - pos;
				// A mismatch fails the decode unless the reported length is -9999, in which case
				// no check is made.
				if (byteCount != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// data_value is required. Its tag (128, 0, 2) must follow identification and the
			// optional descriptor.
			if (asn1BerDecodeContext.matchElemTag(128, 0, 2, intHolder, true))
			{
				int pos = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("data_value", -1);
				data_value = new Asn1OctetString();
				data_value.decode(abdb, false, intHolder.value);
				abdb.getContext().eventDispatcher.endElement("data_value", -1);
				int byteCount = abdb.getByteCount() - pos;
				if (byteCount != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "data_value");
			}
			// If contents remain and the next tag is one of the three field tags, a field is
			// repeating after data_value, so this is reported as a sequence-order error.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = abdb.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 0, 1) || asn1Tag.equals(128, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// Only when the outer tag was matched and its length came back as -9999 does this read
			// one more tag, Asn1Tag.azk.
			if (num != 0 && num3 == -9999)
			{
				Asn1Type.matchTag(abdb, Asn1Tag.azk);
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 112, 168, 226, 73, 232, 159, 181, 246, 33, 
			238, 160, 84, 241, 160, 88, 228, 159, 183, 249, 
			117, 240, 159, 179, 232, 160, 66, 246, 159, 132, 
			238, 87, 241, 160, 108, 228, 159, 145, 246, 41, 
			232, 76, 246, 27, 238, 99, 228, 160, 72, 249, 
			82, 240, 159, 147, 227, 58, 239, 160, 81
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int num = b ? 1 : 0;
			// The running total of bytes written. Fields are written in the reverse of the order
			// decode reads them: data_value, then the descriptor, then identification.
			int num3 = 0;
			if (data_value != null)
			{
				abeb.getContext().eventDispatcher.startElement("data_value", -1);
				int num4 = data_value.encode(abeb, false);
				// The context tag (128, 0, 2) and length go in after the content is written,
				// because the content's size must be known first.
				num4 += abeb.encodeTagAndLength(128, 0, 2, num4);
				num3 += num4;
				abeb.getContext().eventDispatcher.endElement("data_value", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("data_value");
			}
			if (data_value_descriptor != null)
			{
				abeb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				int num4 = data_value_descriptor.encode(abeb, false);
				num4 += abeb.encodeTagAndLength(128, 0, 1, num4);
				num3 += num4;
				abeb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			if (identification != null)
			{
				abeb.getContext().eventDispatcher.startElement("identification", -1);
				// identification is encoded with its own tagging (flag true), so no context tag
				// and length are added here.
				int num4 = identification.encode(abeb, true);
				num3 += num4;
				abeb.getContext().eventDispatcher.endElement("identification", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("identification");
			}
			if (num != 0)
			{
				// The outer tag and length are added last and wrap the total content length.
				num3 += abeb.encodeTagAndLength(DefaultTag, num3);
			}
			return num3;
		}

		[LineNumberTable(new byte[]
		{
			159, 99, 66, 227, 159, 146, 235, 30, 246, 41, 
			237, 160, 150, 246, 3, 232, 85, 246, 159, 175, 
			237, 160, 87, 237, 43, 246, 160, 94, 246, 6, 
			237, 42, 237, 57, 246, 86, 227, 123, 232, 159, 112
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			int num = b ? 1 : 0;
			if (num != 0)
			{
				// With the tag flag set, the stream form uses an indefinite length closed by the
				// EOC written at the end. This method makes no null checks, so identification and
				// data_value must be set beforehand.
				abos.encodeTagAndIndefLen(DefaultTag);
			}
			abos.getContext().eventDispatcher.startElement("identification", -1);
			identification.encode(abos, true);
			abos.getContext().eventDispatcher.endElement("identification", -1);
			if (data_value_descriptor != null)
			{
				abos.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				abos.encodeTag(128, 0, 1);
				data_value_descriptor.encode(abos, false);
				abos.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			abos.getContext().eventDispatcher.startElement("data_value", -1);
			abos.encodeTag(128, 0, 2);
			data_value.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("data_value", -1);
			if (num != 0)
			{
				abos.encodeEOC();
			}
		}

		[LineNumberTable(new byte[]
		{
			18, 230, 160, 101, 236, 159, 169, 139, 236, 113, 
			227, 159, 146, 235, 160, 170, 243, 159, 146, 231, 
			1, 235, 160, 131, 238, 26
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			init();
			// The descriptor-present bit comes before identification in PER. It must be read first
			// to match encode(Asn1PerEncodeBuffer), which writes that bit before any field.
			bool flag = apdb.decodeBit("data_value_descriptorPresent");
			identification = new Asn1XerEmbeddedPDV_identification();
			identification.decode(apdb);
			if (flag)
			{
				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(apdb);
			}
			else
			{
				// Set explicitly so the absent case is plain, although init has already cleared
				// the field.
				data_value_descriptor = null;
			}
			data_value = new Asn1OctetString();
			data_value.decode(apdb);
		}

		[LineNumberTable(new byte[]
		{
			159, 134, 70, 243, 108, 232, 5, 246, 82, 236, 
			82, 249, 24, 240, 160, 146, 232, 33, 246, 120, 
			236, 70, 246, 159, 72, 232, 160, 169, 246, 55, 
			236, 75, 249, 159, 144, 240, 160, 118
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			// The presence bit is written before any null checks. A missing required field
			// therefore throws after this bit is already in the buffer.
			apeb.encodeBit(data_value_descriptor != null, null);
			if (identification != null)
			{
				apeb.getContext().eventDispatcher.startElement("identification", -1);
				identification.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("identification", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("identification");
			}
			if (data_value_descriptor != null)
			{
				apeb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			if (data_value != null)
			{
				apeb.getContext().eventDispatcher.startElement("data_value", -1);
				data_value.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("data_value", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("data_value");
			}
		}

		[LineNumberTable(new byte[]
		{
			23, 239, 103
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(object obj, string str)
		{
			ParseXml(obj, new org.xml.sax.InputSource(str));
		}

		[LineNumberTable(new byte[]
		{
			31, 239, 159, 182
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(object obj, java.io.InputStream ıs)
		{
			ParseXml(obj, new org.xml.sax.InputSource(ıs));
		}

		[LineNumberTable(new byte[]
		{
			61, 234, 160, 90, 231, 159, 157, 230, 159, 175, 
			246, 51, 241, 160, 184, 54, 232, 72, 246, 14, 
			241, 159, 178, 246, 29, 246, 37, 241, 160, 87, 
			246, 159, 176, 230, 118, 233, 159, 189
		})]
		[ThrowsAttribute(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1XerEncoder axe, string str)
		{
			if (str == null)
			{
				// Without a caller-supplied name, the element is written as EmbeddedPDV.
				str = "EmbeddedPDV";
			}
			axe.encodeStartElement(str);
			// Raises the nesting level for the child elements. decrLevel below must run before the
			// end element, to restore the parent's level.
			axe.incrLevel();
			axe.getContext().eventDispatcher.startElement("identification", -1);
			// XER element names use hyphens (data-value-descriptor, data-value), while the
			// dispatcher events keep the underscore field names.
			identification.encode(axe, "identification");
			axe.getContext().eventDispatcher.endElement("identification", -1);
			if (data_value_descriptor != null)
			{
				axe.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor.encode(axe, "data-value-descriptor");
				axe.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			axe.getContext().eventDispatcher.startElement("data_value", -1);
			data_value.encode(axe, "data-value");
			axe.getContext().eventDispatcher.endElement("data_value", -1);
			axe.decrLevel();
			axe.encodeEndElement(str);
		}

		[LineNumberTable(new byte[]
		{
			159, 164, 232, 160, 146, 255, 1, 159, 142, 232, 
			160, 119, 244, 159, 173, 232, 159, 178, 244, 160, 
			158, 252, 159, 131, 232, 160, 119, 237, 159, 140
		})]
		public override void print(java.io.PrintStream ps, string str, int i)
		{
			indent(ps, i);
			// Prints "name {" at depth i, each present field at depth i+1, and the closing brace
			// at depth i again. Null fields are left out.
			string header = new java.lang.StringBuffer().append(str).append(" {").toString();
			ps.println(header);
			if (identification != null)
			{
				identification.print(ps, "identification", i + 1);
			}
			if (data_value_descriptor != null)
			{
				data_value_descriptor.print(ps, "data_value_descriptor", i + 1);
			}
			if (data_value != null)
			{
				data_value.print(ps, "data_value", i + 1);
			}
			indent(ps, i);
			ps.println("}");
		}

		[LineNumberTable(2)]
		internal static Asn1XerSaxHandler AssignSaxHandler(Asn1XerEmbeddedPDV target, Asn1XerSaxHandler handler)
		{
			// Stores the given handler on the target and returns it. getSaxHandler will then reuse
			// this handler instead of creating one.
			target.saxHandler = handler;
			return handler;
		}

		[HideFromJava]
		protected Asn1XerEmbeddedPDV(SerializationInfo aa, StreamingContext ac) : base(aa, ac)
		{
		}

		private const long serialVersionUID = 55L;

		/// <summary>
		/// Set once in the static constructor and shared by all instances.
		/// </summary>
		internal static Asn1Tag DefaultTag;

		/// <summary>
		/// Required in BER, PER and XER encoding. A null value makes the buffer and PER encoders
		/// throw Asn1MissingRequiredException.
		/// </summary>
		public Asn1XerEmbeddedPDV_identification identification;

		/// <summary>
		/// The only optional field. Null means absent: no tagged element, a PER presence bit of
		/// false, and no XER element.
		/// </summary>
		public Asn1ObjectDescriptor data_value_descriptor;

		/// <summary>
		/// Required like identification and checked the same way by the buffer and PER encoders.
		/// </summary>
		public Asn1OctetString data_value;

		[NonSerialized]
		private Asn1XerSaxHandler saxHandler;
		internal static void a(Asn1XerEmbeddedPDV owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }
	}
}
