/*
 * Holds a sequence of printable strings and converts it to and from BER, requiring one to four
 * elements, each 1 to 256 characters long. decode reads elements until the tagged length is used
 * up and then checks the count. encode checks the count first, then writes the elements and
 * finally the outer tag. hashCode, equals and print walk the same elements array, which each
 * constructor sets and decode replaces. A static constructor fills the message table A through
 * Decode before any exception can need it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class OrganizationalUnitNames : Asn1Type
    {
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static string[] A;
        
        private const long serialVersionUID = 55L;
        
        /// <summary>
        /// Public, and may be null or hold null slots; encode and getLength dereference it without
        /// a null check.
        /// </summary>
        public Asn1PrintableString[] elements;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize() { }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrganizationalUnitNames(Asn1PrintableString[] elements_) {
            this.elements = elements_;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode() {
            // Starts at 1 and folds in each non-null element as 31*m+h, skipping nulls; with
            // element hashes 5 and 7, m goes 1, 36, 1123.
            int m = 1;
            if (this.elements != null) {
                for (int i = 0; i < this.elements.Length; i++) {
                    if (this.elements[i] != null) {
                        m = 31 * m + ((Asn1CharString) this.elements[i]).hashCode();
                    }
                }
            }
            return m;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrganizationalUnitNames() {
            this.elements = null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            // With an explicit tag, the length comes from matching the outer tag; otherwise the
            // caller supplies it.
            int num = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            LinkedList linkedList = new LinkedList();
            Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, num);
            int index = 0;
            // Each pass consumes one tagged string, so the loop ends once the context's length has
            // been read.
            while (!decodeContext.expired()) {
                Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
                asn1PrintableString.decode(buffer, true, index);
                // Each element is checked as soon as it is read, so a bad string fails before the
                // count check below.
                if (asn1PrintableString.getLength() < 1 || asn1PrintableString.getLength() > 256) {
                    throw new Asn1ConsVioException(OrganizationalUnitNames.A[1], asn1PrintableString.getLength());
                }
                linkedList.add((object) asn1PrintableString);
            }

            this.elements = new Asn1PrintableString[linkedList.size()];
            linkedList.toArray((object[]) this.elements);
            // The count is checked only after all elements are read, so an empty or five-element
            // content is rejected here, after elements has already been replaced.
            if (this.elements.Length < 1 || this.elements.Length > 4) {
                throw new Asn1ConsVioException(OrganizationalUnitNames.A[0], (long) this.elements.Length);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
            int num1 = 0;
            // The count is checked before anything is written, so a bad count leaves the buffer
            // untouched.
            if (this.elements.Length < 1 || this.elements.Length > 4) {
                throw new Asn1ConsVioException(OrganizationalUnitNames.A[0], (long) this.elements.Length);
            }

            // Elements are written last to first, with the outer tag after them, the order a
            // buffer that grows toward its front needs for the first element to end up first.
            for (int num3 = this.elements.Length - 1; num3 >= 0; --num3) {
                long length = ((Asn1CharString) this.elements[num3]).getLength();
                if (length < 1L || length > 256L) {
                    throw new Asn1ConsVioException(OrganizationalUnitNames.A[2], length);
                }
                int num4 = this.elements[num3].encode(buffer, true);
                num1 += num4;
            }
            // num1 then covers the contents plus the tag and length, and that total is returned.
            if (@explicit)
                num1 += buffer.encodeTagAndLength(Asn1Tag.azl, num1);
            return num1;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream @out, string varName, int level) {
            if (this.elements != null)
                for (int i = 0; i < this.elements.Length; ++i) {
                    // Names each element varName[0], varName[1] and so on, so each printed line
                    // shows its index.
                    string varName1 = new StringBuilder().append(varName).append("[").append(i).append("]").toString();
                    this.elements[i].print(@out, varName1, level);
                }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrganizationalUnitNames(int numRecords) {
            this.elements = new Asn1PrintableString[numRecords];
        }
        
        public override int getLength() {
            // Counts array slots, not characters; a null array makes this throw.
            return this.elements.Length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            if (this == obj)
                return true;
            if (!(obj is OrganizationalUnitNames))
                return false;
            OrganizationalUnitNames organizationalUnitNames = (OrganizationalUnitNames) obj;
            Asn1PrintableString[] elements = organizationalUnitNames.elements;
            // Two null arrays are equal; null against non-null is not.
            if (this.elements == null && elements != null)
                return false;
            if (this.elements != null && elements == null)
                return false;
            if (this.elements == null)
                return true;
            if (this.elements.Length != elements.Length)
                return false;
            for (int i = 0; i < this.elements.Length; ++i) {
                // Null slots must match position for position; non-null ones are compared with the
                // element's own equals.
                if (this.elements[i] == null) {
                    if (elements[i] != null)
                        return false;
                    continue;
                }
                if (elements[i] == null)
                    return false;
                if (!((Asn1Type) this.elements[i]).equals((object) elements[i]))
                    return false;
            }
            return true;
        }
        
        static OrganizationalUnitNames() {
            A = new string[] {
                Decode("s\u0014k4<x\u000C}w5s\u0016i-1"),
                Decode("s\u0014k4<x\u000C ><b4k7>b\u0010&p"),
                Decode("s\u0014k4<x\u000C}\u00020KVi<-Z\u001D`>-~P'")
            };
            // Runs once, when the class is first used, after the message table is filled.
            Asn1Type.setKey(EncodingKeys.meq);
        }
        
        private static string Decode(string encoded) {
            char[] chArray = java.lang.String.instancehelper_toCharArray(encoded);
            // Each char is XORed with a key picked by its index mod 5: 22, 120 and 14 for
            // positions 0 to 2, then 89 for positions 3 and 4. So the first char of any string is
            // XORed with 22, and applying the method twice gives back the input.
            for (int i = 0; i < chArray.Length; i++) {
                int key;
                switch (i % 5) {
                    case 0:
                        key = 22;
                        break;
                    case 1:
                        key = 120;
                        break;
                    case 2:
                        key = 14;
                        break;
                    default:
                        key = 89;
                        break;
                }
                chArray[i] = (char) (chArray[i] ^ key);
            }
            // The result is interned, so equal decoded strings share one instance.
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chArray));
        }
        
        [IKVM.Attributes.HideFromJava]
        protected OrganizationalUnitNames(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
