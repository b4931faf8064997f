/*
 * Models an ASN.1 SEQUENCE with two required components, an organization (DisplayText) and
 * noticeNumbers, and converts it to and from BER through the runtime's Asn1Type base. decode
 * resets the fields, then reads organization followed by noticeNumbers from a bounded context,
 * while encode writes the same components in the opposite order and adds the outer tag only when
 * asked. The static Labels array supplies component names for missing-component errors and for
 * print, so those three paths share its indices. equals and hashCode compare both fields, treating
 * two nulls as a match.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class NoticeReference : Asn1Type
    {
        private const long serialVersionUID = 55L;

        public DisplayText organization;
        public NoticeReference_noticeNumbers noticeNumbers;

        /// <summary>
        /// Index 1 names organization, index 0 names noticeNumbers, and index 2 is appended to the
        /// variable name on print's header line.
        /// </summary>
        private static readonly string[] Labels;

        static NoticeReference()
        {
            Labels = new string[]
            {
                Unmask(""),
                Unmask(""),
                Unmask("\\t")
            };
            Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }

        /// <summary>
        /// XORs each character with a key that repeats every five positions, so position 7 uses 7 %
        /// 5 = 2 and mask 61; running the result through again gives the input back. The result is
        /// interned.
        /// </summary>
        private static string Unmask(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int mask;
                switch (i % 5)
                {
                    case 0:
                        mask = 124;
                        break;
                    case 1:
                        mask = 15;
                        break;
                    case 2:
                        mask = 61;
                        break;
                    case 3:
                        mask = 116;
                        break;
                    default:
                        mask = 60;
                        break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        public static void NoOperation()
        {
        }

        /// <summary>
        /// Called by the default constructor and at the start of decode, so a reused instance keeps
        /// no values from an earlier decode.
        /// </summary>
        public virtual void ClearFields()
        {
            organization = null;
            noticeNumbers = null;
        }

        public NoticeReference()
        {
            ClearFields();
        }

        public NoticeReference(DisplayText organization_, NoticeReference_noticeNumbers noticeNumbers_)
        {
            organization = organization_;
            noticeNumbers = noticeNumbers_;
        }

        protected NoticeReference(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override bool equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            NoticeReference other = obj as NoticeReference;
            if (other == null)
            {
                return false;
            }

            // A null field matches only a null field on the other side; otherwise the comparison
            // is delegated to the field's own equals.
            if (organization == null)
            {
                if (other.organization != null)
                {
                    return false;
                }
            }
            else if (!organization.equals(other.organization))
            {
                return false;
            }

            if (noticeNumbers == null)
            {
                if (other.noticeNumbers != null)
                {
                    return false;
                }
            }
            else if (!noticeNumbers.equals(other.noticeNumbers))
            {
                return false;
            }

            return true;
        }

        public override int hashCode()
        {
            // With both fields null the hash is 1; with only organization set to hash h it is 31 *
            // 1 + h = 31 + h.
            int hash = 1;
            if (organization != null)
            {
                hash = 31 * hash + organization.hashCode();
            }
            if (noticeNumbers != null)
            {
                hash = 31 * hash + noticeNumbers.hashCode();
            }
            return hash;
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit tagging, the outer tag is checked and its length read from the buffer;
            // otherwise the caller's length bounds the contents.
            int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
            ClearFields();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elemLength = new IntHolder();

            // An empty contents block is reported as a missing organization, because that is the
            // first required component.
            if (context.expired())
            {
                throw new Asn1MissingRequiredException(buffer, Labels[1]);
            }

            Asn1Tag tag = buffer.peekTag();
            // Universal tags 12, 22, 26 and 30 are UTF8String, IA5String, VisibleString and
            // BMPString; any other tag means organization is absent.
            if (tag.equals(0, 0, 12) || tag.equals(0, 0, 22) || tag.equals(0, 0, 26) || tag.equals(0, 0, 30))
            {
                organization = new DisplayText();
                organization.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[1]);
            }

            // Class 0, form 32 (constructed), number 16 is the universal SEQUENCE tag that
            // noticeNumbers must carry.
            if (context.matchElemTag(0, 32, 16, elemLength, false))
            {
                noticeNumbers = new NoticeReference_noticeNumbers();
                noticeNumbers.decode(buffer, true, elemLength.value);
            }
            else
            {
                throw new Asn1MissingRequiredException(buffer, Labels[0]);
            }

            // Only another SEQUENCE tag after both components raises the order error.
            if (!context.expired())
            {
                tag = buffer.peekTag();
                if (tag.equals(0, 32, 16))
                {
                    throw new Asn1SeqOrderException();
                }
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = 0;

            // Both required fields are checked before they are written, and noticeNumbers comes
            // first, the reverse of decode's order.
            if (noticeNumbers == null)
            {
                throw new Asn1MissingRequiredException(Labels[0]);
            }
            length += noticeNumbers.encode(buffer, true);

            if (organization == null)
            {
                throw new Asn1MissingRequiredException(Labels[1]);
            }
            length += organization.encode(buffer, true);

            // The running length covers both components, so the outer tag and length wrap exactly
            // those bytes.
            if (@explicit)
            {
                length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
            }
            return length;
        }

        /// <summary>
        /// Writes a header line, prints each non-null component one level deeper under its label,
        /// then closes with a brace at the original indent.
        /// </summary>
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + Labels[2]);
            if (organization != null)
            {
                organization.print(_out, Labels[1], _level + 1);
            }
            if (noticeNumbers != null)
            {
                noticeNumbers.print(_out, Labels[0], _level + 1);
            }
            indent(_out, _level);
            _out.println("}");
        }
    }
}
