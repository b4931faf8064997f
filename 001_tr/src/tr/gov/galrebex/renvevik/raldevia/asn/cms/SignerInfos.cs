/*
 * Holds a sequence of SignerInfo values and converts it to and from BER through the asn1j runtime.
 * decode reads elements one after another until the byte range given by the tag or caller is used
 * up, collecting them in a list before copying them into the elements array. encode adds up the
 * byte counts of the elements and, when explicit, of a tag and length header. print hands each
 * element an indexed name. All methods work on the public elements array, which the constructors
 * may leave null or filled with nulls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class SignerInfos : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// encode needs this non-null with every entry set; print tolerates null.
        /// </summary>
        public SignerInfo[] elements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignerInfos()
        {
            this.elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
        "com.garlabex.asn1j.runtime.Asn1Exception",   "java.io.IOException"})]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int totalLength;
            // When explicit, the outer tag is matched here and its length used; otherwise the
            // caller has consumed the tag and passes the content length.
            if (@explicit)
            {
                totalLength = Asn1Type.matchTag(buffer, Asn1Tag.azm);
            }
            else
            {
                totalLength = implicitLength;
            }
            /* Decode elements */
            global::java.util.LinkedList linkedlist = new global::java.util.LinkedList();
            // The context bounds the loop to totalLength bytes, so decoding stops at the end of
            // this value.
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, totalLength);
            while (!context.expired())
            {
                SignerInfo element = new SignerInfo();
                // Each element is decoded with explicit true, so it matches its own tag.
                element.decode(buffer, true, 0);
                linkedlist.add(element);
            }
            // Zero decoded elements give an empty array, not null.
            this.elements = new SignerInfo[linkedlist.size()];
            linkedlist.toArray(elements);
            // Only the explicit form whose matched length was -9999 consumes a closing tag here.
            if (@explicit && totalLength == -9999)
            {
                /* Match END OF CONTENTS tag */
                Asn1Type.matchTag(buffer, Asn1Tag.azk);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
        "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int bytecnt1 = 0;
            // Elements are encoded last to first; three elements of 10, 12 and 8 bytes give 30,
            // and an explicit header adds its own size to the returned total.
            int i = elements.Length - 1;
            while (i >= 0)
            {
                int bytecnt2 = this.elements[i].encode(buffer, true);
                bytecnt1 += bytecnt2;
                --i;
            }
            /* Encode the length */
            if (@explicit)
            {
                int bytecnt3 = buffer.encodeTagAndLength(Asn1Tag.azm, bytecnt1);
                bytecnt1 += bytecnt3;
            }
            return bytecnt1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(global::java.io.PrintStream @out, string varName, int level)
        {
            if (elements != null)
            {
                // Names come out as varName[0], varName[1] and so on, all at the same level.
                for (int i = 0; i < elements.Length; i++)
                {
                    /* Print element: SignerInfo */
                    string s = new global::java.lang.StringBuilder().append(varName).append("[").append(i).append("]").toString();
                    this.elements[i].print(@out, s, level);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignerInfos(int numRecords)
        {
            // Entries start as null and must be filled before encode.
            this.elements = new SignerInfo[numRecords];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignerInfos(SignerInfo[] elements_)
        {
            // The caller's array is stored as given.
            this.elements = elements_;
        }

        /// <summary>
        /// Runs once before the type is first used, passing CmsConstants.ConstantBytes to
        /// Asn1Type.setKey.
        /// </summary>
        static SignerInfos()
        {
            Asn1Type.setKey(CmsConstants.ConstantBytes);
        }

        /// <summary>
        /// Forwards .NET deserialization to the base constructor; elements is not set here.
        /// </summary>
        [HideFromJava]
        protected SignerInfos(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
