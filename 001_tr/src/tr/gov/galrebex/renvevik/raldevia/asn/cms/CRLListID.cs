/*
 * A single required field, crls, is encoded and decoded as a BER SEQUENCE that holds that one
 * element. decode reads the optional outer tag, resets the field with init, decodes crls and then
 * checks what follows. encode writes crls first and then, when explicit, adds the tag and length
 * sized from the content length. print writes a braced, indented block that contains crls.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class CRLListID : Asn1Type
    {

        private const long serialVersionUID = 55L;
        public _SeqOfCrlValidatedID crls;

        private static string[] Texts = new string[2];

        public static void InitializeStatics()
        {
        }

        public virtual void init()
        {
            crls = null;
        }

        public CRLListID()
        {
            init();
        }

        public CRLListID(_SeqOfCrlValidatedID crls_)
        {
            crls = crls_;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) 
        {
            // When explicit, matchTag consumes the outer tag and yields its content length;
            // otherwise the caller's implicitLength is used as that length.
            int taglen = (@explicit) ? matchTag(buffer, Asn1Tag.azl) : implicitLength;

            // This clears crls so that a reused instance keeps nothing from an earlier decode.
            init();

            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, taglen);
            IntHolder lenHolder = new IntHolder();
            try { 
            // Class 0 (universal), form 32 (constructed) and id 16 make up the SEQUENCE tag. A
            // match stores the element's length in lenHolder for the inner decode.
            if (context.matchElemTag((short)0, (short)32, 16, lenHolder, false))
            {
                try
                {
                    crls = new _SeqOfCrlValidatedID();
                    crls.decode(buffer, true, lenHolder.value);
                }
                catch (Asn1Exception e)
                {
                    throw e;
                }
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Texts[0]);
            }

            // If bytes remain and the next tag is another SEQUENCE, the data is rejected as an
            // ordering error rather than skipped.
            if (!context.expired())
            {
                Asn1Tag nextTag = buffer.peekTag();
                    if (nextTag.equals((short)0, (short)32, 16))
                    {
                        throw new Asn1SeqOrderException();
                    }            }

        } catch (Asn1Exception e) { throw e; }}

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {

            int len = 0;

            // Because crls is required, a null field ends encoding before any bytes of this type
            // are counted.
            if(crls != null) 
            {
                /* encode crls */
                try
                {
                    len += crls.encode(buffer, true);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            else 
            {
                throw new Asn1MissingRequiredException(Texts[0]);
            }

            // At this point len counts only the content. For 30 content bytes and a two-byte
            // header, the method returns 32.
            if (@explicit)
            {
                len += buffer.encodeTagAndLength(Asn1Tag.azl, len);
            } 
            return len;
        }

        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            try
            {
                indent(_out, _level);
                _out.println(_varName + Texts[1]);
                if (crls != null)
                {
                    crls.print(_out, Texts[0], _level + 1);
                }
            }
            catch (Asn1MissingRequiredException e)
            {
                throw e;
            }
            // The closing brace goes at the caller's level, and crls was printed one level deeper.
            indent(_out, _level);
            _out.println("}");
        }


        [IKVM.Attributes.HideFromJava]
        protected CRLListID(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

    }
}
