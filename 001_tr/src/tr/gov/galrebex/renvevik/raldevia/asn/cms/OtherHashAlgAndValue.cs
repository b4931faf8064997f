/*
 * Reads and writes a structure of two required elements, an algorithm identifier and an octet
 * string, in BER form through the asn1j runtime. decode reads the two elements in order, then
 * rejects a repeat of either, and encode writes them in the reverse order before adding its own
 * header. The two public fields are shared by decode, encode and print, and init resets both to
 * null. The static constructor fills the element-name table that the error messages and print draw
 * on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class OtherHashAlgAndValue : global::com.garlabex.asn1j.runtime.Asn1Type
    {
        private const long serialVersionUID = 55L;

        public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm;

        public com.garlabex.asn1j.runtime.Asn1OctetString hashValue;

        /// <summary>
        /// Holds three names, read by index: index 0 names hashAlgorithm, index 2 names hashValue,
        /// and index 1 is appended to the variable name in print's header line.
        /// </summary>
        private static readonly string[] ElementNames;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OtherHashAlgAndValue()
        {
            // Leaves both fields null, so encode throws a missing-required exception until both
            // are set.
            this.init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OtherHashAlgAndValue(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_, byte[] hashValue_)
        {
            hashAlgorithm = hashAlgorithm_;
            // The byte array is wrapped in a new Asn1OctetString, whereas the overload that takes
            // an Asn1OctetString stores the given instance as it is.
            hashValue = new com.garlabex.asn1j.runtime.Asn1OctetString(hashValue_);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            var flag = CMSVersion.ValidationFlag != 0;
            // With an explicit tag, the outer header is matched here and its length is used;
            // otherwise the caller's implicit length bounds the contents.
            int length = @explicit ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
            // Clears any values from an earlier decode before the new elements are read.
            this.init();
            var astn1BerDecodeContext = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            var intHolder = new com.garlabex.asn1j.runtime.IntHolder();

            // Universal class, constructed, tag 16 is a BER SEQUENCE, which is how the algorithm
            // identifier is expected to arrive.
            if (!astn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);
            hashAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
            hashAlgorithm.decode(buffer, true, intHolder.value);
            if (flag)
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[0]);

            // Universal class, primitive, tag 4 is a BER OCTET STRING.
            if (!astn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[2]);
            hashValue = new com.garlabex.asn1j.runtime.Asn1OctetString();
            hashValue.decode(buffer, true, intHolder.value);
            if (flag)
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, ElementNames[2]);

            // If content is left and its next tag is another SEQUENCE or OCTET STRING, that
            // element repeats or is out of order, so decoding fails; a trailing element with any
            // other tag is not read.
            if (!astn1BerDecodeContext.expired())
            {
                var asn1Tag = buffer.peekTag();
                if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 4))
                    throw new com.garlabex.asn1j.runtime.Asn1SeqOrderException();
            }
            // An outer header of indefinite length has to be closed by an end-of-contents tag,
            // which is consumed here.
            if (@explicit && length == com.garlabex.asn1j.runtime.Asn1Type.INDEFINITE_LENGTH)
                com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.EOC);
        }

        [Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            var flag = CMSVersion.ValidationFlag != 0;
            var num2 = 0;
            int num3;
            // hashValue is written first, the reverse of the order decode reads the elements.
            if (hashValue == null || flag)
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[2]);
            num3 = hashValue.encode(buffer, true);
            num2 = num3 + num2;

            if (hashAlgorithm == null)
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);
            num3 = hashAlgorithm.encode(buffer, true);
            num2 = num3 + num2;
            if (flag)
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(ElementNames[0]);

            // The header comes after the contents because it needs their total length; for
            // example, contents of 15 and 34 bytes give a header for 49 bytes.
            if (@explicit)
            {
                num2 += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, num2);
            }
            // The return value counts the contents plus any header written here.
            return num2;
        }

        /// <summary>
        /// Virtual, so a subclass that overrides it also changes what the default constructor and
        /// decode reset.
        /// </summary>
        public virtual void init()
        {
            hashAlgorithm = null;
            hashValue = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OtherHashAlgAndValue(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier hashAlgorithm_,
            com.garlabex.asn1j.runtime.Asn1OctetString hashValue_)
        {
            hashAlgorithm = hashAlgorithm_;
            hashValue = hashValue_;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void print(PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // Prints a header line, then each non-null element one level deeper, then a closing
            // brace at the starting level.
            _out.println(new StringBuilder().append(_varName).append(ElementNames[1]).toString());
            if (hashAlgorithm != null)
                hashAlgorithm.print(_out, ElementNames[0], _level + 1);
            if (hashValue != null)
                hashValue.print(_out, ElementNames[2], _level + 1);
            indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// XORs each character with one of five keys, chosen by its position modulo 5, and interns
        /// the result, so equal names share one string instance.
        /// </summary>
        private static string DecodeName(string text)
        {
            char[] array = text.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 89;
                        break;
                    case 1:
                        key = 58;
                        break;
                    case 2:
                        key = 55;
                        break;
                    case 3:
                        key = 68;
                        break;
                    default:
                        key = 98;
                        break;
                }
                array[i] = (char)(array[i] ^ key);
            }
            return string.Intern(new string(array));
        }

        static OtherHashAlgAndValue()
        {
            // The table must be filled before decode, encode or print uses its indices.
            ElementNames = new string[]
			{
				DecodeName("1[D,#5]X6\v-RZ"),
				DecodeName("yA"),
				DecodeName("1[D,48VB!")
			};
            Asn1Type.setKey(SecondaryBlob.Data);
        }

        /// <summary>
        /// Serialization constructor; it sets neither field, so both keep whatever the base
        /// constructor leaves.
        /// </summary>
        [HideFromJava]
        protected OtherHashAlgAndValue(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
