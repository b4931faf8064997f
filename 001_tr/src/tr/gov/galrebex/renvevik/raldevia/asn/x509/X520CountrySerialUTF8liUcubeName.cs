/*
 * Holds one value chosen from five ASN.1 string alternatives (UTF8String, PrintableString,
 * TeletexString, UniversalString and BMPString) and converts it to and from BER. The choice number
 * stored through setElement drives everything else. decode picks it from the incoming universal
 * tag, encode and getElemName switch on it, and print uses getElemName to label the nested value.
 * decode and encode both require the chosen string's length to be between 1 and 128. A static
 * constructor fills the shared name table A and registers a key with Asn1Type when the class is
 * first used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [System.Serializable]
    public class X520CountrySerialUTF8liUcubeName : com.garlabex.asn1j.runtime.Asn1Choice
    {
        private const long serialVersionUID = 55L;
        /// <summary>
        /// These choice numbers match the literals 1 to 5 passed to setElement and used in the
        /// switches of getElemName and encode. Changing a value here does not change those
        /// literals.
        /// </summary>
        public const byte _UTF8STRING = (byte)1;
        public const byte _PRINTABLESTRING = (byte)2;
        public const byte _TELETEXSTRING = (byte)3;
        public const byte _UNIVERSALSTRING = (byte)4;
        public const byte _BMPSTRING = (byte)5;
        /// <summary>
        /// The name table is filled once by the static constructor. getElemName, print and the
        /// constraint exceptions read fixed slots from it, so its order must stay in step with
        /// those indexes.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] A;
        
        /// <summary>
        /// Maps the current choiceID to a slot in A. For example, choice 3 returns A[9]. Any
        /// choiceID outside 1 to 5 falls to the default slot A[8] instead of throwing, unlike
        /// encode.
        /// </summary>
        public override string getElemName()
        {
            switch (choiceID)
            {
                case (int)1:
                {
                    return A[7];
                }
                
                case (int)2:
                {
                    return A[10];
                }
                
                case (int)3:
                {
                    return A[9];
                }
                
                case (int)4:
                {
                    return A[6];
                }
                
                case (int)5:
                {
                    return A[11];
                }
                
                default:
                {
                    return A[8];
                }
                
            }
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public X520CountrySerialUTF8liUcubeName() : base()
        {
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public X520CountrySerialUTF8liUcubeName(byte choiceId_, com.garlabex.asn1j.runtime.Asn1Type element_) : base()
        {
            // The byte is read as signed before widening. Values 1 to 5 pass through unchanged,
            // but a byte of 200 becomes -56, which matches none of the cases in encode or
            // getElemName.
            int choiceId = (sbyte)choiceId_;
            setElement(choiceId, element_);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_utf8String(com.garlabex.asn1j.runtime.Asn1UTF8String value)
        {
            // No length check happens here. The 1 to 128 bound is enforced only later, when encode
            // reads this value.
            setElement(1, value);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_printableString(com.garlabex.asn1j.runtime.Asn1PrintableString value)
        {
            setElement(2, value);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_teletexString(com.garlabex.asn1j.runtime.Asn1T61String value)
        {
            setElement(3, value);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_universalString(com.garlabex.asn1j.runtime.Asn1UniversalString value)
        {
            setElement(4, value);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void set_bmpString(com.garlabex.asn1j.runtime.Asn1BMPString value)
        {
            setElement(5, value);
        }
        
        ///<throws>com.garlabex.asn1j.runtime.Asn1Exception</throws>
        ///<throws>java.io.IOException</throws>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException")]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            com.garlabex.asn1j.runtime.Asn1Tag tag = new com.garlabex.asn1j.runtime.Asn1Tag();
            // Marks the position before the tag so each branch can rewind and let the element read
            // its own tag and length. The elements are decoded with explicit set to true.
            buffer.mark(8);
            int len = buffer.decodeTagAndLength(tag);
            int expectedLength = len;
            int start = buffer.getByteCount();
            // Universal primitive tag 12 is UTF8String. The later branches test 19
            // (PrintableString), 20 (TeletexString), 28 (UniversalString) and 30 (BMPString), in
            // that order.
            if (tag.equals(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 12))
            {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1UTF8String element_ = new com.garlabex.asn1j.runtime.Asn1UTF8String();
                element_.decode(buffer, true, len);
                // Enforces a length between 1 and 128. A decoded length of 0 or 129 throws with
                // that length attached, while 1 and 128 are accepted. The same bound and message
                // slot are checked again in encode.
                if (element_.getLength() < 1 || element_.getLength() > 128)
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[1], element_.getLength());
                // The choice is recorded only after the length check passes, so a rejected value
                // leaves the previous choice in place.
                setElement(1, element_);
            }
            else if (tag.equals(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 19))
            {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1PrintableString element_ = new com.garlabex.asn1j.runtime.Asn1PrintableString();
                element_.decode(buffer, true, len);
                if (element_.getLength() < 1 || element_.getLength() > 128)
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[0], element_.getLength());
                setElement(2, element_);
            }
            else if (tag.equals(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 20))
            {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1T61String element_ = new com.garlabex.asn1j.runtime.Asn1T61String();
                element_.decode(buffer, true, len);
                if (element_.getLength() < 1 || element_.getLength() > 128)
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[3], element_.getLength());
                setElement(3, element_);
            }
            else if (tag.equals(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 28))
            {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1UniversalString element_ = new com.garlabex.asn1j.runtime.Asn1UniversalString();
                element_.decode(buffer, true, len);
                if (element_.getLength() < 1 || element_.getLength() > 128)
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[4], element_.getLength());
                setElement(4, element_);
            }
            else if (tag.equals(com.garlabex.asn1j.runtime.Asn1Tag.UNIV, com.garlabex.asn1j.runtime.Asn1Tag.PRIM, 30))
            {
                buffer.reset();
                com.garlabex.asn1j.runtime.Asn1BMPString element_ = new com.garlabex.asn1j.runtime.Asn1BMPString();
                element_.decode(buffer, true, len);
                if (element_.getLength() < 1 || element_.getLength() > 128)
                    throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[2], element_.getLength());
                setElement(5, element_);
            }
            else
            {
                // No tag matched any of the five alternatives, so the input is rejected together
                // with the buffer and the tag that failed.
                throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, tag);
            }
            // Compares the bytes consumed since start with the length read from the header. A
            // header length of -9999 skips this comparison.
            int bytesDecoded = buffer.getByteCount() - start;
            if (expectedLength != -9999 && expectedLength != bytesDecoded)
            {
                throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
            }
        }
        
        ///<throws>com.garlabex.asn1j.runtime.Asn1Exception</throws>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1Exception")]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // The result is just the chosen element's encoded length; nothing is added around it
            // here. The explicit flag is ignored, and each element is encoded with its own tag.
            int totalLength = 0;
            switch (choiceID)
            {
                case (int)1:
                {
                    // The element must have the type paired with choice 1, as stored by
                    // set_utf8String or decode. Otherwise this cast throws.
                    com.garlabex.asn1j.runtime.Asn1UTF8String element_ = (com.garlabex.asn1j.runtime.Asn1UTF8String)getElement();
                    // This is the first length check for values that came in through a setter. An
                    // empty string or one longer than 128 fails at encode time rather than when it
                    // is set.
                    if (element_.getLength() < 1 || element_.getLength() > 128)
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[1], element_.getLength());
                    int encodedLength = element_.encode(buffer, true);
                    totalLength += encodedLength;
                    break;
                }
                
                case (int)2:
                {
                    com.garlabex.asn1j.runtime.Asn1PrintableString element_ = (com.garlabex.asn1j.runtime.Asn1PrintableString)getElement();
                    if (element_.getLength() < 1 || element_.getLength() > 128)
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[0], element_.getLength());
                    int encodedLength = element_.encode(buffer, true);
                    totalLength += encodedLength;
                    break;
                }
                
                case (int)3:
                {
                    com.garlabex.asn1j.runtime.Asn1T61String element_ = (com.garlabex.asn1j.runtime.Asn1T61String)getElement();
                    if (element_.getLength() < 1 || element_.getLength() > 128)
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[3], element_.getLength());
                    int encodedLength = element_.encode(buffer, true);
                    totalLength += encodedLength;
                    break;
                }
                
                case (int)4:
                {
                    com.garlabex.asn1j.runtime.Asn1UniversalString element_ = (com.garlabex.asn1j.runtime.Asn1UniversalString)getElement();
                    if (element_.getLength() < 1 || element_.getLength() > 128)
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[4], element_.getLength());
                    int encodedLength = element_.encode(buffer, true);
                    totalLength += encodedLength;
                    break;
                }
                
                case (int)5:
                {
                    com.garlabex.asn1j.runtime.Asn1BMPString element_ = (com.garlabex.asn1j.runtime.Asn1BMPString)getElement();
                    if (element_.getLength() < 1 || element_.getLength() > 128)
                        throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(A[2], element_.getLength());
                    int encodedLength = element_.encode(buffer, true);
                    totalLength += encodedLength;
                    break;
                }
                
                default:
                {
                    // Reached when choiceID is outside 1 to 5. Nothing is written to the buffer in
                    // that case.
                    throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
                }
                
            }
            return totalLength;
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // Opens a block labelled with _varName followed by the suffix in A[5]. The closing
            // brace is printed at the same indent level below.
            _out.println(new java.lang.StringBuilder().append(_varName).append(A[5]).toString());
            // With no element set, only the opening and closing lines are printed. Otherwise the
            // element prints one level deeper under the name from getElemName.
            if (element != null)
            {
                element.print(_out, getElemName(), _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
        
        /// <summary>
        /// Undoes a per-character XOR. The index modulo 5 picks one of five masks; for example,
        /// index 7 gives 7 % 5 = 2 and mask 58. Applying the same masks twice restores the input.
        /// The result is interned, so equal table entries share one string instance.
        /// </summary>
        private static string DecodeString(string value)
        {
            char[] chars = value.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                    {
                        mask = 24;
                        break;
                    }
                    
                    case 1:
                    {
                        mask = 30;
                        break;
                    }
                    
                    case 2:
                    {
                        mask = 58;
                        break;
                    }
                    
                    case 3:
                    {
                        mask = 104;
                        break;
                    }
                    
                    default:
                    {
                        mask = 106;
                        break;
                    }
                    
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }
        
        static X520CountrySerialUTF8liUcubeName()
        {
            // Twelve slots, covering index 11, the highest slot read by getElemName.
            string[] strings = new string[12];
            strings[0] = DecodeString("hlS\u0006\u001Ey|V\r9llS\u0006\r6y_\u001C&}p]\u001C\u000207");
            strings[1] = DecodeString("mj\\P9llS\u0006\r6y_\u001C&}p]\u001C\u000207");
            strings[2] = DecodeString("zsJ;\u001EjwT\u000FD\u007F{N$\u000FvyN\0B1");
            strings[3] = DecodeString("l{V\r\u001E}fi\u001C\u0018qp]F\r}jv\r\u0004\u007FjR@C");
            strings[4] = DecodeString("");
            strings[5] = DecodeString("8e");
            strings[6] = DecodeString("");
            strings[7] = DecodeString("mj\\P9llS\u0006\r");
            strings[8] = DecodeString("MP~-,QP\u007F,");
            strings[9] = DecodeString("l{V\r\u001E}fi\u001C\u0018qp]");
            strings[10] = DecodeString("hlS\u0006\u001Ey|V\r9llS\u0006\r");
            strings[11] = DecodeString("zsJ;\u001EjwT\u000F");
            // The table is assigned only after all twelve entries are built.
            A = strings;
            // Passes EncodingKeys.meq to the static Asn1Type.setKey. Because this is a static
            // constructor, the call runs once, before the first instance is created or any static
            // member of this class is used.
            com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
        }
        
        /// <summary>
        /// Deserialization constructor for the Serializable attribute. It only forwards info and
        /// context to the base class and restores nothing itself.
        /// </summary>
        [IKVM.Attributes.HideFromJava()]
        protected X520CountrySerialUTF8liUcubeName(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
