/*
 * Defines an integer type that keeps all the behaviour of Asn1Integer. Its constructors pass
 * straight to the base, and decode and encode call the base methods with the same arguments and
 * return what those return. The static constructor prepares the base's statics and the encoding
 * key before the type is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class InhibitAnyPolicy : Asn1Integer
    {
        private const long serialVersionUID = 55L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitPlaceholder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InhibitAnyPolicy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InhibitAnyPolicy(long value_)
          : base(value_)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) => base.decode(buffer, @explicit, implicitLength);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) => base.encode(buffer, @explicit);

        static InhibitAnyPolicy()
        {
            // Runs once before first use. Asn1Integer.InitializeStatics is called ahead of passing
            // EncodingKeys2.KeyHolder to Asn1Type.setKey, so the base's statics are set up first.
            Asn1Integer.InitializeStatics();
            Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }

        /// <summary>Primary constructor used for deserialization</summary>
        [HideFromJava]
        protected InhibitAnyPolicy(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }
    }
}
