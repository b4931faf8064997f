using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// The kind of location a distribution point names: kih an HTTP address, kii an LDAP address,
    /// kij a directory name, kik anything else.
    /// </summary>
    [Serializable]
    public sealed class AddressType : java.lang.Object
    {
        public static readonly AddressType kih = new AddressType("HTTP", 0);
        public static readonly AddressType kii = new AddressType("LDAP", 1);
        public static readonly AddressType kij = new AddressType("DIRECTORY_NAME", 2);
        public static readonly AddressType kik = new AddressType("OTHER", 3);

        private readonly string mName;
        private readonly int mOrdinal;

        private AddressType(string aName, int aOrdinal)
        {
            mName = aName;
            mOrdinal = aOrdinal;
        }

        public string name()
        {
            return mName;
        }

        public int ordinal()
        {
            return mOrdinal;
        }

        public static AddressType[] values()
        {
            return new AddressType[] { kih, kii, kij, kik };
        }

        public override string toString()
        {
            return mName;
        }

        /// <summary>The type of a general name: HTTP/LDAP for URIs with those schemes, directory name, or other.</summary>
        internal static AddressType of(EGeneralName aName)
        {
            if (aName == null)
            {
                return kik;
            }
            if (aName.getType() == EGeneralName.DIRECTORY_NAME)
            {
                return kij;
            }
            string uri = aName.getUniformResourceIdentifier();
            if (uri != null)
            {
                string lower = uri.ToLowerInvariant();
                if (lower.StartsWith("http://") || lower.StartsWith("https://"))
                {
                    return kih;
                }
                if (lower.StartsWith("ldap://") || lower.StartsWith("ldaps://"))
                {
                    return kii;
                }
            }
            return kik;
        }
    }
}
