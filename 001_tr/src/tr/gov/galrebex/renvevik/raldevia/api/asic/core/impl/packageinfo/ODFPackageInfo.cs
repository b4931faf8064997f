/*
 * Describes one package type, the one getType returns, entirely through fixed answers, so every
 * instance answers the same way. The static constructor builds the mimetype string once through
 * Decode, and all instances then share it. The requirement methods return the shared
 * RequirementLevel instances. The allows methods tell callers that both CAdES and XAdES signatures
 * and several signature containers are accepted.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
    public class ODFPackageInfo : java.lang.Object, PackageInfo
    {
        /// <summary>
        /// Written only by the static constructor, which runs before any instance method, and read
        /// by getMimetype.
        /// </summary>
        private static string mimetype;

        static ODFPackageInfo()
        {
            ODFPackageInfo.mimetype = Decode("");
        }

        /// <summary>
        /// XORs each character with a key chosen by its index modulo 5, so the five keys repeat
        /// along the string: index 7 gives 7 % 5 = 2 and uses key 116. Interning lets equal results
        /// share one string instance.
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
                        key = 64;
                        break;
                    case 1:
                        key = 45;
                        break;
                    case 2:
                        key = 116;
                        break;
                    case 3:
                        key = 83;
                        break;
                    default:
                        key = 107;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        public ODFPackageInfo() { }

        public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType getType()
        {
            return tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.qpo;
        }

        public virtual RequirementLevel getMimetypeRequirement()
        {
            return RequirementLevel.OptionalLevel;
        }

        public virtual string getMimetype()
        {
            return ODFPackageInfo.mimetype;
        }

        public virtual RequirementLevel getManifestRequirement()
        {
            return RequirementLevel.MandatoryLevel;
        }

        public virtual RequirementLevel getMetadataRequirement()
        {
            return RequirementLevel.NotPresentLevel;
        }

        public virtual RequirementLevel getContainerRequirement()
        {
            return RequirementLevel.NotPresentLevel;
        }

        public virtual bool allowsCAdES()
        {
            return true;
        }

        public virtual bool allowsXAdES()
        {
            return true;
        }

        public virtual bool allowsMultipleSignatureContainers()
        {
            return true;
        }
    }
}
