/*
 * Holds a sequence of Challenge values and converts it to and from BER through the asn1j runtime
 * base type. Decoding reads elements until the enclosing length is used up, then replaces the
 * array. Encoding writes the elements and, when asked, the outer tag and length. The elements
 * array is the only state, and encode and getLength read it without a null check, so decode or a
 * constructor must set it first.
 */
using System;
using System.Runtime.CompilerServices;
using java.io;
using System.Runtime.Serialization;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
    
    
    [System.Serializable]
    public class POPODecKeyChallContent : com.garlabex.asn1j.runtime.Asn1Type
    {
        
        private const long serialVersionUID = 55L;

        /// <summary>
        /// Null after the parameterless constructor. Decode always leaves a non-null array, of
        /// length zero when the contents are empty.
        /// </summary>
        public Challenge[] elements;

        
        /// <summary>
        /// The body is empty, but calling it forces the static constructor to run, because C# runs
        /// that before the first static member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TouchChallengeContent()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public POPODecKeyChallContent()
        {
            
            
            this.elements = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int num = @explicit ? 1 : 0;
            // With explicit tagging, the outer tag is matched and its length is read from the
            // buffer. Otherwise the caller's implicitLength bounds the contents.
            int num1 = (num == 0 ? implicitLength : com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl));
            LinkedList linkedLists = new LinkedList();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num1);
            int num2 = 0;
            // The context ends the loop once the bytes covered by that length are consumed.
            while (!asn1BerDecodeContext.expired())
            {
                Challenge challenge = new Challenge();
                // True is passed so each Challenge reads its own tag; num2 stays 0 on every pass.
                challenge.decode(buffer, true, num2);
                linkedLists.add(challenge);
            }
            // The list grows one element at a time and is then copied into an array of exactly its
            // size.
            this.elements = new Challenge[linkedLists.size()];
            linkedLists.toArray(this.elements);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num = @explicit ? 1 : 0;
            int length = 0;
            // Elements are passed from last to first and the outer tag comes after them, since the
            // summed content length must be known before it is written.
            for (int num1 = this.elements.Length - 1; num1 >= 0; num1--)
            {
                length = length + this.elements[num1].encode(buffer, true);
            }
            if (num != 0)
            {
                // Example: elements of 10 and 12 bytes give 22; if the tag and length take 2
                // bytes, 24 is returned.
                length = length + buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
            }
            return length;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public POPODecKeyChallContent(int numRecords)
        {
            
            
            // Every slot starts null and must be filled before encode.
            this.elements = new Challenge[numRecords];
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public POPODecKeyChallContent(Challenge[] elements_)
        {
            
            
            // The caller's array reference is kept, not copied, so later changes to it show
            // through.
            this.elements = elements_;
        }
        
        public override int getLength()
        {
            return this.elements.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            if (this.elements != null)
            {
                for (int num = 0; num < this.elements.Length; num++)
                {
                    // Each element is labelled with its index, such as name[0], at the same level.
                    this.elements[num].print(_out, new StringBuilder().append(_varName).append("[").append(num).append("]").toString(), _level);
                }
            }
        }
                
        static POPODecKeyChallContent()
        {
            // Runs once per type, before any instance is created or static member is used.
            com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
        }

        [HideFromJava]
        protected POPODecKeyChallContent(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

    }
}
