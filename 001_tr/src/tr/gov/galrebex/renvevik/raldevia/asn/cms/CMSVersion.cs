/*
 * An ASN.1 INTEGER subclass with named values v0 through v5. The constructors either pass a long
 * to the base integer or leave the base default in place. The print override writes one indented
 * line that joins the variable name, Separator and the value's text.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
    [Serializable]
    public class CMSVersion : Asn1Integer
    {

        private const long serialVersionUID = 55L;

        // Named Integer Value Declarations
        public const int v0 = 0;
        public const int v1 = 1;
        public const int v2 = 2;
        public const int v3 = 3;
        public const int v4 = 4;
        public const int v5 = 5;

        public static int ValidationFlag;
        private static string Separator;

        public static void InitializeStatics12()
        {
        }

        /// <summary>
        /// The value is handed straight to the base integer with no check against v0–v5, so any
        /// long is accepted.
        /// </summary>
        public CMSVersion(long value_) : base(value_)
        {
        }

        public CMSVersion()
        {
        }



        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            _out.println(_varName + Separator + toString());
        }

        // Constructor
        [IKVM.Attributes.HideFromJava]
        protected CMSVersion(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
