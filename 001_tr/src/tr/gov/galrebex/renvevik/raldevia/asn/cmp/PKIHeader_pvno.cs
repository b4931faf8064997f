/*
 * Represents the protocol version number in a PKI header as an ASN.1 integer, naming the values 1
 * and 2 as cmp1999 and cmp2000. Encoding and decoding are inherited from Asn1Integer. Only
 * printing is changed: it writes the name, valueSeparator and value on one indented line.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.lang;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
    [Serializable]
    public class PKIHeader_pvno
        : Asn1Integer
    {
        private const long serialVersionUID = 55L;

        public const int cmp1999 = 1;

        public const int cmp2000 = 2;

        [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
        private static string valueSeparator;

        public static void InitializePvno()
        {
        }

        public PKIHeader_pvno
            (
                long value_
            )
            : base(value_)
        {
        }

        public PKIHeader_pvno()
        {
        }

        public override void print(PrintStream @out, string varName, int level)
        {
            indent(@out, level);
            // indent writes the leading spacing for level, and the value text comes from the base
            // toString.
            @out.println(new StringBuilder().append(varName).append(PKIHeader_pvno.valueSeparator).append(base.toString()).toString());
        }

        static PKIHeader_pvno()
        {
            // The base integer statics are initialized before this class's own setup runs.
            Asn1Integer.InitializeStatics();
            valueSeparator = "";
            Asn1Type.setKey(CmpKeyHolder.Key2);
        }

        [HideFromJava]
        protected PKIHeader_pvno
            (
                SerializationInfo A_1,
                StreamingContext A_2
            )
            : base(A_1, A_2)
        {
        }
    }
}
