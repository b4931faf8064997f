/*
 * RevAnnContent maps an ASN.1 SEQUENCE of five members to public fields: a PKIStatus, a CertId,
 * two GeneralizedTime values and an optional Extensions. It supports BER decode, encode and an
 * indented text dump. decode clears the fields and reads the members strictly in their declared
 * order, throwing when a required one is absent. encode visits the same members in reverse and
 * then adds the SEQUENCE header when explicit is set. Member names used in errors and printing
 * come from a static table that the static constructor builds once.
 */
#region

using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using System;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.crmf;
using Extensions = tr.gov.galrebex.renvevik.raldevia.asn.x509.Extensions;

#endregion

#pragma warning disable 109

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
    [Serializable]
    public class RevAnnContent : Asn1Type
    {
        /// <summary>
        /// ClearFields leaves every member null, so an instance made this way fails encode until
        /// status, certId and both times are set.
        /// </summary>
        public RevAnnContent()
        {
            ClearFields();
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            // With explicit set, the outer SEQUENCE tag is consumed here and its length is used.
            // Otherwise the caller has already read the tag and passes the content length in.
            int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
            // Clearing first stops members from an earlier decode surviving into this one.
            ClearFields();
            Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
            IntHolder elementLength = new IntHolder();

            // Tag triples are class, form and number: (0,0,2) is universal primitive INTEGER,
            // (0,32,16) is universal constructed SEQUENCE, and (0,0,24) is GeneralizedTime.
            if (!context.matchElemTag(0, 0, 2, elementLength, false))
                throw new Asn1MissingRequiredException(buffer, ElementNames[0]);
            status = new PKIStatus();
            status.decode(buffer, true, elementLength.value);

            if (!context.matchElemTag(0, 32, 16, elementLength, false))
                throw new Asn1MissingRequiredException(buffer, ElementNames[1]);
            certId = new CertId();
            certId.decode(buffer, true, elementLength.value);

            // Both time members carry tag 24, so only their position tells them apart; swapping
            // this block with the next would silently swap the two values.
            if (!context.matchElemTag(0, 0, 24, elementLength, false))
                throw new Asn1MissingRequiredException(buffer, ElementNames[3]);
            willBeRevokedAt = new Asn1GeneralizedTime(true);
            willBeRevokedAt.decode(buffer, true, elementLength.value);

            if (!context.matchElemTag(0, 0, 24, elementLength, false))
                throw new Asn1MissingRequiredException(buffer, ElementNames[2]);
            badSinceDate = new Asn1GeneralizedTime(true);
            badSinceDate.decode(buffer, true, elementLength.value);

            // crlDetails is optional, so when no SEQUENCE tag is found here it simply stays null.
            if (context.matchElemTag(0, 32, 16, elementLength, false))
            {
                crlDetails = new Extensions();
                crlDetails.decode(buffer, true, elementLength.value);
            }

            // If bytes remain, a tag matching any member's type means a member repeated or
            // appeared out of order. Other tags are not rejected by this check.
            if (!context.expired())
            {
                Asn1Tag nextTag = buffer.peekTag();
                if (nextTag.equals(0, 0, 2) || nextTag.equals(0, 32, 16) || nextTag.equals(0, 0, 24))
                    throw new Asn1SeqOrderException();
            }
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // The encode buffer fills from the end, so members are encoded last to first:
            // crlDetails, badSinceDate, willBeRevokedAt, certId, then status, which puts status
            // first in the output.
            int length = 0;
            if (crlDetails != null)
            {
                length += crlDetails.encode(buffer, true);
            }
            // Required members are checked only when reached, so on a throw the buffer may already
            // hold bytes for the later members.
            if (badSinceDate == null)
                throw new Asn1MissingRequiredException(ElementNames[2]);
            length += badSinceDate.encode(buffer, true);

            if (willBeRevokedAt == null)
                throw new Asn1MissingRequiredException(ElementNames[3]);
            length += willBeRevokedAt.encode(buffer, true);

            if (certId == null)
                throw new Asn1MissingRequiredException(ElementNames[1]);
            length += certId.encode(buffer, true);

            if (status == null)
                throw new Asn1MissingRequiredException(ElementNames[0]);
            length += status.encode(buffer, true);

            // length holds the content size here. For example, 40 content bytes take a one-byte
            // tag and a one-byte short-form length, so 42 is returned.
            if (@explicit)
                length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
            return length;
        }

        /// <summary>
        /// Called by the default constructor and at the start of decode. Because it is virtual, a
        /// subclass with extra members can reset those too.
        /// </summary>
        public virtual void ClearFields()
        {
            this.status = null;
            this.certId = null;
            this.willBeRevokedAt = null;
            this.badSinceDate = null;
            this.crlDetails = null;
        }

        /// <summary>
        /// Runs once before first use. Judging by their uses, the indexes are 0 status, 1 certId, 2
        /// badSinceDate, 3 willBeRevokedAt and 4 crlDetails, and 5 is the suffix printed after the
        /// variable name.
        /// </summary>
        static RevAnnContent()
        {
            ElementNames = new string[6];
            ElementNames[0] = Unscramble("288=62");
            ElementNames[1] = Unscramble("\")+=\n%");
            ElementNames[2] = Unscramble("#-=\u001A*//<\r\"5)");
            ElementNames[3] = Unscramble("6%5%\u0001$\u001E<?,*)=\u00087");
            ElementNames[4] = Unscramble("\">5\r&5-0%0");
            ElementNames[5] = Unscramble("a7");
            setKey(CmpKeyHolder.Key2);
        }

        /// <summary>
        /// XORs each character with one of five fixed keys picked by index modulo 5; for example,
        /// index 7 gives 2 and so uses 89. The result is interned, so equal names share one string
        /// instance.
        /// </summary>
        private static string Unscramble(string value)
        {
            char[] chars = value.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 65;
                        break;
                    case 1:
                        key = 76;
                        break;
                    case 2:
                        key = 89;
                        break;
                    case 3:
                        key = 73;
                        break;
                    default:
                        key = 67;
                        break;
                }
                chars[index] = (char) (chars[index] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Stores the arguments with no null check; a null required member shows up only when
        /// encode throws.
        /// </summary>
        public RevAnnContent(
            PKIStatus status_,
            CertId certId_,
            Asn1GeneralizedTime willBeRevokedAt_,
            Asn1GeneralizedTime badSinceDate_,
            Extensions crlDetails_)
        {
            this.status = status_;
            this.certId = certId_;
            this.willBeRevokedAt = willBeRevokedAt_;
            this.badSinceDate = badSinceDate_;
            this.crlDetails = crlDetails_;
        }

        /// <summary>
        /// crlDetails is left null, so encode omits it.
        /// </summary>
        public RevAnnContent(
            PKIStatus status_,
            CertId certId_,
            Asn1GeneralizedTime willBeRevokedAt_,
            Asn1GeneralizedTime badSinceDate_)
        {
            this.status = status_;
            this.certId = certId_;
            this.willBeRevokedAt = willBeRevokedAt_;
            this.badSinceDate = badSinceDate_;
        }

        /// <summary>
        /// status is wrapped in a new PKIStatus, and each time string is handed to an
        /// Asn1GeneralizedTime constructor.
        /// </summary>
        public RevAnnContent(
            long status_,
            CertId certId_,
            string willBeRevokedAt_,
            string badSinceDate_,
            Extensions crlDetails_)
        {
            this.status = new PKIStatus(status_);
            this.certId = certId_;
            this.willBeRevokedAt = new Asn1GeneralizedTime(willBeRevokedAt_);
            this.badSinceDate = new Asn1GeneralizedTime(badSinceDate_);
            this.crlDetails = crlDetails_;
        }

        /// <summary>
        /// Same wrapping as above; crlDetails is left null and is omitted on encode.
        /// </summary>
        public RevAnnContent(
            long status_,
            CertId certId_,
            string willBeRevokedAt_,
            string badSinceDate_)
        {
            this.status = new PKIStatus(status_);
            this.certId = certId_;
            this.willBeRevokedAt = new Asn1GeneralizedTime(willBeRevokedAt_);
            this.badSinceDate = new Asn1GeneralizedTime(badSinceDate_);
        }

        /// <summary>
        /// Prints the header line at _level, then each non-null member one level deeper through its
        /// own print, then a closing brace; null members are skipped rather than shown.
        /// </summary>
        public override void print(PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + ElementNames[5]);
            if (status != null)
                status.print(_out, ElementNames[0], _level + 1);
            if (certId != null)
                certId.print(_out, ElementNames[1], _level + 1);
            if (willBeRevokedAt != null)
                willBeRevokedAt.print(_out, ElementNames[3], _level + 1);
            if (badSinceDate != null)
                badSinceDate.print(_out, ElementNames[2], _level + 1);
            if (crlDetails != null)
                crlDetails.print(_out, ElementNames[4], _level + 1);
            indent(_out, _level);
            _out.println("}");
        }

        private const long serialVersionUID = 55;
        public PKIStatus status;
        public CertId certId;
        public Asn1GeneralizedTime willBeRevokedAt;
        public Asn1GeneralizedTime badSinceDate;
        public Extensions crlDetails;
        private static readonly string[] ElementNames;

        /// <summary>
        /// Used by runtime deserialization; it restores nothing itself and defers entirely to the
        /// base constructor.
        /// </summary>
        protected RevAnnContent(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
        {
        }
    }
}
