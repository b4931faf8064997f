/*
 * Describes the package type that getType returns, through fixed answers. The mimetype, manifest,
 * metadata and container are all optional. XAdES signatures are allowed, while CAdES signatures
 * and multiple signature containers are not. The static constructor builds the mimetype string
 * once through Decode, and every instance shares it.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
    public class UCFPackageInfo : java.lang.Object, PackageInfo
    {
        private static string mimetype;

        static UCFPackageInfo()
        {
            UCFPackageInfo.mimetype = Decode("<Y-T!>H)Q'3\u0006b\u0007w");
        }

        /// <summary>
        /// XORs each character with a key chosen by its index modulo 5, so the keys repeat every
        /// five characters: index 6 uses the same key 41 as index 1. The result is interned, so
        /// equal strings share one instance.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 93;
                        break;
                    case 1:
                        key = 41;
                        break;
                    case 2:
                        key = 93;
                        break;
                    case 3:
                        key = 56;
                        break;
                    default:
                        key = 72;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        public UCFPackageInfo() { }

        public virtual PackageType getType()
        {
            return PackageType.qpq;
        }

        public virtual RequirementLevel getMimetypeRequirement()
		{
			return RequirementLevel.OptionalLevel;
		}

        public virtual string getMimetype()
        {
            return UCFPackageInfo.mimetype;
        }

        public virtual RequirementLevel getManifestRequirement()
		{
			return RequirementLevel.OptionalLevel;
		}

        public virtual RequirementLevel getMetadataRequirement()
		{
			return RequirementLevel.OptionalLevel;
		}

        public virtual RequirementLevel getContainerRequirement()
		{
			return RequirementLevel.OptionalLevel;
		}

        public virtual bool allowsCAdES()
        {
            // A caller checking this before adding a CAdES signature gets a refusal for this type,
            // unlike the other description that returns true.
            return false;
        }

        public virtual bool allowsXAdES()
        {
            return true;
        }

        public virtual bool allowsMultipleSignatureContainers()
        {
            // False here means one signature container at most for this type.
            return false;
        }
    }
}
