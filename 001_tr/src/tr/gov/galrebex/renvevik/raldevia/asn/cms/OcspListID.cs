/*
 * Moves one required SEQUENCE OF element, ocspResponses, to and from BER through the asn1j
 * runtime. decode takes an optional outer tag, resets the field, requires the nested SEQUENCE and
 * rejects a second one after it. encode checks the field, writes it, then optionally adds the
 * outer tag. Error messages and print labels come from Strings, which the static constructor
 * builds once.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    using System;
    
    [Serializable]
    public class OcspListID : com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;
        
        /// <summary>
        /// Unscramble cycles through this key: character i is XORed with ScrambleKey[i % 5], so the
        /// sixth character reuses the first value, 22.
        /// </summary>
        private static readonly int[] ScrambleKey = { 22, 7, 93, 54, 81 };
        
        private static readonly string[] Strings;
        
        public _SeqOfOcspResponsesID ocspResponses;
        
        static OcspListID()
        {
            // C# runs field initializers before this body, so ScrambleKey is already set when
            // Unscramble reads it. Strings[0] names the field in errors and nested print, and
            // Strings[1] follows the variable name in the print header.
            Strings = new string[] { Unscramble("yd.F\u0003st-Y?eb."), Unscramble("6|") };
            com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
        }
        
        public OcspListID()
        {
            this.init();
        }
        
        /// <summary>
        /// init is not called here, so null can be passed in, and encode later rejects it.
        /// </summary>
        public OcspListID(_SeqOfOcspResponsesID ocspResponses_)
        {
            this.ocspResponses = ocspResponses_;
        }
        
        protected OcspListID(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
        
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                chars[index] = (char)(chars[index] ^ ScrambleKey[index % ScrambleKey.Length]);
            }
            return string.Intern(new string(chars));
        }
        
        public virtual void init()
        {
            this.ocspResponses = null;
        }
        
        public override void  decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int numBits = 0;
            // The length that bounds the decode context comes from the outer tag when explicit, or
            // else from the caller.
            if (@explicit)
            {
                numBits = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl);
            }
            else
            {
                numBits = implicitLength;
            }
            
            this.init();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext __dc = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, numBits);
            com.garlabex.asn1j.runtime.IntHolder setOrSeqLenH = new com.garlabex.asn1j.runtime.IntHolder();
            // Matches the universal constructed SEQUENCE tag (class 0, form 32, number 16) and
            // stores its length in setOrSeqLenH.
            if (__dc.matchElemTag(((short) (0)), ((short) (32)), 16, setOrSeqLenH, false))
            {
                this.ocspResponses = new _SeqOfOcspResponsesID();
                this.ocspResponses.decode(buffer, true, setOrSeqLenH.value);
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, Strings[0]);
            }
            // Another SEQUENCE still inside the bound is rejected as out of order, since only one
            // is allowed.
            if (!__dc.expired())
            {
                com.garlabex.asn1j.runtime.Asn1Tag tag;
                tag = buffer.peekTag();
                if (tag.equals(((short) (0)), ((short) (32)), 16))
                    throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
            }
        }
        
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int dataLength = 0 ;
            // check the mandatory value fiels and throw if necessary
            if (this.ocspResponses == null)
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(Strings[0]);
            }
            
            // encode content
            // encode SEQUENCE OF
            dataLength += this.ocspResponses.encode(buffer, true);
            
            // dataLength holds the content length when the header is written, and the header size
            // is then added so the total is returned.
            if (@explicit)
            {
                dataLength += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, dataLength);
            }
            
            return dataLength;
        }
        
        public override void  print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + Strings[1]);
            if (this.ocspResponses != null)
            {
                // When the field is null, only the header and the closing brace are printed.
                this.ocspResponses.print(_out, Strings[0], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
    }
}
