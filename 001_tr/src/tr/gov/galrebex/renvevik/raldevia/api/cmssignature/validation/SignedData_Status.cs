/*
 * Defines a Java-style enum, exposed to .NET through IKVM, with two constants: ALL_VALID and
 * NOT_ALL_VALID. The static constructor gets each constant's name by passing a stored string
 * through Decode. It then creates the two instances with ordinals 0 and 1 and keeps them in
 * allValues, which values() copies and valueOf searches through java.lang.Enum. The properties
 * return those same shared instances, and the nested __Enum mirrors their ordinals as integers.
 */
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation
{
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
    [global::IKVM.Attributes.Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/validation/SignedData_Status;>;")]
    [global::System.Serializable]
    public sealed class SignedData_Status : global::java.lang.Enum
    {
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        public static SignedData_Status ALL_VALID
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return AllValidValue;
            }
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        public static SignedData_Status NOT_ALL_VALID
        {
            [global::IKVM.Attributes.HideFromJava]
            get
            {
                return NotAllValidValue;
            }
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        internal static SignedData_Status AllValidValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
        internal static SignedData_Status NotAllValidValue;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static SignedData_Status[] allValues;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string[] names;

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void NoOp()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("()V")]
        private SignedData_Status(string name, int ordinal)
            : base(name, ordinal)
        {
            global::System.GC.KeepAlive(this);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static SignedData_Status[] values()
        {
            return (SignedData_Status[])allValues.Clone();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static SignedData_Status valueOf(string name)
        {
            return (SignedData_Status)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.SignedData_Status>.Value, name);
        }

        static SignedData_Status()
        {
            // Order matters: names must be filled before the constructors read names[0] and
            // names[1], and allValues is built only after both instances exist.
            string[] array = new string[2];
            array[0] = Decode(":2zw$:2\u007Fl");
            array[1] = Decode("51bw372i~377r");
            names = array;
            // The ordinals 0 and 1 passed here must stay equal to the __Enum values below.
            AllValidValue = new SignedData_Status(names[0], 0);
            NotAllValidValue = new SignedData_Status(names[1], 1);
            allValues = new SignedData_Status[2]
            {
                AllValidValue,
                NotAllValidValue
            };
        }

        /// <summary>
        /// XORs each character with a key chosen by its position modulo 5, so the keys 123, 126,
        /// 54, 40, 114 repeat every five characters. For example, index 7 gives 7 % 5 = 2, which
        /// selects key 54. Because XOR undoes itself, passing a result through again returns the
        /// input.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 123;
                        break;
                    case 1:
                        key = 126;
                        break;
                    case 2:
                        key = 54;
                        break;
                    case 3:
                        key = 40;
                        break;
                    default:
                        key = 114;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            // Interning makes equal results share a single java.lang.String instance.
            return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
        }

        [global::System.Serializable]
        [global::IKVM.Attributes.HideFromJava]
        public enum __Enum : int
        {
            ALL_VALID = 0,
            NOT_ALL_VALID = 1,
        }
    }
}
