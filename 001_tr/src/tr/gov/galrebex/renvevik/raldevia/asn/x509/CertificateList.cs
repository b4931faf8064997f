/*
 * Holds a three-part signed structure (a body, a signature algorithm and a signature bit string)
 * and converts it to and from BER. decode clears the fields with init and reads the three elements
 * in fixed order, while encode writes them in the reverse order and can wrap them in an outer tag.
 * print, equals and hashCode walk the same three fields and skip nulls. Element labels for errors
 * and printing come from the static table A, which is filled before any instance exists.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using j = java;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
    [Serializable]
    public class CertificateList : Asn1Type {
        /// <summary>
        /// Runs once before first use, so A is ready for every decode, encode and print call.
        /// </summary>
        static CertificateList() {
            A = new string[] {
                Unscramble("\npi\u007F\u0017\rl|t"),
                Unscramble("\npi\u007F\u0017\rl|t7\u0015~ac\u001F\rqc"),
                Unscramble("\r{}R\u0013\u000BmBx\u0005\r"),
                Unscramble("Yb")
            };
            Asn1Type.setKey(EncodingKeys.meq);
        }

        private const long serialVersionUID = 55L;
        public TBSCertList tbsCertList;

        public AlgorithmIdentifier signatureAlgorithm;

        public Asn1BitString signature;

        /// <summary>
        /// Indexes 0, 1 and 2 label signature, signatureAlgorithm and tbsCertList in exceptions and
        /// print output; index 3 follows the variable name on print's opening line.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] A;

        /// <summary>
        /// XORs each character with a key that cycles every five positions, so the same input
        /// always yields the same string.
        /// </summary>
        private static string Unscramble(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int key;
                // Position 7, for example, gives 7 % 5 = 2 and is XORed with 14.
                switch (i % 5) {
                    case 0: key = 121; break;
                    case 1: key = 25; break;
                    case 2: key = 14; break;
                    case 3: key = 17; break;
                    default: key = 118; break;
                }
                chars[i] = (char) (chars[i] ^ key);
            }
            // Interning means equal results share one string instance.
            return string.Intern(new string(chars));
        }

        public static void DoNothing(){}

        /// <summary>
        /// Leaves all three fields null until decode or direct assignment fills them.
        /// </summary>
        public CertificateList() {
            init();
        }

        /// <summary>
        /// Stores the references as given without checks; a null is only rejected later, by encode.
        /// </summary>
        public CertificateList(TBSCertList tbsCertList_, AlgorithmIdentifier signatureAlgorithm_, Asn1BitString signature_) {
            this.tbsCertList = tbsCertList_;
            this.signatureAlgorithm = signatureAlgorithm_;
            this.signature = signature_;
        }

        [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            bool hasExplicitTag = @explicit;
            // With an explicit tag the content length is read from the outer tag, otherwise the
            // caller supplies it.
            int decodeLength = (hasExplicitTag) ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            int vlen = decodeLength;
            // Clears any earlier values so a failed decode cannot leave fields from a previous
            // message.
            init();
            // Bounds the element checks below to the content length, so the expired test can tell
            // when this structure's bytes are used up.
            Asn1BerDecodeContext subBuffer = new Asn1BerDecodeContext(buffer, vlen);
            IntHolder l = new IntHolder();

            // Universal constructed tag 16 is a BER SEQUENCE; the body and the algorithm both use
            // it, so only their order tells them apart.
            if (subBuffer.matchElemTag(0, 32, 16, l, false)) {
                tbsCertList = new TBSCertList();
                tbsCertList.decode(buffer, true, l.value);
            } else {
                throw new Asn1MissingRequiredException(buffer, A[2]);
            }

            if (subBuffer.matchElemTag(0, 32, 16, l, false)) {
                signatureAlgorithm = new AlgorithmIdentifier();
                signatureAlgorithm.decode(buffer, true, l.value);
            } else {
                throw new Asn1MissingRequiredException(buffer, A[1]);
            }

            // Universal primitive tag 3 is a BER BIT STRING.
            if (subBuffer.matchElemTag(0, 0, 3, l, false)) {
                signature = new Asn1BitString();
                signature.decode(buffer, true, l.value);
            } else {
                throw new Asn1MissingRequiredException(buffer, A[0]);
            }

            // Extra content that starts with one of the element tags means a misplaced or repeated
            // element; any other trailing content is left unread.
            if (!subBuffer.expired()) {
                Asn1Tag v = buffer.peekTag();
                if (v.equals(0, 32, 16) || v.equals(0, 0, 3)) {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
            bool explicitTagging = @explicit;
            int nBytes = 0;
            int implicitLength;

            // Fields are written in reverse decode order, so all three must be present or encoding
            // stops.
            if (signature == null) {
                throw new Asn1MissingRequiredException(A[0]);
            }
            implicitLength = signature.encode(buffer, true);
            nBytes += implicitLength;

            if (signatureAlgorithm == null) {
                throw new Asn1MissingRequiredException(A[1]);
            }
            implicitLength = signatureAlgorithm.encode(buffer, true);
            nBytes += implicitLength;

            if (tbsCertList == null) {
                throw new Asn1MissingRequiredException(A[2]);
            }
            implicitLength = tbsCertList.encode(buffer, true);
            nBytes += implicitLength;

            // The outer tag and length come last because they need the total content byte count in
            // nBytes.
            if (explicitTagging) {
                nBytes += buffer.encodeTagAndLength(Asn1Tag.azl, nBytes);
            }
            return nBytes;
        }

        public override void print(j::io.PrintStream _out, string _varName, int _level) {
            indent(_out, _level);
            // Output nests one indent level per child, ends with a closing brace, and omits null
            // fields.
            _out.println(new j::lang.StringBuilder().append(_varName).append(A[3]).toString());
            if (tbsCertList != null) {
                tbsCertList.print(_out, A[2], _level + 1);
            }
            if (signatureAlgorithm != null) {
                signatureAlgorithm.print(_out, A[1], _level + 1);
            }
            if (signature != null) {
                signature.print(_out, A[0], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }

        /// <summary>
        /// Called by the default constructor and at the start of every decode.
        /// </summary>
        public virtual void init() {
            tbsCertList = null;
            signatureAlgorithm = null;
            signature = null;
        }

        /// <summary>
        /// Two null fields count as equal; a null field never equals a set one.
        /// </summary>
        public override bool equals(object obj) {
            if ((object) this == obj) {
                return true;
            }
            if (!(obj is CertificateList)) {
                return false;
            }

            CertificateList other = (CertificateList) obj;
            if (tbsCertList == null) {
                if (other.tbsCertList != null) {
                    return false;
                }
            }
            else if (!tbsCertList.equals(other.tbsCertList)) {
                return false;
            }

            if (signatureAlgorithm == null) {
                if (other.signatureAlgorithm != null) {
                    return false;
                }
            }
            else if (!signatureAlgorithm.equals(other.signatureAlgorithm)) {
                return false;
            }

            if (signature == null) {
                if (other.signature != null) {
                    return false;
                }
            }
            else if (!signature.equals(other.signature)) {
                return false;
            }

            return true;
        }

        public override int hashCode() {
            // Null fields are skipped rather than mixed in as zero: all-null gives 1, and a single
            // set field with hash h gives 31 + h.
            int result = 1;
            if (tbsCertList != null) {
                result = 31 * result + tbsCertList.hashCode();
            }
            if (signatureAlgorithm != null) {
                result = 31 * result + signatureAlgorithm.hashCode();
            }
            if (signature != null) {
                result = 31 * result + signature.hashCode();
            }
            return result;
        }

        /// <summary>
        /// Rebuilds an instance during .NET serialization and is hidden from the Java side.
        /// </summary>
        [HideFromJava]
        protected CertificateList(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
