/*
 * Serializable ASN.1 integer type built on Asn1Integer, with a Version1 constant of 1. Its
 * constructors hand values to the base class. Printing writes one indented line made of a variable
 * name, a label and the integer's text. The static constructor initializes the base statics,
 * builds the label with Decode and passes a byte table to Asn1Type.setKey.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
    [Serializable]
    public class TSTInfo_version : com.garlabex.asn1j.runtime.Asn1Integer
    {
        private const long serialVersionUID = 55L;

        public const int Version1 = 1;

        /// <summary>
        /// Assigned once in the static constructor and read by print, between the variable name and
        /// the value.
        /// </summary>
        private static readonly string label;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Placeholder()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TSTInfo_version(long value_) : base(value_)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TSTInfo_version()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(new System.Text.StringBuilder().Append(_varName).Append(label).Append(((com.garlabex.asn1j.runtime.Asn1Integer)this).toString()).ToString());
        }

        static TSTInfo_version()
        {
            com.garlabex.asn1j.runtime.Asn1Integer.InitializeStatics();
            label = Decode("oPf");
            com.garlabex.asn1j.runtime.Asn1Type.setKey(ByteTable.Bytes);
        }

        /// <summary>
        /// Each character is XORed with a key chosen by its position modulo 5. For example, index 7
        /// gives 7 % 5 = 2, so its key is 70.
        /// </summary>
        private static string Decode(string encoded)
        {
            char[] chars = encoded.ToCharArray();
            for (int index = 0; index < chars.Length; index++)
            {
                int key;
                switch (index % 5)
                {
                    case 0:
                        key = 79;
                        break;
                    case 1:
                        key = 109;
                        break;
                    case 2:
                        key = 70;
                        break;
                    case 3:
                        key = 20;
                        break;
                    default:
                        key = 78;
                        break;
                }
                chars[index] = (char)(chars[index] ^ key);
            }
            // Interning returns the pool's shared instance for equal text.
            return string.Intern(new string(chars));
        }

        [IKVM.Attributes.HideFromJava]
        protected TSTInfo_version(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
