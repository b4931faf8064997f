/*
 * Holds an embedded-PDV value made of an identification, an optional descriptor and a required
 * octet-string data value, and converts it to and from BER, PER and XML. The BER decoder matches
 * the three components by tag in a fixed order and checks each component's consumed length against
 * the length it announces. The buffer encoder writes the components in reverse order, while the
 * stream encoder writes them forward between an outer tag and an end marker. XML decoding goes
 * through a SAX handler that is created on first use and reset before each parse. All encoders and
 * the BER decoder report component boundaries to the context's event dispatcher.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1XmlEmbeddedPDV : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Outer tag for this type, set once in the static constructor and returned by TAG. The BER
		/// decoder matches it, and the encoders write it, when their flag is true.
		/// </summary>
		internal static Asn1Tag EmbeddedTag;

		public Asn1XmlEmbeddedPDV_identification identification;

		public Asn1ObjectDescriptor data_value_descriptor;

		public Asn1OctetString data_value;

		/// <summary>
		/// Not serialized, so a deserialized instance builds a fresh handler on its first call to
		/// getSaxHandler.
		/// </summary>
		[NonSerialized]
		private Asn1XerSaxHandler saxHandler;
		/// <summary>
		/// Installs a handler from outside the class, which getSaxHandler then reuses instead of
		/// creating its own.
		/// </summary>
		internal static void a(Asn1XmlEmbeddedPDV owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }

		public static Asn1Tag TAG {
			[HideFromJava]
			get
			{
				return EmbeddedTag;
			}
		}

		/// <summary>
		/// Calling this static method makes the runtime run the static constructor, so EmbeddedTag
		/// is set before use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureTypeInitialized()
		{
		}

		/// <summary>
		/// Clears all three components. The no-argument constructor and both the BER and PER
		/// decoders call it, so no value from an earlier decode survives.
		/// </summary>
		public virtual void init()
		{
			identification = null;
			data_value_descriptor = null;
			data_value = null;
		}

		/// <summary>
		/// The reader argument must be an org.xml.sax.XMLReader, or the cast throws. Any
		/// SAXException is rewrapped as Asn1Exception carrying only its text.
		/// </summary>
		private void ParseXml(object reader, org.xml.sax.InputSource source)
		{
			org.xml.sax.XMLReader xMLReader = (org.xml.sax.XMLReader)reader;
			try
			{
				Asn1XerSaxHandler asn1XerSaxHandler = getSaxHandler();
				// Clears the element name so that a reused handler does not carry one over from a
				// previous parse.
				asn1XerSaxHandler.setXMLElemName(null);
				xMLReader.setContentHandler(asn1XerSaxHandler);
				// The same handler receives both content and error events.
				xMLReader.setErrorHandler(asn1XerSaxHandler);
				xMLReader.parse(source);
			}
			catch (org.xml.sax.SAXException saxException)
			{
				throw new Asn1Exception(saxException.toString());
			}
		}

		/// <summary>
		/// Creates the EmbeddedPdvSaxHandler bound to this instance only on the first call. Init(0)
		/// runs on every call, so a reused handler starts each parse fresh.
		/// </summary>
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (saxHandler == null)
			{
				saxHandler = new EmbeddedPdvSaxHandler(this);
			}
			saxHandler.Init(0);
			return saxHandler;
		}

		/// <summary>
		/// Writes an element named str1, or embeddedPDV when str1 is null, in namespace str2. Its
		/// children are identification, an optional data-value-descriptor and data-value.
		/// identification and data_value must be set, since they are dereferenced directly.
		/// </summary>
		public virtual void encode(Asn1XmlEncoder axe, string str1, string str2)
		{
			if (str1 == null)
			{
				str1 = "embeddedPDV";
			}
			axe.encodeStartElement(str1, str2, true);
			// Raises the nesting level for the children; decrLevel restores it before the closing
			// tag.
			axe.incrLevel();
			// Dispatcher events use the underscore field names, while the XML element names use
			// hyphens.
			axe.getContext().eventDispatcher.startElement("identification", -1);
			identification.encode(axe, "identification", str2);
			axe.getContext().eventDispatcher.endElement("identification", -1);
			if (data_value_descriptor != null)
			{
				axe.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor.encode(axe, "data-value-descriptor", str2);
				axe.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			axe.getContext().eventDispatcher.startElement("data_value", -1);
			data_value.encode(axe, "data-value", str2);
			axe.getContext().eventDispatcher.endElement("data_value", -1);
			axe.decrLevel();
			axe.encodeEndElement(str1, str2);
		}

		public Asn1XmlEmbeddedPDV()
		{
			saxHandler = null;
			init();
		}

		public Asn1XmlEmbeddedPDV(Asn1XmlEmbeddedPDV_identification axepdv, Asn1ObjectDescriptor aod, Asn1OctetString aos)
		{
			saxHandler = null;
			identification = axepdv;
			data_value_descriptor = aod;
			data_value = aos;
		}

		/// <summary>
		/// Leaves data_value_descriptor null, so every encoder omits it.
		/// </summary>
		public Asn1XmlEmbeddedPDV(Asn1XmlEmbeddedPDV_identification axepdv, Asn1OctetString aos)
		{
			saxHandler = null;
			identification = axepdv;
			data_value = aos;
		}

		/// <summary>
		/// Wraps the string and the bytes in new component objects.
		/// </summary>
		public Asn1XmlEmbeddedPDV(Asn1XmlEmbeddedPDV_identification axepdv, string str, byte[] barr)
		{
			saxHandler = null;
			identification = axepdv;
			data_value_descriptor = new Asn1ObjectDescriptor(str);
			data_value = new Asn1OctetString(barr);
		}

		public Asn1XmlEmbeddedPDV(Asn1XmlEmbeddedPDV_identification axepdv, byte[] barr)
		{
			saxHandler = null;
			identification = axepdv;
			data_value = new Asn1OctetString(barr);
		}

		/// <summary>
		/// Compares the components pairwise. Two nulls count as equal and a null against a non-null
		/// as different; the components' own equals decide the rest.
		/// </summary>
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (!(obj is Asn1XmlEmbeddedPDV))
			{
				return false;
			}
			Asn1XmlEmbeddedPDV axmlEmbeddedPDV = (Asn1XmlEmbeddedPDV)obj;
			if (identification == null)
			{
				if (axmlEmbeddedPDV.identification != null)
				{
					return false;
				}
			}
			else if (!identification.equals(axmlEmbeddedPDV.identification))
			{
				return false;
			}
			if (data_value_descriptor == null)
			{
				if (axmlEmbeddedPDV.data_value_descriptor != null)
				{
					return false;
				}
			}
			else if (!data_value_descriptor.equals(axmlEmbeddedPDV.data_value_descriptor))
			{
				return false;
			}
			if (data_value == null)
			{
				if (axmlEmbeddedPDV.data_value != null)
				{
					return false;
				}
			}
			else if (!data_value.equals(axmlEmbeddedPDV.data_value))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts at 1 and folds in each non-null component hash with the factor 31. For example,
		/// with only data_value set to hash h the result is 31 + h. Nulls are handled as equals
		/// handles them, so equal objects hash alike.
		/// </summary>
		public override int hashCode()
		{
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

		/// <summary>
		/// When b is true, the outer EmbeddedTag is matched and its length replaces i; otherwise i
		/// is the caller's length. Components are expected in the order (128,32,0) identification,
		/// the optional (128,0,1) descriptor and (128,0,2) data_value. A missing required one
		/// raises Asn1MissingRequiredException.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			if (b)
			{
				i = matchTag(abdb, EmbeddedTag);
			}
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(abdb, i);
			IntHolder intHolder = new IntHolder();
			if (asn1BerDecodeContext.matchElemTag(128, 32, 0, intHolder, false))
			{
				abdb.getContext().eventDispatcher.startElement("identification", -1);
				identification = new Asn1XmlEmbeddedPDV_identification();
				// identification is passed true, while the other two components are decoded with
				// false after their tag is matched here.
				identification.decode(abdb, true, intHolder.value);
				abdb.getContext().eventDispatcher.endElement("identification", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "identification");
			}
			if (asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true))
			{
				// Records the position so the bytes consumed can be compared with the tag's
				// length. A mismatch throws Asn1InvalidLengthException unless the length is -9999.
				// For example, a length of 5 with 7 bytes consumed fails.
				int byteCount = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(abdb, false, intHolder.value);
				abdb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
				int num = abdb.getByteCount() - byteCount;
				if (num != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			if (asn1BerDecodeContext.matchElemTag(128, 0, 2, intHolder, true))
			{
				int byteCount = abdb.getByteCount();
				abdb.getContext().eventDispatcher.startElement("data_value", -1);
				data_value = new Asn1OctetString();
				data_value.decode(abdb, false, intHolder.value);
				abdb.getContext().eventDispatcher.endElement("data_value", -1);
				int num = abdb.getByteCount() - byteCount;
				if (num != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "data_value");
			}
			// If bytes remain and the next tag is one of the three component tags, a component is
			// repeated or out of order, so Asn1SeqOrderException is raised. Other trailing tags
			// are left in place.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = abdb.peekTag();
				if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 0, 1) || asn1Tag.equals(128, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// When the outer length was -9999, the tag Asn1Tag.azk is matched to close the value.
			if (b && i == -9999)
			{
				matchTag(abdb, Asn1Tag.azk);
			}
		}

		/// <summary>
		/// Returns the total bytes written. The order is the reverse of the decoder's. Each tag and
		/// length is written after its content, because the length is known only once the content
		/// is encoded. For example, 3 content bytes plus a 2-byte header count 5 for that
		/// component.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int num = 0;
			if (data_value != null)
			{
				abeb.getContext().eventDispatcher.startElement("data_value", -1);
				int num2 = data_value.encode(abeb, false);
				num2 += abeb.encodeTagAndLength(128, 0, 2, num2);
				num += num2;
				abeb.getContext().eventDispatcher.endElement("data_value", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("data_value");
			}
			if (data_value_descriptor != null)
			{
				abeb.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				int num2 = data_value_descriptor.encode(abeb, false);
				num2 += abeb.encodeTagAndLength(128, 0, 1, num2);
				num += num2;
				abeb.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			if (identification != null)
			{
				abeb.getContext().eventDispatcher.startElement("identification", -1);
				// identification writes its own tag, so no header is added here.
				int num2 = identification.encode(abeb, true);
				num += num2;
				abeb.getContext().eventDispatcher.endElement("identification", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("identification");
			}
			if (b)
			{
				// With b true, the outer tag and the summed length wrap everything, and they are
				// counted in the result.
				num += abeb.encodeTagAndLength(EmbeddedTag, num);
			}
			return num;
		}

		/// <summary>
		/// Writes forward in decode order. When b is true, the outer tag uses indefinite length and
		/// encodeEOC closes it, so no total length is needed in advance. identification and
		/// data_value must be set.
		/// </summary>
		public override void encode(Asn1BerOutputStream abos, bool b)
		{
			if (b)
			{
				abos.encodeTagAndIndefLen(EmbeddedTag);
			}
			abos.getContext().eventDispatcher.startElement("identification", -1);
			identification.encode(abos, true);
			abos.getContext().eventDispatcher.endElement("identification", -1);
			if (data_value_descriptor != null)
			{
				abos.getContext().eventDispatcher.startElement("data_value_descriptor", -1);
				// Only the component tag is written here; the content follows with the false flag.
				abos.encodeTag(128, 0, 1);
				data_value_descriptor.encode(abos, false);
				abos.getContext().eventDispatcher.endElement("data_value_descriptor", -1);
			}
			abos.getContext().eventDispatcher.startElement("data_value", -1);
			abos.encodeTag(128, 0, 2);
			data_value.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("data_value", -1);
			if (b)
			{
				abos.encodeEOC();
			}
		}

		/// <summary>
		/// Reads the descriptor's presence bit first, then identification, then the descriptor only
		/// if the bit was set, then data_value. This mirrors the order in which the PER encoder
		/// writes them.
		/// </summary>
		public override void decode(Asn1PerDecodeBuffer apdb)
		{
			init();
			int flag = (apdb.decodeBit("data_value_descriptorPresent") ? 1 : 0);
			identification = new Asn1XmlEmbeddedPDV_identification();
			identification.decode(apdb);
			if (flag != 0)
			{
				data_value_descriptor = new Asn1ObjectDescriptor();
				data_value_descriptor.decode(apdb);
			}
			else
			{
				data_value_descriptor = null;
			}
			data_value = new Asn1OctetString();
			data_value.decode(apdb);
		}

		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			// The presence bit must come before identification so the decoder knows whether a
			// descriptor follows.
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

		public override void decode(object obj, string str)
		{
			// A string-argument SAX InputSource treats the string as a system identifier to read
			// from, not as XML text.
			ParseXml(obj, new org.xml.sax.InputSource(str));
		}

		public override void decode(object obj, java.io.InputStream stream)
		{
			ParseXml(obj, new org.xml.sax.InputSource(stream));
		}

		/// <summary>
		/// For an open type, only the element is written. Otherwise two namespace declarations are
		/// registered first, and the element is wrapped in start- and end-document calls. Its URI
		/// argument equals the second namespace's prefix.
		/// </summary>
		public virtual void encode(Asn1XmlEncodeBuffer axeb)
		{
			if (isOpenType())
			{
				encode(axeb, "embeddedPDV", null);
			}
			else
			{
				Asn1XmlNamespace asn1XmlNamespace = new Asn1XmlNamespace("asn1", "http://www.asn1-runtime.example/v1.0/XMLSchema/asn1.xsd");
				axeb.getHelper().encodeNamespace(asn1XmlNamespace);
				asn1XmlNamespace = new Asn1XmlNamespace("Asn1EmbeddedPDV", "http://www.asn1-runtime.example/Asn1EmbeddedPDV");
				axeb.getHelper().encodeNamespace(asn1XmlNamespace);
				string uri = "Asn1EmbeddedPDV";
				axeb.encodeStartDocument();
				encode(axeb, "embeddedPDV", uri);
				axeb.encodeEndDocument();
			}
		}

		/// <summary>
		/// Prints str and an opening brace at indent i. Each non-null component is printed one
		/// level deeper, then the closing brace at indent i.
		/// </summary>
		public override void print(java.io.PrintStream ps, string str, int i)
		{
			indent(ps, i);
			ps.println(new java.lang.StringBuffer().append(str).append(" {").toString());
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

		/// <summary>
		/// Installs the handler on target and returns it, so the caller can assign and use it in
		/// one expression.
		/// </summary>
		internal static Asn1XerSaxHandler SetSaxHandler(Asn1XmlEmbeddedPDV target, Asn1XerSaxHandler handler)
		{
			target.saxHandler = handler;
			return handler;
		}

		static Asn1XmlEmbeddedPDV()
		{
			EmbeddedTag = new Asn1Tag(0, 32, 11);
		}

		[HideFromJava]
		protected Asn1XmlEmbeddedPDV(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
