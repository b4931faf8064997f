using System;
using System.Runtime.Serialization;

using IKVM.Attributes;
namespace com.garlabex.asn1j.runtime
{
    
    
    [Serializable]
    public abstract class Asn1Enumerated:Asn1Type
    {
        internal static Asn1Tag EnumeratedTag;
        
        
        /// <summary>symbol for no defined integer value
        /// </summary>
        public const int UNDEFINED = - 999;
        
        [ModifiersAttribute(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static Asn1Tag TAG
        {
            [HideFromJava]
            get
            {
                return EnumeratedTag;
            }
        }
        
        /// <summary>the integer value of this enumerated element
        /// </summary>
         [NonSerialized]
        protected internal int value;
        
        private const long serialVersionUID = 6679322540041260007L;
        
        static Asn1Enumerated()
        {
            // This is universal tag number 10, the ASN.1 ENUMERATED tag, and every instance shares
            // it.
            Asn1Enumerated.EnumeratedTag = new Asn1Tag(unchecked((short) 0), unchecked((short) 0), 10);
        }
        
        /// <summary>
        /// The body is empty, but calling it runs the static constructor, so EnumeratedTag is set
        /// before use.
        /// </summary>
        public static void Initialize()
        {
        }
        
        /// <summary>Encode an enumerated type using PER
        /// </summary>
        /// <param name="apeb">PER encode buffer
        /// </param>
        /// <param name="lowerBound">Lower bound of range in constraint
        /// </param>
        /// <param name="upperBound">Upper bound of range in constraint
        /// </param>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        public virtual void encode(Asn1PerEncodeBuffer apeb, long lowerBound, long upperBound)
        {
            // This check must come first so that the offset below is never negative and always
            // stays below the range.
            if (value < lowerBound || value > upperBound)
            {
                throw new Asn1ConsVioException("Asn1Enumerated.value", value);
            }
            
            // The offset from the lower bound is what PER writes, not the value itself. For
            // example, bounds 3..5 with value 5 give offset 2 and range 3.
            long length = value - lowerBound;
            long range = upperBound - lowerBound + 1;
            
            /* For a root extension with single valued range, do not need to encode */
            if (lowerBound != upperBound)
            {
                // When both bounds are equal the range is 1 and the value is implied, so nothing
                // is written.
                apeb.encodeConsWholeNumber(length, range);
            }
        }
        
        
        
        /// <summary>Creates an uninitialized Asn1Enumerated.
        /// <p>Used when not immutable. The value set by the enumerated instance
        /// can be retrieved using <code>getValue</code>
        /// </p>
        /// </summary>
        public Asn1Enumerated()
        {
            // UNDEFINED (-999) marks an instance whose value has not been set yet. The encoders
            // that check for it refuse to encode it.
            this.value = UNDEFINED;
        }
        
        
        /// <summary>Creates an Asn1Enumerated holding the given value.
        /// </summary>
        /// <param name="value">integer value of the enumerated element
        /// </param>
        public Asn1Enumerated(int value)
        {
            this.value = value;
        }
        
        
        public virtual int getValue()
        {
            return this.value;
        }
        
        /// <summary>Encode enumerated using BER
        /// </summary>
        /// <param name="abeb">BER encode buffer
        /// </param>
        /// <param name="b">whether to encode this element, {@link Asn1Type#explicitTag explicit}
        /// the tag or only encode {@link Asn1Type#implicitTag implicit}
        /// 
        /// 
        /// </param>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        public override int encode(Asn1BerEncodeBuffer abeb, bool b)
        {
            int flag = (b) ? 1 : 0;
            // The contents are encoded first because the tag and length call needs the content
            // byte count. The method returns contents plus header bytes.
            int value = abeb.encodeIntValue(this.value); 

            // The tag and length are added only for explicit tagging. Otherwise the caller
            // supplies its own tag.
            if (flag != 0)
                value += abeb.encodeTagAndLength(EnumeratedTag, value);
			

            return value;
        }
        
        
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        /// <exception cref="System.IO.IOException">encountered while encoding the asn1 element.
        /// </exception>
        public override void encode(Asn1XerEncoder axe, System.String elemName)
        {
            if (elemName == null)
            {
                elemName = "ENUMERATED";
            }
            // The named encodings rely on ToString giving the identifier for the current value.
            // The text UNDEFINED means there is no name, and it is rejected instead of being
            // emitted.
            System.String name = this.ToString();
            if (name.Equals("UNDEFINED"))
            {
                throw new Asn1InvalidEnumException(value);
            }

            axe.encodeNamedValue(name, elemName);
        }
        
        /// <summary>Encode enumerated using XER
        /// </summary>
        /// <param name="axeb">XER encode buffer
        /// 
        /// 
        /// </param>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        public virtual void encode(Asn1XerEncodeBuffer axeb)
        {
            System.String name = this.ToString();
            if (name.Equals("UNDEFINED"))
            {
                throw new Asn1InvalidEnumException(value);
            }

            axeb.encodeNamedValueElement(name);
        }
        
        
        /// <summary>Encode enumerated using XML encoding rules
        /// </summary>
        /// <param name="axe">  XML encoder
        /// </param>
        /// <param name="elemName">   element name
        /// </param>
        /// <param name="str">   namespace
        /// 
        /// </param>
        /// <exception cref="System.IO.IOException">signals that an I/O exception has occurred.
        /// </exception>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        public virtual void encode(Asn1XmlEncoder axe, System.String elemName, System.String str)
        {
            if (elemName == null)
            {
                elemName = "ENUMERATED";
            }
            System.String name = this.ToString();
            if (name.Equals("UNDEFINED"))
            {
                throw new Asn1InvalidEnumException(value);
            }

            axe.encodeStartElement(elemName, str, true);
            ((Asn1XmlXerEncoder)axe).copy(name);
            axe.encodeEndElement(elemName, str);
        }
        
        
        
        /// <summary>Encode enumerated using XML encoding rules
        /// </summary>
        /// <param name="axe">  XML encoder
        /// </param>
        /// <param name="elemName">   element name
        /// </param>
        /// <param name="str">   namespace
        /// </param>
        /// <param name="flag">   flag used for multiple encodings of asn1types
        /// (typically used for lists)
        /// 
        /// </param>
        /// <exception cref="System.IO.IOException">signals that an I/O exception has occurred.
        /// </exception>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        public virtual void encode(Asn1XmlEncoder axe, System.String elemName, System.String str, bool flag)
        {
            int value = flag ? 1 : 0;
            if (elemName == null)
            {
                elemName = "ENUMERATED";
            }
            System.String string_Renamed = this.ToString();
            if (string_Renamed.Equals("UNDEFINED"))
            {
                throw new Asn1InvalidEnumException(this.value);
            }

            axe.encodeStartElement(elemName, str, true);
            // If flag is true the name goes out as text, as in <Color>red</Color>. If false it
            // goes out as an empty child element, as in <Color><red/></Color>.
            if (value != 0)
            {
                ((Asn1XmlXerEncoder)axe).copy(string_Renamed);
            }
            else
            {
                axe.encodeEmptyElement(string_Renamed, "");
            }
            axe.encodeEndElement(elemName, str);
        }
        
        
        /// <summary>Encode enumerated as JSON
        /// </summary>
        /// <param name="ajos">    Asn1JsonOutputStream to encode to
        /// </param>
        public virtual void encode(Asn1JsonOutputStream ajos)
        {
            // JSON writes the integer rather than the name, and it only rejects the UNDEFINED
            // constant. Any other value is written even if it has no name.
            if (value == UNDEFINED)
            {
                throw new Asn1InvalidEnumException(value);
            }

            ajos.write(System.Convert.ToString(value));
        }
        
        
        /// <summary>Test for equality against the specified integer
        /// </summary>
        /// <param name="value">Integer to compare
        /// </param>
        /// <returns>  true if Asn1Enumerated equal to value.
        /// </returns>
        public virtual bool equals(int value)
        {
			return this.value == value;
        }
        
        
        /// <summary>Test for equality</summary>
        /// <param name="obj">       Object to test for equality of this object.
        /// </param>
        /// <returns> true if equal false if not.
        /// </returns>
        public override bool equals(System.Object obj)
        {
            // Equality looks only at the integer, so instances of two different enumerated
            // subclasses that hold the same value compare equal.
            if (!(obj is Asn1Enumerated))
                return false;
            return this.value == ((Asn1Enumerated) obj).value;
        }
        
        /// <summary>Compute hash code</summary>
        /// <returns> Hashcode for this object
        /// </returns>
        public override int hashCode()
        {
            // Returning the value keeps the hash consistent with equals, because equal values
            // always give equal hashes.
            return this.value;
        }
        
        /// <summary>Helper function to parse integer from String
        /// </summary>
        /// <param name="s">       String containing integer
        /// </param>
        /// <returns> Integer value of String
        /// </returns>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        public static int parseValue(System.String s)
        {
            return - 1;
        }
        
        
        /// <summary>Encodes asn1type contents using BER into <code>Asn1OutputStream</code>. This function is used when asn1type instance stored before encoding.</summary>
        /// <param name="abos">Asn1BerOutputStream to encode the buffer
        /// </param>
        /// <param name="b">whether to encode this element, {@link Asn1Type#explicitTag explicit}
        /// the tag or only encode {@link Asn1Type#implicitTag implicit}
        /// 
        /// 
        /// </param>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        /// <exception cref="System.IO.IOException">encountered while encoding the asn1 element.
        /// </exception>
        public override void encode(Asn1BerOutputStream abos, bool b)
        {
            int i = b ? 1 : 0; 
            
            // The stream form writes in forward order, so the tag must go out before the value.
            if (i != 0) 
                abos.encodeTag(Asn1Enumerated.EnumeratedTag);
            
            abos.encodeIntValue(value, true);
        }
        
        
        
        /// <summary>Encodes this enumerated using PER into <code>Asn1OutputStream</code>.</summary>
        /// <param name="apos">Asn1PerOutputStream to encode the buffer
        /// 
        /// </param>
        /// <exception cref="Asn1Exception">thrown when encoding the ASN.1 value implied in buffer returns a fault
        /// </exception>
        /// <exception cref="System.IO.IOException">encountered while encoding the asn1 element.
        /// </exception>
        public virtual void encode(Asn1PerOutputStream apos, long lowerBound, long upperBound)
        {
            encode(apos.encodeBuffer, lowerBound, upperBound);
            // After the encode into the shared buffer, the completed bytes are flushed to the
            // stream.
            apos.FlushCompleteBytes(false);
        }
        
        
        
        /// <summary>writeObject, readObject implementation
        /// </summary>
        private void  writeObject(java.io.ObjectOutputStream out_Renamed)
        {
            // The value field is NonSerialized, so it is written by hand after the default fields.
            // The short 1 written before it must stay in step with the read in readObject.
            out_Renamed.defaultWriteObject();
            out_Renamed.writeShort(1);
            out_Renamed.writeInt(value);
        }
        
        
        private void  readObject(java.io.ObjectInputStream in_Renamed)
        {
            in_Renamed.defaultReadObject();
            // This reads and drops the short written by writeObject, so the read order matches the
            // write order.
            in_Renamed.readShort();
            value = in_Renamed.readInt();
        }

		[HideFromJava]
		protected Asn1Enumerated(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
    }
}
