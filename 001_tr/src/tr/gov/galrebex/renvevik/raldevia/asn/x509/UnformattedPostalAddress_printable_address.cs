/*
 * Holds a list of printable strings and reads or writes it as BER, checking that it has one to six
 * elements and that each element's getLength lies between 1 and 30. decode reads elements until
 * the content length runs out, gathers them in a linked list, copies them into the array and only
 * then checks the count. encode checks the count first, then writes the elements from last to
 * first and adds the tag and length over their summed size. equals and hashCode compare the array
 * element by element.
 */
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [System.Serializable]
    public class UnformattedPostalAddress_printable_address : Asn1Type
    {
        private const long serialVersionUID = 55L;

        private static readonly string[] ConstraintMessages;

        /// <summary>
        /// This is null after the parameterless constructor, and the int constructor leaves
        /// numRecords empty slots, which must be filled before encode calls getLength on each one.
        /// </summary>
        public Asn1PrintableString[] elements;

        static UnformattedPostalAddress_printable_address()
        {
            ConstraintMessages = new string[] { "", "", "" };
            Asn1Type.setKey(EncodingKeys.meq);
        }

        public UnformattedPostalAddress_printable_address()
        {
            elements = null;
        }

        public UnformattedPostalAddress_printable_address(int numRecords)
        {
            elements = new Asn1PrintableString[numRecords];
        }

        public UnformattedPostalAddress_printable_address(Asn1PrintableString[] elements_)
        {
            elements = elements_;
        }

        public override int hashCode()
        {
            // Each non-null element folds in as 31 * hash + its hash; null slots are skipped, so
            // an array holding null and a hashes the same as one holding only a.
            int hash = 1;
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    if ((object)elements[i] != null)
                    {
                        hash = 31 * hash + elements[i].hashCode();
                    }
                }
            }
            return hash;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // When explicit, matchTag consumes the tag and returns the content length; otherwise
            // the caller supplies it.
            int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;

            java.util.LinkedList list = new java.util.LinkedList();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);

            // Each element is decoded with its own tag, and the loop stops once the context's
            // length is used up.
            while (!context.expired())
            {
                Asn1PrintableString element = new Asn1PrintableString();
                element.decode(buffer, true, 0);
                // A 31-character string throws here with length 31 before it is added.
                if (element.getLength() < 1 || element.getLength() > 30)
                {
                    throw new Asn1ConsVioException(ConstraintMessages[0], element.getLength());
                }
                list.add(element);
            }

            elements = new Asn1PrintableString[list.size()];
            list.toArray(elements);

            // The count is known only after every element is read, so seven elements decode fully
            // and are then rejected, and empty content gives zero and throws.
            if (elements.Length < 1 || elements.Length > 6)
            {
                throw new Asn1ConsVioException(ConstraintMessages[1], elements.Length);
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;

            // The count is checked before anything is written to the buffer.
            if (elements.Length < 1 || elements.Length > 6)
            {
                throw new Asn1ConsVioException(ConstraintMessages[1], elements.Length);
            }

            // Writing runs from last to first, and length sums the bytes that each element's
            // encode returns.
            for (int i = elements.Length - 1; i >= 0; i--)
            {
                if (elements[i].getLength() < 1 || elements[i].getLength() > 30)
                {
                    throw new Asn1ConsVioException(ConstraintMessages[2], elements[i].getLength());
                }
                length += elements[i].encode(buffer, true);
            }

            if (@explicit)
            {
                // The tag and length cover the summed content size.
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }
            return length;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            if (elements != null)
            {
                for (int i = 0; i < elements.Length; i++)
                {
                    // Element 2 of a variable named addr prints as addr[2], at the caller's level.
                    string name = _varName + "[" + i + "]";
                    elements[i].print(_out, name, _level);
                }
            }
        }

        public override int getLength()
        {
            // This is the number of elements, not a byte length.
            return elements.Length;
        }

        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            if (!(obj is UnformattedPostalAddress_printable_address))
            {
                return false;
            }

            Asn1PrintableString[] other = ((UnformattedPostalAddress_printable_address)obj).elements;

            // Two null arrays are equal, and a null array never equals a non-null one.
            if (elements == null && other != null)
            {
                return false;
            }
            if (elements != null && other == null)
            {
                return false;
            }
            if (elements == null && other == null)
            {
                return true;
            }
            if (elements.Length != other.Length)
            {
                return false;
            }

            for (int i = 0; i < elements.Length; i++)
            {
                object mine = elements[i];
                object theirs = other[i];

                // A null slot matches only a null slot at the same index.
                if (mine == null && theirs != null)
                {
                    return false;
                }
                if (theirs == null && mine != null)
                {
                    return false;
                }
                if (mine == null && theirs == null)
                {
                    continue;
                }
                if (!elements[i].equals(other[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
