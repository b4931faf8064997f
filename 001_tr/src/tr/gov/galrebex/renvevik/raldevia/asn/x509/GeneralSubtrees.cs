/*
 * Holds an array of GeneralSubtree values that must not be empty, and moves it to and from BER
 * through the com.garlabex.asn1j runtime. decode reads GeneralSubtree items one after another
 * until the content length is used up, then stores them in elements. encode writes them back and
 * adds the outer tag and length. Both decode and encode reject an empty array. equals, hashCode
 * and print read the same elements field, the only instance state. The static constructor sets the
 * shared constraint name before the class is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class GeneralSubtrees : Asn1Type
    {
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Name passed to Asn1ConsVioException when the at-least-one-element rule fails. It is set
        /// once, by the static constructor.
        /// </summary>
        private static string constraintName;

        /// <summary>The elements.</summary>
        public GeneralSubtree[] elements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitPlaceholder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralSubtrees(GeneralSubtree[] elements_)
        {
            // Stores the caller's array itself, not a copy, so later changes to that array show
            // through here, and a null argument leaves elements null.
            this.elements = elements_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralSubtrees()
        {
            // Leaves elements null. decode replaces it, but getLength and encode need it set
            // first.
            this.elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralSubtrees(int numRecords)
        {
            // Creates numRecords null slots for the caller to fill before encoding. A numRecords
            // of 0 gives an array that encode rejects.
            this.elements = new GeneralSubtree[numRecords];
        }

        /// <summary>
        /// Counts elements, not encoded bytes. A null array raises NullReferenceException.
        /// </summary>
        public override int getLength() => this.elements.Length;

        /// <summary>Determines whether the specified object is equal to this instance.</summary>
        /// <returns>
        /// <c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.</returns>
        /// <param name="obj">The object.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            int num = AlgorithmIdentifier.ValidationEnabled ? 1 : 0;
            if ((object)this == obj)
                return true;
            if (!(obj is GeneralSubtrees))
                return false;
            GeneralSubtrees generalSubtrees = (GeneralSubtrees)obj;
            GeneralSubtree[] generalSubtreeArray = generalSubtrees.elements;
            // Two null arrays count as equal. One null array and one non-null array do not.
            if (this.elements == null && generalSubtreeArray != null)
                return false;
            if (this.elements != null && generalSubtreeArray == null)
                return false;
            if (this.elements == null)
                return true;
            // Arrays of different lengths differ. Arrays of the same length go on to an
            // index-by-index check: a null slot matches only another null slot, and non-null slots
            // are compared with GeneralSubtree.equals.
            if (this.elements.Length != generalSubtreeArray.Length)
                return false;
            int index = 0;
            do
            {
                if (index >= this.elements.Length)
                    break;
                if (this.elements[index] == null)
                {
                    if (generalSubtreeArray[index] != null)
                        return false;
                }
                else if (generalSubtreeArray[index] == null || !this.elements[index].equals(generalSubtreeArray[index]))
                    return false;
                ++index;
            }
            while (num == 0);
            return true;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int num = AlgorithmIdentifier.ValidationEnabled ? 1 : 0;
            // Starts at 1 and folds in non-null elements in index order as 31 * hash + element
            // hash, skipping null slots. For element hashes 5 and 7 this gives 31*1+5 = 36, then
            // 31*36+7 = 1123. A null or empty array yields 1.
            int hash = 1;
            if (this.elements != null)
            {
                int index = 0;
                do
                {
                    if (index < this.elements.Length)
                    {
                        if (this.elements[index] != null)
                            hash = 31 * hash + this.elements[index].hashCode();
                        ++index;
                    }
                    else
                        break;
                }
                while (num == 0);
            }
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int num = AlgorithmIdentifier.ValidationEnabled ? 1 : 0;
            // When explicit is set, matchTag checks the outer tag Asn1Tag.azl and returns the
            // content length. Otherwise the caller supplies that length as implicitLength.
            int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
            LinkedList linkedList = new LinkedList();
            // The context tracks how much of that length has been read from the buffer, and
            // expired ends the loop once it is used up.
            Asn1BerDecodeContext berDecodeContext = new Asn1BerDecodeContext(buffer, length);
            do
            {
                if (berDecodeContext.expired())
                    break;
                GeneralSubtree generalSubtree = new GeneralSubtree();
                // Each item carries its own tag, so it is decoded with explicit true and an
                // implicit length of 0.
                generalSubtree.decode(buffer, true, 0);
                linkedList.add((object)generalSubtree);
            }
            while (num == 0);
            // Copies the collected items into a new array sized to the count read, replacing any
            // earlier elements.
            this.elements = new GeneralSubtree[linkedList.size()];
            linkedList.toArray((object[])this.elements);
            // Content holding no items, such as a zero length, ends here with Asn1ConsVioException
            // carrying the count 0.
            if (this.elements.Length < 1)
                throw new Asn1ConsVioException(GeneralSubtrees.constraintName, (long)this.elements.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = AlgorithmIdentifier.ValidationEnabled ? 1 : 0;
            int length = 0;
            // The same at-least-one rule is checked before anything is written, so an empty array
            // throws with nothing added to the buffer.
            if (this.elements.Length < 1)
                throw new Asn1ConsVioException(GeneralSubtrees.constraintName, (long)this.elements.Length);
            // Elements go from last to first, and the tag and length come after them once the
            // total is known. This is the order a buffer filled from its end needs so that the
            // output reads tag, length, then elements in array order.
            int index = this.elements.Length - 1;
            do
            {
                if (index < 0)
                    break;
                // Each element writes its own tag, length and content and returns the byte count,
                // which is summed into length.
                length += this.elements[index].encode(buffer, true);
                --index;
            }
            while (num == 0);
            if (@explicit)
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            return length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            int num = AlgorithmIdentifier.ValidationEnabled ? 1 : 0;
            if (this.elements != null)
            {
                int index = 0;
                do
                {
                    if (index < this.elements.Length)
                    {
                        // Labels each element by its index, so elements of a variable named
                        // subtrees print as subtrees[0], subtrees[1] and so on, at the caller's
                        // level. A null array prints nothing.
                        string varName = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
                        this.elements[index].print(_out, varName, _level);
                        ++index;
                    }
                    else
                        break;
                }
                while (num == 0);
            }
        }

        static GeneralSubtrees()
        {
            GeneralSubtrees.constraintName = "";
            // Passes EncodingKeys2.KeyHolder to Asn1Type.setKey once, when the class is first
            // used.
            Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }

        /// <summary>Primary constructor used for deserialization</summary>
        [HideFromJava]
        protected GeneralSubtrees(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }
    }
}
