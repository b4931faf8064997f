/*
 * Holds a pair of Time values, notBefore and notAfter, and moves them to and from BER as a
 * constructed type. decode reads notBefore and then notAfter, and it requires each one to carry a
 * tag for UTCTime or GeneralizedTime. encode writes notAfter first and notBefore second, then adds
 * the outer tag last. Both fields are required when encoding and decoding. The static constructor
 * builds the labels used in error messages and in print, then registers a key with the runtime.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [System.Serializable]
    public class Validity : com.garlabex.asn1j.runtime.Asn1Type
    {
        public static void EmptyStaticHook()
        {
        }

        private const long serialVersionUID = 55L;
        public Time notBefore;
        public Time notAfter;
        /// <summary>
        /// Index 0 names notBefore, index 1 names notAfter, and index 2 is the header suffix for
        /// print. These are filled once by the static constructor.
        /// </summary>
        private static string[] labels;

        public Validity()
        {
            init();
        }

        /// <summary>
        /// Null fields are skipped instead of adding 0. Both null gives 1, and only notBefore with
        /// hash h gives 31 + h.
        /// </summary>
        public override int hashCode()
        {
            int jvmCorrectHashValue = 1;
            if (notBefore != null)
            {
                jvmCorrectHashValue = 31 * jvmCorrectHashValue + notBefore.hashCode();
            }
            if (notAfter != null)
            {
                jvmCorrectHashValue = 31 * jvmCorrectHashValue + notAfter.hashCode();
            }
            return jvmCorrectHashValue;
        }

        public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // An explicit call reads and checks the outer tag to get the content length. Otherwise
            // the caller supplies that length.
            int length = (@explicit) ? matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl) : (implicitLength);
            // Clears both fields, so a decode that throws part way leaves notAfter null and
            // notBefore null or already set.
            init();
            com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
            com.garlabex.asn1j.runtime.IntHolder elemLen = new com.garlabex.asn1j.runtime.IntHolder();
            // The context stops the read at the end of this type's contents. Running out of
            // contents or finding any other tag means the required field is absent.
            if (context.expired() || !IsTimeTag(buffer.peekTag()))
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, labels[0]);
            }
            notBefore = new Time();
            notBefore.decode(buffer, true, elemLen.value);
            if (context.expired() || !IsTimeTag(buffer.peekTag()))
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, labels[1]);
            }
            notAfter = new Time();
            notAfter.decode(buffer, true, elemLen.value);
        }

        private static bool IsTimeTag(com.garlabex.asn1j.runtime.Asn1Tag elemTag)
        {
            // Universal class (0), primitive form (0), tag number 23 (UTCTime) or 24
            // (GeneralizedTime).
            return elemTag.equals(0, 0, 23) || elemTag.equals(0, 0, 24);
        }

        public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int totalEncodedLen = 0;
            int encodedLen;
            // Fields are written in the reverse of decode order, notAfter before notBefore. A null
            // field throws instead of being left out.
            if (notAfter != null)
            {
                encodedLen = notAfter.encode(buffer, true);
                totalEncodedLen += encodedLen;
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(labels[1]);
            }
            if (notBefore != null)
            {
                encodedLen = notBefore.encode(buffer, true);
                totalEncodedLen += encodedLen;
            }
            else
            {
                throw new com.garlabex.asn1j.runtime.Asn1MissingRequiredException(labels[0]);
            }
            // The tag and length go on last, because they need the total content length counted
            // above. The returned value includes them.
            if (@explicit)
            {
                totalEncodedLen += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, totalEncodedLen);
            }
            return totalEncodedLen;
        }

        /// <summary>
        /// Fields that are null are left out of the output. The closing brace uses the same indent
        /// as the header line.
        /// </summary>
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + labels[2]);
            if (notBefore != null)
            {
                notBefore.print(_out, labels[0], _level + 1);
            }
            if (notAfter != null)
            {
                notAfter.print(_out, labels[1], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Called by the default constructor and at the start of decode, so any earlier values are
        /// dropped.
        /// </summary>
        public virtual void init()
        {
            notBefore = null;
            notAfter = null;
        }

        public Validity(Time notBefore_, Time notAfter_)
        {
            notBefore = notBefore_;
            notAfter = notAfter_;
        }

        /// <summary>
        /// Compares field by field with null awareness: two null fields match, and a null never
        /// matches a set field.
        /// </summary>
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (!(obj is Validity))
            {
                return false;
            }
            Validity that = (Validity)obj;
            if (notBefore == null)
            {
                if (that.notBefore != null)
                {
                    return false;
                }
            }
            else
            {
                if (!notBefore.equals(that.notBefore))
                {
                    return false;
                }
            }
            if (notAfter == null)
            {
                if (that.notAfter != null)
                {
                    return false;
                }
            }
            else
            {
                if (!notAfter.equals(that.notAfter))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each character is XORed with one of five masks picked by its index mod 5. Index 5 reuses
        /// the mask of index 0. The result is interned.
        /// </summary>
        private static string Unscramble(string text)
        {
            char[] chars = text.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int mask;
                switch (index % 5)
                {
                    case 0:
                        mask = 34;
                        break;
                    case 1:
                        mask = 13;
                        break;
                    case 2:
                        mask = 55;
                        break;
                    case 3:
                        mask = 106;
                        break;
                    default:
                        mask = 73;
                        break;
                }
                chars[index] = (char)(chars[index] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        static Validity()
        {
            labels = new string[]{ Unscramble("LbC(,DbE\u000F")
                , Unscramble("LbC+/VhE")
                , Unscramble("\u0002v")};
            com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
        }

        /// <summary>
        /// Only passes the data to the base constructor; notBefore and notAfter are not read here.
        /// </summary>
        protected Validity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
