/*
 * Defines a Java-style enum with three fixed instances. The static constructor builds them with
 * ordinals 0, 1 and 2 and collects them in allValues in that order. Decode fills constantNames
 * first, because each constructor takes its name from that array. The properties and the internal
 * fields return the same instances. values hands out a copy of the ordered array, and valueOf
 * finds an instance by name through the Java enum base.
 */
using System;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
    [Serializable]
    public sealed class RequirementLevel : java.lang.Enum
	{
        internal static RequirementLevel MandatoryLevel;
        internal static RequirementLevel OptionalLevel;
        internal static RequirementLevel NotPresentLevel;
        private static RequirementLevel[] allValues;
        /// <summary>
        /// Public and never written in this code, so it stays at the default 0 unless other code
        /// sets it. PackageInfoFactory.getPackageInfo reads it.
        /// </summary>
        public static int CountCallsFlag;
        private static string[] constantNames;

        static RequirementLevel()
		{
            string[] array = new string[3];
            array[0] = Decode("\t-?(_\u0010##5");
            array[1] = Decode("\n#%3N\u0016)\")P\u0010");
            array[2] = Decode("\u000B<%%Q\n-=");
            RequirementLevel.constantNames = array;
            RequirementLevel.MandatoryLevel = new RequirementLevel(constantNames[0], 0);
            RequirementLevel.OptionalLevel = new RequirementLevel(constantNames[2], 1);
            RequirementLevel.NotPresentLevel = new RequirementLevel(constantNames[1], 2);
            RequirementLevel.allValues = new RequirementLevel[]
				{
					RequirementLevel.MandatoryLevel,
					RequirementLevel.OptionalLevel,
					RequirementLevel.NotPresentLevel
				};
        }

        /// <summary>
        /// XORs each character with one of five keys chosen by its index modulo 5; for example,
        /// index 4 uses 30 and index 5 wraps back to 68.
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
                        key = 68;
                        break;
                    case 1:
                        key = 108;
                        break;
                    case 2:
                        key = 113;
                        break;
                    case 3:
                        key = 108;
                        break;
                    default:
                        key = 30;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        public static RequirementLevel MANDATORY
        {
            get
            {
                return RequirementLevel.MandatoryLevel;
            }
        }

        public static RequirementLevel OPTIONAL
        {
            get
            {
                return RequirementLevel.OptionalLevel;
            }
        }

        public static RequirementLevel NOT_PRESENT
        {
            get
            {
                return RequirementLevel.NotPresentLevel;
            }
        }

        private RequirementLevel(string name, int ordinal) : base(name, ordinal)
        {
        }

        public static RequirementLevel[] values()
        {
            // Cloning keeps callers from reordering or replacing entries in the shared array.
            return (RequirementLevel[])RequirementLevel.allValues.Clone();
        }

        public static RequirementLevel valueOf(string name)
        {
            // Matches against the decoded names given to the constructor, not against the field or
            // property names.
            return (RequirementLevel)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<RequirementLevel>.Value, name);
        }
    }
}
