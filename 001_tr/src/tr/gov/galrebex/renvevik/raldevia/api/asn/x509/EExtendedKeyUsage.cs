/*
 * Wraps an ExtKeyUsageSyntax, the list of object identifiers in an extended key usage extension.
 * It can be built from an existing syntax object or from raw OID arc arrays. It can be tested for
 * a given OID, turned into an EExtension, and rendered as text. toString numbers each entry and
 * replaces known purpose OIDs with localized messages, falling back to the OID's own string. Its
 * separators come from the static z array, which the static constructor fills once through
 * decodeText before any instance can use it.
 */
using System;
using System.Text;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using java.io;
using java.lang;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using System.Runtime.Serialization;
using System.Security.Permissions;


namespace  tr.gov.galrebex.renvevik.raldevia.api.asn.x509{

    [System.Serializable()]
    public class EExtendedKeyUsage : BaseASNWrapper, ExtensionType
    {
        /// <summary>
        /// Two separator strings read by toString and set by the static constructor: z[1] goes
        /// before each entry number and z[0] after it.
        /// </summary>
        private static string[] z;

        /// <summary>
        /// Linear scan using equals that stops at the first match; an empty list returns false.
        /// </summary>
        public virtual bool hasElement(Asn1ObjectIdentifier aObjId)
        {
            int i = 0;
            while (i < ((ExtKeyUsageSyntax)mObject).elements.Length)
            {
                if (((ExtKeyUsageSyntax)mObject).elements[i].equals(aObjId))
                {
                    return true;
                }
                i++;
            }
            return false;
        }


        /// <summary>
        /// Compares the OID with ten known purpose OIDs in turn, building a new identifier for each
        /// comparison. The first match selects a localized message through CertI18n, and any other
        /// OID is returned in its own string form.
        /// </summary>
        private string identifierAsString(Asn1ObjectIdentifier id)
        {
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.ServerAuthOid)))
            {
                return CertI18n.message(GenelDil.otj);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.ClientAuthOid)))
            {
                return CertI18n.message(GenelDil.oti);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.CodeSigningOid)))
            {
                return CertI18n.message(GenelDil.otk);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.EmailProtectionOid)))
            {
                return CertI18n.message(GenelDil.otl);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.IpsecEndSystemOid)))
            {
                return CertI18n.message(GenelDil.oto);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.IpsecTunnelOid)))
            {
                return CertI18n.message(GenelDil.otm);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.IpsecUserOid)))
            {
                return CertI18n.message(GenelDil.otn);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.TimeStampingOid)))
            {
                return CertI18n.message(GenelDil.otq);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.OcspSigningOid)))
            {
                return CertI18n.message(GenelDil.otp);
            }
            if (id.equals(new Asn1ObjectIdentifier(_ImplicitValues.DvcsOid)))
            {
                return CertI18n.message(GenelDil.otr);
            }
            return id.toString();
        }

        public EExtendedKeyUsage(ExtKeyUsageSyntax aObject)
            : base((Asn1Type)aObject)
        {
        }

        /// <summary>
        /// Each inner array holds the arcs of one OID, so a keyuse of length 2 gives an
        /// ExtKeyUsageSyntax with two identifiers in the same order.
        /// </summary>
        public EExtendedKeyUsage(int[][] keyuse)
            : base((Asn1Type)null)
        {

            Asn1ObjectIdentifier[] arr = new Asn1ObjectIdentifier[keyuse.Length];
            for (int i = 0; i < keyuse.Length; i++)
            {
                arr[i] = new Asn1ObjectIdentifier(keyuse[i]);

            }
            // mObject is assigned here because the base constructor was given null.
            mObject = new ExtKeyUsageSyntax(arr);



        }

        public virtual EExtension toExtension(bool aCritic)
        {

            // EExtensions.kjt supplies the extension identifier; the value becomes this object's
            // encoding through the EExtension constructor that takes a BaseASNWrapper.
            return new EExtension(EExtensions.kjt,aCritic, this);

        }

        public override string toString()
        {
            java.lang.StringBuilder sb = new java.lang.StringBuilder();

            int i = 0;
            while (i < ((ExtKeyUsageSyntax)mObject).elements.Length)
            {
                // Entries are numbered from 1, so the first line is z[1], then 1, then z[0], then
                // the description and a newline.
                sb.append(z[1]).append(i + 1).append(z[0]);
                sb.append(identifierAsString(((ExtKeyUsageSyntax)mObject).elements[i])).append("\n");
                i++;
            }
            return sb.toString();
        }

        private static string decodeText(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                // The key cycles through five values by character position, so position 7 uses the
                // same key as position 2.
                switch (i % 5)
                {
                    case 0:
                        key = 5;
                        break;
                    case 1:
                        key = 49;
                        break;
                    case 2:
                        key = 87;
                        break;
                    case 3:
                        key = 75;
                        break;
                    default:
                        key = 53;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            // Interning lets equal decoded strings share one instance.
            return string.Intern(new string(chars));
        }

        protected EExtendedKeyUsage(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Runs once, before the type is first used, so z is filled before toString can read it.
        /// </summary>
        static EExtendedKeyUsage()
        {
            z = new string[2];
            z[0] = decodeText("X\u0011");
            z[1] = decodeText("%j");
        }
    }
        
}
