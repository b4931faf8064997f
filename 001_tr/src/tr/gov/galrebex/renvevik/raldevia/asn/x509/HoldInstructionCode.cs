/*
 * Defines an object identifier type that keeps all the behaviour of Asn1ObjectIdentifier. Its
 * constructors pass straight to the base, and decode and encode call the base methods with the
 * same arguments and return what those return. The only addition is a static constructor that
 * prepares the base's statics and the encoding key before first use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class HoldInstructionCode : Asn1ObjectIdentifier
    {
        private const long serialVersionUID = 55L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitPlaceholder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HoldInstructionCode()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HoldInstructionCode(int[] value_)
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

        static HoldInstructionCode()
        {
            // Runs once before first use. Asn1ObjectIdentifier.InitializeStatics is called ahead
            // of passing EncodingKeys2.KeyHolder to Asn1Type.setKey, so the base's statics are set
            // up first.
            Asn1ObjectIdentifier.InitializeStatics();
            Asn1Type.setKey(EncodingKeys2.KeyHolder);
        }

        /// <summary>Primary constructor used for deserialization</summary>
        [HideFromJava]
        protected HoldInstructionCode(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }
    }
}
