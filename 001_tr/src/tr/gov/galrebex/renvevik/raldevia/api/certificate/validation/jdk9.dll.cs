/*
 * Defines a two-constant Java-style enum, described to the runtime through IKVM attributes, whose
 * constants Forward and Backward get their names at class initialization by passing two string
 * literals through Unscramble, a character-wise XOR. The static constructor first builds the names
 * array, then creates the constants with ordinals 0 and 1, and then fills allValues. values()
 * hands out a copy of that array, and valueOf resolves a name against the same constants.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
    [System.Serializable]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/certificate/validation/TraversalDirection;>;")]
    [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Super | IKVM.Attributes.Modifiers.Enum)]
    internal sealed class TraversalDirection : java.lang.Enum
    {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
        public static TraversalDirection Forward;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Enum)]
        public static TraversalDirection Backward;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static TraversalDirection[] allValues;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] constantNames;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void InitializeConstants()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("()V")]
        private TraversalDirection(string name, int ordinal) : base(name, ordinal)
        {
            System.GC.KeepAlive(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TraversalDirection[] values()
        {
            // Clone returns a fresh array on each call, so a caller's edits never reach allValues.
            return (TraversalDirection[])allValues.Clone();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TraversalDirection valueOf(string name)
        {
            // The name is matched against the names set in the static constructor; an unknown name
            // makes java.lang.Enum.valueOf throw IllegalArgumentException.
            return (TraversalDirection)(object)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<TraversalDirection>.Value, name);
        }
        private static string Unscramble(string text)
        {
            char[] chars = java.lang.String.instancehelper_toCharArray(text);
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                // The key depends on index mod 5, so the five values repeat along the string:
                // index 7 gives 7 % 5 = 2 and key 79, and index 10 wraps back to key 123.
                switch (index % 5)
                {
                    case 0:
                        {
                            key = 123;
                            break;
                        }

                    case 1:
                        {
                            key = 45;
                            break;
                        }

                    case 2:
                        {
                            key = 79;
                            break;
                        }

                    case 3:
                        {
                            key = 49;
                            break;
                        }

                    default:
                        {
                            key = 21;
                            break;
                        }
                }

                // XOR with the same key undoes itself, so one routine maps text in either
                // direction; every key is below 128, so the result stays a valid char.
                chars[index] = (char)(chars[index] ^ key);
            }

            // Interning means equal results share one string instance.
            return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
        }
        static TraversalDirection()
        {
            string[] names = new string[2];
            names[0] = Unscramble("=B=Ft\tI");
            names[1] = Unscramble("9L,Zb\u001A_+");
            constantNames = names;
            // constantNames must be filled before this line, and both constants must exist before
            // allValues is built, or the array would hold nulls.
            Forward = new TraversalDirection(constantNames[0], 0);
            Backward = new TraversalDirection(constantNames[1], 1);
            allValues = new TraversalDirection[] { Forward, Backward };
        }
    }
}
