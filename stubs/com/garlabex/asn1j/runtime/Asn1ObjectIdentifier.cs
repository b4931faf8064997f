// Stand-in for the ASN.1 runtime's Asn1ObjectIdentifier (missing core of com.garlabex.asn1j.runtime): OBJECT IDENTIFIER values.
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1ObjectIdentifier : Asn1Type
	{
		internal static Asn1Tag OidTag = new Asn1Tag(Asn1Tag.UNIV, Asn1Tag.PRIM, Asn1Tag.OID);

		public static Asn1Tag TAG
		{
			get { return OidTag; }
		}

		// The arcs, first arc first.
		public int[] value;

		public Asn1ObjectIdentifier()
		{
			value = null;
		}

		public Asn1ObjectIdentifier(int[] value)
		{
			this.value = value;
		}

		[IKVM.Attributes.HideFromJava]
		protected Asn1ObjectIdentifier(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>Class-load hooks the generated code calls before building identifiers.</summary>
		public static void InitializeStatics()
		{
		}

		public static void EnsureObjectIdentifierLoaded()
		{
		}

		/// <summary>Checks the arcs before encoding: 2..128 arcs, first arc 0..2, second below 40 under arcs 0 and 1.</summary>
		protected internal virtual void validate()
		{
			if (value == null)
			{
				throw new java.lang.NullPointerException("value is null");
			}
			if (value.Length < 2 || value.Length > 128 || value[0] < 0 || value[0] > 2 || value[1] < 0
				|| (value[0] < 2 && value[1] > 39))
			{
				throw new Asn1InvalidObjectIDException();
			}
			for (int i = 2; i < value.Length; i++)
			{
				if (value[i] < 0)
				{
					throw new Asn1InvalidObjectIDException();
				}
			}
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, OidTag) : implicitLength;
			if (length <= 0)
			{
				throw new Asn1InvalidLengthException();
			}
			value = buffer.decodeOIDContents(length);
			buffer.setTypeCode((short)6);
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			validate();
			// The buffer fills from the end, so the arcs go in last to first; the first two share one subidentifier.
			int length = 0;
			for (int i = value.Length - 1; i >= 2; i--)
			{
				length += buffer.encodeIdentifier(value[i]);
			}
			length += buffer.encodeIdentifier(value[0] * 40 + value[1]);
			if (@explicit)
			{
				length += buffer.encodeTagAndLength(OidTag, length);
			}
			return length;
		}

		public override void encode(Asn1BerOutputStream stream, bool @explicit)
		{
			validate();
			int length = Asn1Utility.CountOctets(value[0] * 40 + value[1]);
			for (int i = 2; i < value.Length; i++)
			{
				length += Asn1Utility.CountOctets(value[i]);
			}
			if (@explicit)
			{
				stream.encodeTag(OidTag);
			}
			stream.encodeLength(length);
			stream.encodeIdentifier(value[0] * 40 + value[1]);
			for (int i = 2; i < value.Length; i++)
			{
				stream.encodeIdentifier(value[i]);
			}
		}

		public override void decode(Asn1PerDecodeBuffer buffer)
		{
			int length = (int)buffer.decodeLength();
			if (length <= 0)
			{
				throw new Asn1InvalidObjectIDException();
			}
			value = buffer.decodeOIDContents(length);
			buffer.setTypeCode((short)6);
		}

		public override void encode(Asn1PerEncodeBuffer buffer)
		{
			validate();
			buffer.encodeOIDLengthAndValue(value);
		}

		public override void encode(Asn1PerOutputStream stream)
		{
			encode(stream.encodeBuffer);
			stream.FlushCompleteBytes(false);
		}

		/// <summary>Dotted form, e.g. 1.2.840.113549.</summary>
		public virtual string toXMLValue()
		{
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			if (value != null)
			{
				for (int i = 0; i < value.Length; i++)
				{
					if (i > 0)
					{
						sb.append('.');
					}
					sb.append(value[i]);
				}
			}
			return sb.toString();
		}

		/// <summary>Reads the dotted form, e.g. "1.2.840.113549".</summary>
		public virtual void decodeXER(string text, string qName)
		{
			text = text == null ? "" : text.Trim();
			if (text.Length == 0)
			{
				throw new Asn1InvalidObjectIDException();
			}
			string[] parts = text.Split('.');
			if (parts.Length > 128)
			{
				throw new Asn1InvalidObjectIDException();
			}
			int[] arcs = new int[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				int arc;
				if (parts[i].Length == 0 || !int.TryParse(parts[i], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out arc))
				{
					throw new Asn1InvalidObjectIDException();
				}
				arcs[i] = arc;
			}
			value = arcs;
		}

		public override void decodeXML(string text, string qName)
		{
			decodeXER(text, qName);
		}

		public override void encode(Asn1XerEncoder encoder, string elemName)
		{
			if (elemName == null)
			{
				elemName = "OBJECT_IDENTIFIER";
			}
			encoder.encodeStartElement(elemName);
			((Asn1XmlXerEncoder)encoder).copy(toXMLValue());
			encoder.encodeEndElement(elemName);
		}

		public override void encode(Asn1XmlEncoder encoder, string elemName, string nsPrefix)
		{
			if (elemName == null)
			{
				elemName = "OBJECT_IDENTIFIER";
			}
			encoder.encodeStartElement(elemName, nsPrefix, true);
			((Asn1XmlXerEncoder)encoder).copy(toXMLValue());
			encoder.encodeEndElement(elemName, nsPrefix);
		}

		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			Asn1ObjectIdentifier other = obj as Asn1ObjectIdentifier;
			if (other == null || other.GetType() != GetType())
			{
				return false;
			}
			if (value == null || other.value == null)
			{
				return value == other.value;
			}
			if (value.Length != other.value.Length)
			{
				return false;
			}
			for (int i = 0; i < value.Length; i++)
			{
				if (value[i] != other.value[i])
				{
					return false;
				}
			}
			return true;
		}

		public override int hashCode()
		{
			int hash = 1;
			if (value != null)
			{
				foreach (int arc in value)
				{
					hash = 31 * hash + arc;
				}
			}
			return hash;
		}

		public override int getLength()
		{
			return value == null ? 0 : value.Length;
		}

		public override string toString()
		{
			return toXMLValue();
		}

		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			@out.println(varName + " = " + toString());
		}
	}
}
