using System;
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime
{
	
	
	using Exception = System.Exception;
	
	[Serializable]
	public class Asn1XmlEmbeddedPDV_identification_syntaxes:Asn1Type
	{
		
		private const long serialVersionUID = 55L;
		private const short ContextClass = 128;
		private const short PrimitiveForm = 0;
		private const short ConstructedForm = 32;
		internal static Asn1Tag ElementTag;
		public Asn1ObjectIdentifier abstract_;
		public Asn1ObjectIdentifier transfer;
		
		/// <summary>
		/// Not serialized. After deserialization it is null and is recreated on first use.
		/// </summary>
		[NonSerialized]
		private Asn1XerSaxHandler saxHandler;
		internal static void a(Asn1XmlEmbeddedPDV_identification_syntaxes owner, Asn1XerSaxHandler handler) { owner.saxHandler = handler; }
		public virtual Asn1XerSaxHandler getSaxHandler()
		{
			if (this.saxHandler == null)
			{
				this.saxHandler = new EmbeddedPdvSyntaxesHandler(this);
			}
			// Resets the cached handler's state so the same handler can serve another parse.
			this.saxHandler.Init(0);
			return this.saxHandler;
		}
		
		public virtual void  init()
		{
			abstract_ = null;
			transfer = null;
		}
		
		/// <summary> Decode the ASN.1 type based on BER/DER.
		/// 
		/// </summary>
		/// <param name="abdb">Input buffer containing encoded data.
		/// </param>
		/// <param name="b">Boolean indicating whether or not to match the
		/// tags for this type.
		/// </param>
		/// <param name="i">Length of type.
		/// </param>
		public override void  decode(Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// matchTag returns the content length. When b is false, the caller has already read
			// the tag and passes the length in i.
			int tagId = (b)?matchTag(abdb, ElementTag):i;
			// Clears both fields so that no value from an earlier decode survives a failed one.
			init();
			
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(abdb, tagId);
			IntHolder headerState = new IntHolder();
			
			if (context.matchElemTag(ContextClass, PrimitiveForm, 0, headerState, true))
			{
				int headerEncLen = headerState.value;
				
				int explicitLen = abdb.getByteCount();
				
				abdb.getContext().eventDispatcher.startElement("abstract_", -1);
				
				abstract_ = new Asn1ObjectIdentifier();
				abstract_.decode(abdb, false, headerEncLen);
				
				abdb.getContext().eventDispatcher.endElement("abstract_", -1);
				
				int explicitLenConsumed = abdb.getByteCount() - explicitLen;
				// The field must use exactly its declared length. The value -9999 marks an
				// indefinite length, where no byte count is declared, so the check is skipped.
				if ((explicitLenConsumed != headerEncLen) && (headerEncLen != - 9999))
				{
                    throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "abstract_");
			}
			if (context.matchElemTag(ContextClass, PrimitiveForm, 1, headerState, true))
			{
				int headerEncLen = headerState.value;
				
				int explicitLen = abdb.getByteCount();
				
				abdb.getContext().eventDispatcher.startElement("transfer", -1);
				
				transfer = new Asn1ObjectIdentifier();
				transfer.decode(abdb, false, headerEncLen);
				
				abdb.getContext().eventDispatcher.endElement("transfer", -1);
				
				int explicitLenConsumed = abdb.getByteCount() - explicitLen;
				if ((explicitLenConsumed != headerEncLen) && (headerEncLen != - 9999))
				{
                    throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(abdb, "transfer");
			}
			// Content left within the length that starts with tag [0] or [1] means a field
			// repeated or out of order.
			if (context.expired() == false)
			{
				// Check for encodings that have the sequence elements in the
				// wrong order.

				Asn1Tag tag = abdb.peekTag();
				if (tag.equals(ContextClass, PrimitiveForm, 0) || tag.equals(ContextClass, PrimitiveForm, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
			
			// When the outer tag was matched with an indefinite length, the end-of-contents octets
			// that close it must be consumed here.
			if (b && tagId == - 9999)
			{
				matchTag(abdb, Asn1Tag.EOC);
			}
		}

		/// <summary> Encode data using BER.
		/// 
		/// </summary>
		/// <param name="abeb">Encode data buffer.
		/// </param>
		/// <param name="b">True if including the ASN.1 universal type tag, false
		/// if omitting it.
		/// </param>
		/// <returns> The number of actual bytes encoded.
		/// </returns>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		public override int encode(Asn1BerEncodeBuffer abeb, bool b)
		{
			int explicitLength = 0;
			
			// Fields are written in the reverse of the decode order, [1] transfer before [0]
			// abstract_. Each field's length feeds its own tag, and their sum feeds the outer tag,
			// so the outer header comes last.
			if (this.transfer != null)
			{
				abeb.getContext().eventDispatcher.startElement("transfer", -1);
				int headerLength = this.transfer.encode(abeb, false);
				
				// TAGS
				headerLength += abeb.encodeTagAndLength(ContextClass, PrimitiveForm, 1, headerLength);
				
				explicitLength += headerLength;
				abeb.getContext().eventDispatcher.endElement("transfer", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("transfer");
			}
			if (this.abstract_ != null)
			{
				abeb.getContext().eventDispatcher.startElement("abstract_", -1);
				int headerLength = this.abstract_.encode(abeb, false);
				
				// TAGS
				headerLength += abeb.encodeTagAndLength(ContextClass, PrimitiveForm, 0, headerLength);
				
				explicitLength += headerLength;
				abeb.getContext().eventDispatcher.endElement("abstract_", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("abstract_");
			}
			if (b)
			{
				// The outer length is the sum of both tagged fields. The outer tag is added only
				// when b is true.
				explicitLength += abeb.encodeTagAndLength(TAG, explicitLength);
			}
			
			return explicitLength;
		}
		
		/// <summary> Encode data using BER.
		/// 
		/// </summary>
		/// <param name="abos">Encode data output stream.
		/// </param>
		/// <param name="b">True if including the ASN.1 universal type tag, false
		/// if omitting it.
		/// </param>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public override void  encode(Asn1BerOutputStream abos, bool b)
		{
			if (b)
			{
				// Uses the indefinite-length form, so the end-of-contents written below must
				// follow whenever this opening is written.
				abos.encodeTagAndIndefLen(ElementTag);
			}
			abos.getContext().eventDispatcher.startElement("abstract_", -1);
			
			// TAGS
			abos.encodeTag(ContextClass, PrimitiveForm, 0);
			
			abstract_.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("abstract_", -1);
			
			abos.getContext().eventDispatcher.startElement("transfer", -1);
			
			// TAGS
			abos.encodeTag(ContextClass, PrimitiveForm, 1);
			
			transfer.encode(abos, false);
			abos.getContext().eventDispatcher.endElement("transfer", -1);
			
			if (b)
			{
				abos.encodeEOC();
			}
		}
		
		/// <summary> Decode the ASN.1 type using PER.
		/// 
		/// </summary>
		/// <param name="apdb">Input buffer containing encoded data.
		/// </param>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public override void  decode(Asn1PerDecodeBuffer apdb)
		{
			init();
			
			// PER carries no tags or presence bits here, so both identifiers are always read,
			// abstract_ first.
			abstract_ = new Asn1ObjectIdentifier();
			abstract_.decode(apdb);
			transfer = new Asn1ObjectIdentifier();
			transfer.decode(apdb);
		}
		
		/// <summary> Encode data using PER.
		/// 
		/// </summary>
		/// <param name="apeb">Encode data buffer.
		/// </param>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public override void encode(Asn1PerEncodeBuffer apeb)
		{
			// The write order must match the PER decode order, abstract_ then transfer.
			if (this.abstract_ != null)
			{
				apeb.getContext().eventDispatcher.startElement("abstract_", -1);
				this.abstract_.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("abstract_", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("abstract_");
			}
			if (this.transfer != null)
			{
				apeb.getContext().eventDispatcher.startElement("transfer", -1);
				this.transfer.encode(apeb);
				apeb.getContext().eventDispatcher.endElement("transfer", -1);
			}
			else
			{
				throw new Asn1MissingRequiredException("transfer");
			}
		}

		/// <summary> Encode data using XER.</summary>
		/// <param name="axe">XML encoder.
		/// </param>
		/// <param name="str1">Element name.
		/// </param>
		/// <param name="str2">XML namespace.
		/// </param>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public virtual void  encode(Asn1XmlEncoder axe, System.String str1, System.String str2)
		{
			if (str1 == null)
				str1 = "embeddedPDV_identification_syntaxes";
			axe.encodeStartElement(str1, str2, true);
			axe.incrLevel();
			axe.getContext().eventDispatcher.startElement("abstract_", -1);
			// The XML element is named "abstract", while the event name keeps "abstract_".
			abstract_.encode(axe, "abstract", str2);
			
			axe.getContext().eventDispatcher.endElement("abstract_", -1);
			
			axe.getContext().eventDispatcher.startElement("transfer", -1);
			
			transfer.encode(axe, "transfer", str2);
			
			axe.getContext().eventDispatcher.endElement("transfer", -1);
			axe.decrLevel();
			axe.encodeEndElement(str1, str2);
		}
		
		public Asn1XmlEmbeddedPDV_identification_syntaxes()
		{
			this.saxHandler = null;
			init();
		}
		
		/// <summary> Decode data using XER.</summary>
		/// <param name="obj">an XMLReader
		/// </param>
		/// <param name="str">system id of the input
		/// </param>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public override void  decode(System.Object obj, System.String str)
		{
			this.ParseXml(obj, new org.xml.sax.InputSource(str));
		}
		
		/// <summary>Decode data using XER.</summary>
		/// <param name="obj">an XMLReader
		/// </param>
		/// <param name="stream">the input stream
		/// </param>
		/// <exception cref="com.garlabex.asn1j.runtime.Asn1Exception">
		/// </exception>
		/// <exception cref="java.io.IOException">
		/// </exception>
		public override void  decode(System.Object obj, java.io.InputStream stream)
		{
			this.ParseXml(obj, new org.xml.sax.InputSource(stream));
		}
		private void  ParseXml(System.Object obj, org.xml.sax.InputSource source)
		{
			// obj must be an XMLReader, or the cast fails.
			org.xml.sax.XMLReader reader = (org.xml.sax.XMLReader) obj;
			
			try
			{
				Asn1XerSaxHandler handler = getSaxHandler();
				handler.setXMLElemName(null);
				reader.setContentHandler(handler);
				reader.setErrorHandler(handler);
				
                reader.parse(source);
			}
			catch (org.xml.sax.SAXException se)
			{
				// SAX errors are rethrown as Asn1Exception carrying only the message text.
				System.String str = se.toString();
                throw new Asn1Exception(str);
			}
		}
		
		public override bool equals(System.Object obj)
		{
			if (this == obj)
				return true;

            if (!(obj is Asn1XmlEmbeddedPDV_identification_syntaxes))
                return false;

            Asn1XmlEmbeddedPDV_identification_syntaxes abstractSyntaxTransferSyntax = (Asn1XmlEmbeddedPDV_identification_syntaxes)obj;
            // A null field equals only a null field.
            if (abstract_ == null)
            {
                if (abstractSyntaxTransferSyntax.abstract_ != null)
                    return false;
            }
            else if (!abstract_.equals(abstractSyntaxTransferSyntax.abstract_))
                return false;
            if (transfer == null)
            {
                if (abstractSyntaxTransferSyntax.transfer != null)
                    return false;
            }
            else if (!transfer.equals(abstractSyntaxTransferSyntax.transfer))
                return false;

            return true;
		}
		
		/// <summary>
		/// Null fields are skipped. With both null the result is 1; with hashes h1 and h2 it is
		/// 31*(31+h1)+h2 = 961+31*h1+h2.
		/// </summary>
		public override int hashCode()
		{
			int prime = 31;
			int result = 1;
			if (abstract_ != null)
				result = prime * result + abstract_.hashCode();
			if (transfer != null)
				result = prime * result + transfer.hashCode();
			return result;
		}

        /// <summary> Print this object to the specified stream.
        /// 
        /// </summary>
        /// <param name="ps">PrintStream object to write to.
        /// </param>
        /// <param name="str">Name to give this object.
        /// </param>
        /// <param name="i">Indentation level to use.
        /// </param>
		public override void  print(java.io.PrintStream ps, System.String str, int i)
		{
            indent(ps, i);
            ps.println(str + " {");
            
            // Null fields are left out of the printout.
            if (abstract_ != null)
                abstract_.print(ps, "abstract_", i + 1);

            if (transfer != null)
                transfer.print(ps, "transfer", i + 1);

            indent(ps, i);
            ps.println("}");
        }
		
		public static Asn1Tag TAG
        {
			get
			{
				return ElementTag;
			}
			
		}
		static Asn1XmlEmbeddedPDV_identification_syntaxes()
		{
			// Context-specific, constructed, number 0: the tag this type carries when b is true.
			ElementTag = new Asn1Tag(ContextClass, ConstructedForm, 0);
		}
		[IKVM.Attributes.HideFromJava]
		protected Asn1XmlEmbeddedPDV_identification_syntaxes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
		
		internal static Asn1XerSaxHandler SetSaxHandler(Asn1XmlEmbeddedPDV_identification_syntaxes x0, Asn1XerSaxHandler x1)
		{
			// Assigns and returns the handler so that code outside the class can install one.
			return x0.saxHandler = x1;
		}
		
		public static void  InitStatics() {}
		
		/// <summary>
		/// Stores the given references as they are. A null is accepted here, but the encoders
		/// reject it.
		/// </summary>
		public Asn1XmlEmbeddedPDV_identification_syntaxes(Asn1ObjectIdentifier aoi1, Asn1ObjectIdentifier aoi2)
		{
			this.saxHandler = null;
			this.abstract_ = aoi1;
			this.transfer = aoi2;
		}
		
		public Asn1XmlEmbeddedPDV_identification_syntaxes(int[] iarr1, int[] iarr2)
		{
			this.saxHandler = null;
			this.abstract_ = new Asn1ObjectIdentifier(iarr1);
			this.transfer = new Asn1ObjectIdentifier(iarr2);
		}
	}
}
