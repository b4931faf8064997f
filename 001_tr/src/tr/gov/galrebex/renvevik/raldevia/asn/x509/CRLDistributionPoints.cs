/*
 * Holds a sequence of DistributionPoint values and converts it to and from BER through the asn1j
 * runtime base type. decode reads elements until its length context runs out, and encode writes
 * them back. Both reject a sequence with no elements, giving the error a field name that the
 * static constructor builds at class load. equals and hashCode compare the sequences element by
 * element, and print writes each element under an indexed name.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class CRLDistributionPoints : Asn1Type
    {
        /// <summary>
        /// The elements array stays null until decode runs or a caller assigns it.
        /// </summary>
        public CRLDistributionPoints()
        {
            elements = null;
        }

        public CRLDistributionPoints(DistributionPoint[] elements_)
        {
            elements = elements_;
        }

        // Constructor that initializes the fixed length array.

        public override int getLength()
        {
            return elements.Length;
        }

        /// <summary>
        /// Every slot starts as null and must be filled before encode, which calls encode on each
        /// element.
        /// </summary>
        public CRLDistributionPoints(int numRecords)
        {
            elements = new DistributionPoint[numRecords];
        }

        public override bool equals(object obj)
        {
            if (this == obj)
                return true;
            if ((!(obj is CRLDistributionPoints)))
            {
                return false;
            }

            CRLDistributionPoints val = (CRLDistributionPoints)obj;
            DistributionPoint[] e1 = val.elements;
            // Two null arrays count as equal, but a null array never equals a non-null one, even
            // an empty one.
            if (elements == null)
            {
                if ((e1 != null))
                {
                    return false;
                }
                return true;
            }
            else if ((e1 == null))
            {
                return false;
            }
            if ((elements.Length != e1.Length))
            {
                return false;
            }
            // Elements are compared by position, so the same points in a different order are not
            // equal.
            for (int i = 0; i < elements.Length; i++)
            {
                if ((elements[i] == null))
                {
                    if ((e1[i] != null))
                    {
                        return false;
                    }
                    continue;
                }
                else if ((e1[i] == null))
                {
                    return false;
                }
                if ((!(elements[i].equals(e1[i]))))
                {
                    return false;
                }
            }
            return true;
        }

        public override int hashCode()
        {
            // Null slots are skipped, so [null, p] and [p] hash the same. With a single element
            // whose hash is 5, the result is 1*31+5 = 36. A null or empty array gives 1.
            int i = 1;
            if (elements != null)
            {
                for (int j = 0; j < elements.Length; j++)
                {
                    if ((elements[j] != null))
                    {
                        i = i * 31 + elements[j].hashCode();
                    }
                }
            }
            return i;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int implicitLen;
            // When explicit, matchTag reads the outer tag and supplies the content length.
            // Otherwise the caller's implicit length is used instead.
            if (@explicit)
            {
                implicitLen = matchTag(buffer, Asn1Tag.azl);
            }
            else
            {
                implicitLen = implicitLength;
            }

            java.util.LinkedList seqOfVal = new java.util.LinkedList();

            Asn1BerDecodeContext _sqDecContxt = new Asn1BerDecodeContext(buffer, implicitLen);
            int _seqCnt = 0;
            // The loop relies on each element's decode moving the buffer forward until the context
            // reports that the content length is used up.
            while (true)
            {
                if (_sqDecContxt.expired())
                    break;
                DistributionPoint element = new DistributionPoint();
                element.decode(buffer, true, _seqCnt);
                seqOfVal.add(element);
            }
            elements = new DistributionPoint[seqOfVal.size()];
            seqOfVal.toArray(elements);
            // The size check comes only after the whole content is read, so an empty sequence
            // decodes fully and then throws.
            if (elements.Length < 1)
                throw new Asn1ConsVioException(ConstraintFieldName, elements.Length);
        }

        // method checks that sequence of has at least 1 element.

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int len = 0;
            if (elements.Length < 1)
                throw new Asn1ConsVioException(ConstraintFieldName, elements.Length);
            // Elements are encoded from last to first, and each returned length is added to the
            // total.
            for (int i = elements.Length - 1; i >= 0; i--)
            {
                int i_len = elements[i].encode(buffer, true);
                len = len + i_len;
            }
            // The outer tag and length come after the content because they need its total length,
            // and their own bytes are added to the returned count.
            if (@explicit)
            {
                len += buffer.encodeTagAndLength(Asn1Tag.azl, len);
            }
            return len;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            if (elements != null)
            {
                for (int i0 = 0; i0 < elements.Length; i0++)
                {
                    string memberName = _varName + "[" + i0 + "]";
                    elements[i0].print(_out, memberName, _level);
                }
            }
        }

        private static string ConstraintFieldName;

        static CRLDistributionPoints()
        {
            // Each character is XORed with one of five keys, picked by its index modulo 5. The
            // result is interned and used as the field name in constraint errors.
            char[] chars = "xH@):sPVj3xJB07".ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 29;
                        break;
                    case 1:
                        key = 36;
                        break;
                    case 2:
                        key = 37;
                        break;
                    case 3:
                        key = 68;
                        break;
                    default:
                        key = 95;
                        break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            ConstraintFieldName = string.Intern(new string(chars));
            // The key setup runs once, when the class is first used, before any decode or encode.
            Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }

        protected CRLDistributionPoints(System.Runtime.Serialization.SerializationInfo d, System.Runtime.Serialization.StreamingContext e) : base(d, e)
        {
        }

        private const long serialVersionUID = 55L;

        public DistributionPoint[] elements;
    }
}
