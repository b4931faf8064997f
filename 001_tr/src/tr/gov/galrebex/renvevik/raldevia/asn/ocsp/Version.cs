/*
 * Wraps an ASN.1 INTEGER that serves as a version number in the ocsp package, adding the constant
 * v1 and a print method that writes one indented line of name and value. The static constructor
 * sets up the Asn1Integer statics and then passes key bytes to Asn1Type.setKey before any instance
 * is used.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp { 
using com.garlabex.asn1j.runtime;


[Serializable]
public class Version : Asn1Integer {

        private const long serialVersionUID = 55L;





    /// <summary>
    /// v1 is 0, so new Version(Version.v1) holds the value 0.
    /// </summary>
    public const int v1 = 0 ;





        protected Version(SerializationInfo _info, StreamingContext _context) : base(_info, _context) { }
        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeMetadata()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Version(long value_) : base(value_) {}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Version() : base() {}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(java.io.PrintStream _out, string _varName, int _level)
        {
            indent(_out, _level);
            // The line is the variable name, one space, and the value's toString() text, written
            // after the indentation for the given level.
            _out.println(new java.lang.StringBuilder().append(_varName).append(" ").append(toString ()).toString());


        }

        static Version()
        {
            // Base-class statics are initialised first and the key bytes are registered second;
            // keep this order when editing.
            Asn1Integer.InitializeStatics();
            Asn1Type.setKey(OcspKeyData.KeyBytes);
        }
}
}
