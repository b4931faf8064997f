/*
 * Holds an arbitrary-precision decimal next to the double given to the base real type, and writes
 * it to XML as plain positional decimal text with no exponent. encodeBigDecimal builds that text
 * from the unscaled digits and the scale, and encode and encodeAttribute pass it to an XER
 * encoder. decodeXML parses trimmed text back into the decimal. Equality compares double
 * conversions, so decimals that round to the same double are equal. Java serialization writes a
 * short marker and then the decimal, and reading takes them back in that order.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{
    [Serializable]
    public class Asn1BigDecimal : Asn1Real
    {
        [NonSerialized]
        public java.math.BigDecimal value;

        private const long serialVersionUID = 3406587116835849281L;

        public virtual string encodeBigDecimal()
        {
            // The value is the unscaled integer times ten to the minus scale.
            int num = value.scale();
            if (num < 0)
            {
                // This overwrites the field. For example, 12E+3 is unscaled 12 with scale -3;
                // rescaling gives 12000 with scale 0, which the integer branch prints as "12000".
                value = value.setScale(0);
                num = value.scale();
            }
            if (num == 0)
            {
                return value.unscaledValue().toString();
            }
            int num2 = value.signum();
            string str = value.unscaledValue().abs().toString();
            // This is the count of digits before the point. For example, unscaled -12345 with
            // scale 2 gives "12345" and 3; the point goes in at 3 and the sign is added, giving
            // "-123.45".
            int num3 = java.lang.String.instancehelper_length(str) - num;
            if (num3 == 0)
            {
                // The digits exactly fill the fraction, so 123 with scale 3 gives "0.123".
                return new java.lang.StringBuffer().append(((num2 >= 0) ? "0." : "-0.")).append(str).toString();
            }
            if (num3 > 0)
            {
                java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(str);
                stringBuffer.insert(num3, '.');
                if (num2 < 0)
                {
                    stringBuffer.insert(0, '-');
                }
                return stringBuffer.toString();
            }
            // There are fewer digits than the scale, so zeros are padded in. For example, 5 with
            // scale 3 gives -2, two zeros are added, and the result is "0.005".
            java.lang.StringBuffer text = new java.lang.StringBuffer(3 + num);
            text.append(((num2 >= 0) ? "0." : "-0."));
            int num8 = 0;
            int num9 = -num3;
            while (true)
            {
                if (num8 >= num9)
                {
                    break;
                }
                text.append('0');
                num8++;
            }
            text.append(str);
            return text.toString();
        }

        static Asn1BigDecimal()
        {
            Asn1Real.InitializeStatics();
        }

        public Asn1BigDecimal()
            : base(0.0)
        {
            value = new java.math.BigDecimal(0);
        }

        public Asn1BigDecimal(double d)
            : base(d)
        {
            value = new java.math.BigDecimal(d);
        }

        public Asn1BigDecimal(java.math.BigDecimal bd)
            : base(bd.doubleValue())
        {
            value = bd;
        }

        protected Asn1BigDecimal(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void encode(Asn1XmlEncoder xmlStreamWriter, string localName, string uri)
        {
            xmlStreamWriter.encodeStartElement(localName, uri, true);
            value.toString();
            ((Asn1XmlXerEncoder)xmlStreamWriter).copy(encodeBigDecimal());
            xmlStreamWriter.encodeEndElement(localName, uri);
        }

        public override void encodeAttribute(Asn1XmlEncoder xmlStreamWriter, string localName)
        {
            // A null attribute name writes nothing.
            if (localName != null)
            {
                ((Asn1XmlXerEncoder)xmlStreamWriter).copy(new java.lang.StringBuffer().append(" ").append(localName).append("=\"").append(encodeBigDecimal())
                    .append("\"")
                    .toString());
            }
        }

        public override void decodeXML(string str, string uri)
        {
            value = new java.math.BigDecimal(java.lang.String.instancehelper_trim(str));
        }

        public override bool equals(double d)
        {
            return value.doubleValue() == d;
        }

        public override bool equals(object o)
        {
            if (!(o is Asn1BigDecimal))
            {
                return false;
            }
            double num = value.doubleValue();
            double num2 = ((Asn1BigDecimal)o).value.doubleValue();
            return num == num2;
        }

        public override string toString()
        {
            return value.toString();
        }

        private void writeObject(java.io.ObjectOutputStream s)
        {
            s.defaultWriteObject();
            // readObject reads this marker and discards it before reading the decimal.
            s.writeShort(1);
            s.writeObject(value);
        }

        private void readObject(java.io.ObjectInputStream s)
        {
            s.defaultReadObject();
            s.readShort();
            value = (java.math.BigDecimal)s.readObject();
        }
    }
}
