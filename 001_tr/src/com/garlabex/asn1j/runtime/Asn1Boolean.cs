/*
 * Holds one BOOLEAN and converts it to and from BER (buffer or stream), PER (one bit), XER/XML
 * text and JSON. BER content is one octet: 0 for false, and a shared, configurable nonzero byte
 * for true. The tag, the shared TRUE/FALSE instances and that byte are static and set in the
 * static constructor, so setTrueEncodedByte affects every instance. Text decoding accepts only
 * "true" or "false" after trimming.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1Boolean : Asn1Type
	{
		internal static Asn1Tag BooleanTag;
		internal static Asn1Boolean TrueInstance;
		internal static Asn1Boolean FalseInstance;

		/// <summary>
		/// Marked NonSerialized, so writeObject and readObject carry it explicitly.
		/// </summary>
		[NonSerialized]
		public bool value;

		/// <summary>
		/// Byte written for true in BER content, starting as 0xFF and shared by all instances.
		/// </summary>
		private static byte trueEncodedByte;

		private const long serialVersionUID = 6822741769471077623L;

		/// <summary>
		/// The body is empty, but calling a static member makes the runtime run the static
		/// constructor first, so the tag and shared instances exist afterwards.
		/// </summary>
		public static void Initialize()
		{
		}

		static Asn1Boolean()
		{
			BooleanTag = new Asn1Tag((short)0, (short)0, 1);
			TrueInstance = new Asn1Boolean(true);
			FalseInstance = new Asn1Boolean(false);
			trueEncodedByte = 0xFF;
		}

		public Asn1Boolean(bool value)
		{
			this.value = value;
		}

		public Asn1Boolean()
		{
			value = false;
		}

		protected Asn1Boolean(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public static Asn1Tag TAG
		{
			get { return BooleanTag; }
		}

		public static Asn1Boolean TRUE_VALUE
		{
			get { return TrueInstance; }
		}

		public static Asn1Boolean FALSE_VALUE
		{
			get { return FalseInstance; }
		}

		public virtual void decodeXER(string text, string attributes)
		{
			// Surrounding whitespace is trimmed, so " true\n" decodes, but the match is case
			// sensitive, so "TRUE" throws.
			text = java.lang.String.instancehelper_trim(text);
			if (text == "true")
			{
				value = true;
				return;
			}
			if (text == "false")
			{
				value = false;
				return;
			}
			throw new Asn1Exception("Invalid BOOLEAN value");
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			if (explicitTagging)
			{
				Asn1Type.matchTag(buffer, BooleanTag);
			}
			int octet = buffer.read();
			// A negative result from read is treated as running out of data.
			if (octet < 0)
			{
				throw new Asn1EndOfBufferException(buffer);
			}
			buffer.setTypeCode(1);
			// Any nonzero octet, for example 0x01 or 0xFF, decodes as true.
			value = octet != 0;
		}

		public static void setTrueEncodedByte(byte b)
		{
			// Zero is replaced with 0xFF, because a zero octet would decode back as false.
			trueEncodedByte = b != 0 ? b : (byte)0xFF;
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool explicitTagging)
		{
			int length = 1;
			// The content octet is copied before the tag and length. The returned count adds their
			// size to this one octet, for example 1 + 2 = 3 when the tag and length take one octet
			// each.
			buffer.copy(value ? trueEncodedByte : (byte)0);
			if (explicitTagging)
			{
				length += buffer.encodeTagAndLength(BooleanTag, length);
			}
			return length;
		}

		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			value = buffer.decodeBit();
		}

		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			buffer.encodeBit(value);
		}

		public override void encode(Asn1XerEncoder encoder, string elementName)
		{
			if (elementName == null)
			{
				elementName = "BOOLEAN";
			}
			encoder.encodeNamedValue(value ? "true" : "false", elementName);
		}

		public virtual void encode(Asn1XerEncodeBuffer buffer)
		{
			buffer.encodeNamedValueElement(value ? "true" : "false");
		}

		public virtual void encode(Asn1XmlEncoder encoder, string elementName, string nsPrefix)
		{
			if (elementName == null)
			{
				elementName = "BOOLEAN";
			}
			encoder.encodeNamedValue(value ? "true" : "false", elementName, nsPrefix);
		}

		public virtual void encode(Asn1XmlEncoder encoder, string elementName, string nsPrefix, bool asNamedValue)
		{
			if (elementName == null)
			{
				elementName = "BOOLEAN";
			}
			if (asNamedValue)
			{
				encoder.encodeNamedValue(value ? "true" : "false", elementName, nsPrefix);
				return;
			}
			// Here the value becomes an empty child element named "true" or "false", wrapped in
			// elementName's start and end tags.
			string text = value ? "true" : "false";
			encoder.encodeStartElement(elementName, nsPrefix, true);
			encoder.encodeEmptyElement(text, "");
			encoder.encodeEndElement(elementName, nsPrefix);
		}

		public virtual void encodeAttribute(Asn1XmlEncoder encoder, string attributeName)
		{
			// A null attribute name writes nothing.
			if (attributeName != null)
			{
				encoder.encodeAttr(attributeName, value ? "true" : "false");
			}
		}

		public override void decodeXML(string text, string attributes)
		{
			decodeXER(text, attributes);
		}

		public virtual void decode(Asn1JsonDecodeBuffer buffer)
		{
			value = buffer.readBoolean();
		}

		public virtual void encode(Asn1JsonOutputStream outStream)
		{
			if (value)
			{
				outStream.write("true");
			}
			else
			{
				outStream.write("false");
			}
		}

		public virtual bool equals(bool b)
		{
			return value == b;
		}

		public override bool equals(object obj)
		{
			Asn1Boolean other = obj as Asn1Boolean;
			if (other == null)
			{
				return false;
			}
			return value == other.value;
		}

		public override int hashCode()
		{
			// Uses one fixed constant per value, consistent with equals comparing only value.
			return value ? 1 : 2;
		}

		public override string toString()
		{
			return value ? "TRUE" : "FALSE";
		}

		public override void encode(Asn1BerOutputStream outStream, bool explicitTagging)
		{
			if (explicitTagging)
			{
				outStream.encodeTag(BooleanTag);
			}
			outStream.encodeLength(1);
			((Asn1OutputStream)outStream).write(value ? (int)(sbyte)trueEncodedByte : 0);
		}

		public override void encode(Asn1PerOutputStream outStream)
		{
			outStream.encodeBuffer.encodeBit(value);
			// Only completed bytes are flushed, so this single bit may stay pending in
			// encodeBuffer.
			outStream.FlushCompleteBytes(false);
		}

		private void writeObject(java.io.ObjectOutputStream stream)
		{
			stream.defaultWriteObject();
			// Writes a short before the value, and readObject reads and discards it, so the two
			// methods must stay in step.
			stream.writeShort(1);
			stream.writeBoolean(value);
		}

		private void readObject(java.io.ObjectInputStream stream)
		{
			stream.defaultReadObject();
			stream.readShort();
			value = stream.readBoolean();
		}
	}
}
