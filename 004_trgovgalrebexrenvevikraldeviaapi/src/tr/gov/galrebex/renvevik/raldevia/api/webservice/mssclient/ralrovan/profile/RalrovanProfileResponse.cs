/*
 * Wraps a profile-query reply from the signature service and exposes it through IProfileResponse.
 * getStatus and getMSSUri read fixed fields of the reply. getProfileInfo walks every returned
 * profile and its extension elements, matches each element name against four keys taken from
 * EncodedStrings, and copies the matched values into a ProfileInfo. getCertificate returns null,
 * so callers get certificate details only through getProfileInfo.
 */
using System.Xml;
using log4net;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.stub;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.profile;
using tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper;
using Org.BouncyCastle.Math;

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.ralrovan.profile
{
    using raldevia.api.webservice;
    using raldevia.api.webservice.mssclient;
    using raldevia.api.webservice.mssclient.transaction;
    using raldevia.api.webservice.mssclient.transaction.profile;
    using raldevia.api.webservice.mssclient.transaction.common;

    public class RalrovanProfileResponse : IProfileResponse
    {

        public RalrovanProfileResponse(MSS_ProfileRespType aStatusResponse)
        {
            response = aStatusResponse;
        }

        /// <summary>
        /// Builds the Status from the reply's status code value and message. It throws
        /// NullReferenceException if the reply carries no Status or no StatusCode.
        /// </summary>
        public Status getStatus()
        {
            return new Status(
                response.Status.StatusCode.Value,
                response.Status.StatusMessage
            );
        }

        /// <summary>
        /// Looks only at the first profile. An empty SignatureProfile array throws
        /// IndexOutOfRangeException, and a null one throws NullReferenceException.
        /// </summary>
        public string getMSSUri()
        {
            return response.SignatureProfile[0].mssURI;
        }

        /// <summary>
        /// Any field with no matching element stays null. When several profiles match, a later
        /// match overwrites an earlier one, and profileURI always ends up as the URI of the last
        /// profile.
        /// </summary>
        public ProfileInfo getProfileInfo()
        {
            logger.Debug(EncodedStrings.String23());

            string serial = null;
            string issuerName = null;
            string hash = null;
            string issuerDN = null;
            string profileURI = null;
            string algorithm = null;

            mssURIType[] profiles = response.SignatureProfile;

            if (profiles != null)
            {
                foreach (mssURIType profile in profiles)
                {
                    profileURI = profile.mssURI;
                    System.Xml.XmlElement[] e = profile.Any;

                    if (e != null)
                    {
                        foreach (System.Xml.XmlElement anyElement in e)
                        {
                            string tagName = anyElement.Name;
                            // Uses Contains on the qualified element name, so a namespace prefix
                            // does not block a match. Each element goes through the checks in this
                            // order, and only the first key that matches is applied.
                            if (tagName.Contains(sERIALNUMBER))   //Seri Numara
                            {
                                serial = anyElement.InnerText;
                                // Parses the text as base 10 and passes the BigInteger's
                                // big-endian, signed byte array to StringUtil.toString. For
                                // example, "255" becomes the bytes 0x00 and 0xFF, because a
                                // leading zero keeps the value positive.
                                serial = StringUtil.toString(new BigInteger(serial, 10).ToByteArray());
                            }
                            else if (tagName.Contains(ISSUERNAME))   //Issuer Name
                            {
                                issuerName = anyElement.InnerText;
                            }
                            else if (tagName.Contains(sUBJECTDN))   //Cert Issuer DN
                            {
                                issuerDN = anyElement.InnerText;
                            }
                            else if (tagName.Contains(cERTIFICATEDIGEST))
                            {
                                // Expects the digest element's second child to hold the hash text
                                // and its first child to be an element that carries the algorithm
                                // attribute. With fewer than two children, Item(1) returns null
                                // and reading InnerText throws.
                                hash = anyElement.ChildNodes.Item(1).InnerText;
                                algorithm = ((XmlElement)anyElement.ChildNodes.Item(0)).GetAttribute(EncodedStrings.String24());
                            }
                        }
                    }
                }
            }
            ProfileInfo profileInfo = new ProfileInfo();
            profileInfo.SetSerialNumber(serial);
            profileInfo.SetIssuerName(issuerName);
            profileInfo.SetCertIssuerDN(issuerDN);
            profileInfo.setMssProfileURI(profileURI);
            profileInfo.SetCertHash(hash);
            profileInfo.setDigestAlg(algorithm);
            logger.Debug(EncodedStrings.String25() + serial + EncodedStrings.String26() + issuerName);
            return profileInfo;
        }

        public ECertificate getCertificate()
        {
            return null;
        }

        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly MSS_ProfileRespType response;

        /// <summary>
        /// These four match keys are read once, when the class is first initialized, and
        /// getProfileInfo shares them across all instances.
        /// </summary>
        private static string sERIALNUMBER = EncodedStrings.String27();
        private static string ISSUERNAME = EncodedStrings.String28();
        private static string sUBJECTDN = EncodedStrings.String29();
        private static string cERTIFICATEDIGEST = EncodedStrings.String30();
    }
}
