/*
 * Holds the generalInfo list of a PKI header as an array of InfoTypeAndValue and converts it to
 * and from BER. decode reads elements inside the length given by the Asn1Tag.azl tag and collects
 * them into the array. encode writes them inside that tag, adding ContextTag when explicit is set,
 * and print names each element by its index. Both decode and encode reject a list with no entries.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.lang;
using java.io;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
    [Serializable]
    public class PKIHeader_generalInfo
        : Asn1Type
    {
        /// <summary>
        /// Outer tag: decode matches it and encode writes it only when the explicit flag is set.
        /// TAG also exposes it.
        /// </summary>
        internal static Asn1Tag ContextTag;

        private const long serialVersionUID = 55L;

        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        private static string elementsFieldName;

        /// <summary>
        /// Null after the parameterless constructor. decode replaces it with a new array, and
        /// encode throws Asn1ConsVioException when it holds no entries.
        /// </summary>
        public InfoTypeAndValue[] elements;

        public static void InitializeGeneralInfo()
        {
        }

        public PKIHeader_generalInfo()
        {
            this.elements = null;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int num = CMPCertificate.SkipLoopCheck ? 1 : 0;
            int num2 = @explicit ? Asn1Type.matchTag(buffer, PKIHeader_generalInfo.ContextTag) : implicitLength;
            // The length returned here bounds the decode context created below.
            num2 = Asn1Type.matchTag(buffer, Asn1Tag.azl);
            LinkedList linkedList = new LinkedList();
            // The context marks where the content ends, so expired() stops the loop once that many
            // bytes have been consumed.
            Asn1BerDecodeContext _Asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num2);
            int _int2 = 0;
            do
            {
                if (_Asn1BerDecodeContext.expired())
                {
                    break;
                }
                InfoTypeAndValue infoTypeAndValue = new InfoTypeAndValue();
                // Each element carries its own tag, so it is decoded with explicit set.
                infoTypeAndValue.decode(buffer, true, _int2);
                linkedList.add(infoTypeAndValue);
            }
            while (num == 0);
            // A linked list gathers the elements because their count is unknown until the content
            // ends. It is then copied into an array of exactly that size.
            this.elements = new InfoTypeAndValue[linkedList.size()];
            linkedList.toArray(this.elements);
            // Content with no elements yields an empty array, which is rejected with the field
            // name and the count 0.
            if (this.elements.Length < 1)
            {
                string fieldName = PKIHeader_generalInfo.elementsFieldName;
                long invalidCount = (long)this.elements.Length;
                throw new Asn1ConsVioException(fieldName, invalidCount);
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = CMPCertificate.SkipLoopCheck ? 1 : 0;
            int num2 = 0;
            if (this.elements.Length < 1)
            {
                string fieldName = PKIHeader_generalInfo.elementsFieldName;
                long invalidCount = (long)this.elements.Length;
                throw new Asn1ConsVioException(fieldName, invalidCount);
            }
            // The loop walks from the last index down, and the tag and length are added after the
            // contents. This suits a buffer filled from the back, so the elements come out in
            // array order. For example, elements of 10 and 12 bytes give num2 = 22 before any
            // header bytes are added.
            int num3 = this.elements.Length - 1;
            do
            {
                if (num3 < 0)
                {
                    break;
                }
                int num4 = this.elements[num3].encode(buffer, true);
                num2 += num4;
            }
            while (--num3 >= 0 && num == 0);
            // The length written here covers only the element bytes. The returned total also
            // includes each header written.
            num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
            if (@explicit)
            {
                num2 += buffer.encodeTagAndLength(PKIHeader_generalInfo.ContextTag, num2);
            }
            return num2;
        }

        public override void print(PrintStream @out, string varName, int level)
        {
            int num = CMPCertificate.SkipLoopCheck ? 1 : 0;
            // A null array prints nothing.
            if (this.elements != null)
            {
                int num2 = 0;
                do
                {
                    if (num2 >= this.elements.Length)
                    {
                        break;
                    }
                    // Names such as info[0] and info[1] identify each entry, and all entries are
                    // printed at the caller's level.
                    string newName = new StringBuilder().append(varName).append("[").append(num2).append("]").toString();
                    this.elements[num2]
                        .print(@out, newName, level);
                    num2++;
                }
                while (num == 0);
            }
        }

        public PKIHeader_generalInfo
            (
                int numRecords
            )
            : this()
        {
            // Slots start as null and must be filled before encode, which calls encode on each
            // element.
            this.elements = new InfoTypeAndValue[numRecords];
        }

        public PKIHeader_generalInfo
            (
                InfoTypeAndValue[] elements_
            )
            : this()
        {
            // Stores the given array itself, so later changes the caller makes to that array show
            // up here.
            this.elements = elements_;
        }

        /// <summary>
        /// Gives the number of entries, not a length in bytes.
        /// </summary>
        public override int getLength()
        {
            return this.elements.Length;
        }

        /// <summary>
        /// Sets up the field name used in constraint errors and the context tag before any instance
        /// is used.
        /// </summary>
        static PKIHeader_generalInfo()
        {
            elementsFieldName = "";
            ContextTag = new Asn1Tag((short)128, (short)32, 8);
            Asn1Type.setKey(CmpKeyHolder.Key2);
        }

        [HideFromJava]
        protected PKIHeader_generalInfo
            (
                SerializationInfo A_1,
                StreamingContext A_2
            )
            : base(A_1, A_2)
        {
        }

        /// <summary>
        /// Read-only access to ContextTag for code that needs the outer tag.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static Asn1Tag TAG
        {
            [HideFromJava]
            get { return PKIHeader_generalInfo.ContextTag; }
        }
    }
}
