/*
 * Maps each supported package type to one shared description object and hands it out on request.
 * The static constructor fills the map with four entries, so getPackageInfo returns the same
 * instance for a type on every call. A type with no entry makes getPackageInfo throw. When
 * RequirementLevel.CountCallsFlag is nonzero, each successful lookup also adds one to
 * BaseASiCXMLDocument.a.
 */
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
    public class PackageInfoFactory : java.lang.Object
	{
        /// <summary>
        /// Keys are PackageType values and values are PackageInfo instances. Being static, the map
        /// is shared by every factory instance.
        /// </summary>
        internal static java.util.Map packageInfos;

        private static string unknownTypeMessage;

        static PackageInfoFactory()
        {
            // Used as the start of the exception text for types missing from the map.
            PackageInfoFactory.unknownTypeMessage = Decode("`M\u001D%yBMV;wVH\u0017,s\u0015W\u000F;s\u0015");
            PackageInfoFactory.packageInfos = new java.util.HashMap();
            PackageInfoFactory.packageInfos.put(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.qpn, new ASiCEPackageInfo());
            PackageInfoFactory.packageInfos.put(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.qpp, new OCFPackageInfo());
            PackageInfoFactory.packageInfos.put(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.qpo, new ODFPackageInfo());
            PackageInfoFactory.packageInfos.put(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType.qpq, new UCFPackageInfo());
        }

        /// <summary>
        /// Uses the same position-keyed XOR as the other Decode helpers but with its own five keys;
        /// index 3, for example, uses 75.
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
                        key = 53;
                        break;
                    case 1:
                        key = 35;
                        break;
                    case 2:
                        key = 118;
                        break;
                    case 3:
                        key = 75;
                        break;
                    default:
                        key = 22;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        public PackageInfoFactory() { }

		public virtual PackageInfo getPackageInfo(tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType type)
		{
			// Read once before the lookup, so the flag's value at entry decides whether this call
			// increments.
			int countCalls = RequirementLevel.CountCallsFlag;
			if (!PackageInfoFactory.packageInfos.containsKey(type))
			{
				// The throw here means only successful lookups reach the increment below.
				string text = PackageInfoFactory.unknownTypeMessage + type;
				throw new java.lang.RuntimeException(text);
			}
			PackageInfo result = (PackageInfo)PackageInfoFactory.packageInfos.get(type);
			if (countCalls != 0)
			{
				int cur = tr.gov.galrebex.renvevik.raldevia.api.asic.model.BaseASiCXMLDocument.a;
				tr.gov.galrebex.renvevik.raldevia.api.asic.model.BaseASiCXMLDocument.a = cur + 1;
			}
			return result;
		}
	}
}
