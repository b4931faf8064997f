/*
 * Holds a SET OF ExtensionAttribute values as an ASN.1 type and moves it to and from BER or DER
 * through the runtime's buffers. Decoding reads elements until the SET's content length is used
 * up, then checks that the count is between 1 and 256. Encoding checks the same range, encodes
 * each element on its own, sorts those encodings and writes them out so the SET OF contents come
 * out in sorted order. equals and hashCode work element by element in array order, and print
 * writes each element under an indexed name. The static constructor sets the constraint name used
 * in violation errors and sets the runtime key.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [global::System.Serializable]
    public class ExtensionAttributes : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// May be null (parameterless constructor) or hold null slots (sized constructor); equals,
        /// hashCode and print handle a null array.
        /// </summary>
        public tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttribute[] elements;

        /// <summary>
        /// Name given to Asn1ConsVioException when the element count falls outside 1..256; set once
        /// in the static constructor.
        /// </summary>
        private static string ConstraintName;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void Touch()
        {
        }

        static ExtensionAttributes()
        {
            // Rebuilt from the encoded literal by DecodeConstant when the type loads, before
            // decode or encode can throw with it.
            ConstraintName = DecodeConstant("23\u001C7\"9+\nt+21\u001E./");
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.RuntimeKey);
        }

        /// <summary>
        /// Rebuilds text by XOR-ing each char with a mask chosen by its position modulo 5, so the
        /// masks repeat every five chars; the result is interned, so equal results share one string
        /// instance.
        /// </summary>
        private static string DecodeConstant(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                // Example: index 7 gives 7 % 5 = 2, so mask 121; index 4 and index 9 both fall to
                // the default, mask 71.
                switch (index % 5)
                {
                    case 0:
                    {
                        mask = 87;
                        break;
                    }

                    case 1:
                    {
                        mask = 95;
                        break;
                    }

                    case 2:
                    {
                        mask = 121;
                        break;
                    }

                    case 3:
                    {
                        mask = 90;
                        break;
                    }

                    default:
                    {
                        mask = 71;
                        break;
                    }
                }

                // XOR changes only the bits set in the mask, and applying the same mask twice
                // gives the original char back.
                chars[index] = (char)(chars[index] ^ mask);
            }

            return string.Intern(new string(chars));
        }

        [IKVM.Attributes.HideFromJavaAttribute]
        protected ExtensionAttributes(global::System.Runtime.Serialization.SerializationInfo d, global::System.Runtime.Serialization.StreamingContext e) : base(d, e)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExtensionAttributes(tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttribute[] elements_)
        {
            this.elements = elements_;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExtensionAttributes()
        {
            this.elements = null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ExtensionAttributes(int numRecords)
        {
            // Every slot starts as null; encode calls encode on each slot, so callers fill them
            // first.
            this.elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttribute[numRecords];
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }

            if (!(obj is tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttributes))
            {
                return false;
            }

            tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttributes other = (tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttributes)obj;
            tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttribute[] otherElements = other.elements;
            // Two null arrays count as equal; one null and one non-null do not.
            if (this.elements == null || otherElements == null)
            {
                return this.elements == null && otherElements == null;
            }

            if (this.elements.Length != otherElements.Length)
            {
                return false;
            }

            for (int index = 0; index < this.elements.Length; index++)
            {
                object mine = this.elements[index];
                object theirs = otherElements[index];
                // A null slot matches only a null slot at the same index.
                if (mine == null || theirs == null)
                {
                    if (mine != null || theirs != null)
                    {
                        return false;
                    }
                }
                else if (!((global::com.garlabex.asn1j.runtime.Asn1Type)this.elements[index]).equals(otherElements[index]))
                {
                    return false;
                }
            }

            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            // Example: elements [a, null, b] give 31 * (31 * 1 + a.hashCode()) + b.hashCode();
            // null slots are skipped, so [a, null] and [a] hash alike while equals tells them
            // apart.
            int e = 1;
            if (this.elements != null)
            {
                for (int f = 0; f < this.elements.Length; f++)
                {
                    if ((object)this.elements[f] != null)
                    {
                        e = 31 * e + this.elements[f].hashCode();
                    }
                }
            }

            return e;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the SET tag is matched and its length read; otherwise the caller
            // has already consumed the tag and passes the content length.
            int length = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SET) : implicitLength;
            global::java.util.LinkedList list = new global::java.util.LinkedList();
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            // The context expires once length bytes have been read, so elements are decoded until
            // the SET contents are used up.
            while (!context.expired())
            {
                tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttribute element = new tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttribute();
                // Each element is decoded with its own tag, since explicit is true.
                element.decode(buffer, true, 0);
                list.@add((object)element);
            }

            this.elements = new tr.gov.galrebex.renvevik.raldevia.asn.x509.ExtensionAttribute[list.size()];
            list.toArray((object[])this.elements);
            // The count is checked only after every element is read; an empty SET gives 0 and
            // throws, as does a SET of 257.
            if (this.elements.Length < 1 || this.elements.Length > 256)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(ConstraintName, (long)this.elements.Length);
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;
            // Same bound as in decode, checked before anything is written to buffer.
            if (this.elements.Length < 1 || this.elements.Length > 256)
            {
                throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(ConstraintName, (long)this.elements.Length);
            }

            global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer elementBuffer = new global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer();
            global::com.garlabex.asn1j.runtime.Asn1OctetString[] encodedElements = new global::com.garlabex.asn1j.runtime.Asn1OctetString[this.elements.Length];
            // Each element goes into the scratch DER buffer alone, its bytes are copied out and
            // the buffer reset, so every entry of encodedElements holds exactly one element's full
            // encoding.
            for (int index = this.elements.Length - 1; index >= 0; index--)
            {
                length += this.elements[index].encode(elementBuffer, true);
                encodedElements[index] = new global::com.garlabex.asn1j.runtime.Asn1OctetString(((global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer)elementBuffer).getMsgCopy());
                ((global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer)elementBuffer).reset();
            }

            // Sorts the encodings by the Asn1OctetString comparison rather than keeping the order
            // of elements, as DER asks for SET OF.
            global::java.util.Arrays.sort((object[])encodedElements);
            // Written from the last sorted entry to the first, with explicit false so only the
            // content bytes are added; since the SET tag is also written after the contents, the
            // buffer grows toward its front and the first sorted entry ends up first.
            for (int index = this.elements.Length - 1; index >= 0; index--)
            {
                encodedElements[index].encode(buffer, false);
            }

            if (@explicit)
            {
                // length so far is the content size summed from the element encodings; the header
                // size is added so the returned count covers the whole SET.
                length += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SET, length);
            }

            return length;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream _out, string _varName, int _level)
        {
            // A null array prints nothing; each element prints under its indexed name, such as
            // attrs[0] and attrs[1], at the same level.
            if (this.elements != null)
            {
                for (int e = 0; e < this.elements.Length; e++)
                {
                    string f = new global::java.lang.StringBuilder().append(_varName).append((System.String)"[").append(e).append((System.String)"]").toString();
                    this.elements[e].print(_out, f, _level);
                }
            }
        }
    }
}
