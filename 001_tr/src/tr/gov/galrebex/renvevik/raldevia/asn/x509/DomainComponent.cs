/*
 * Represents a DomainComponent value as an IA5String whose BER decoding and encoding come entirely
 * from Asn1IA5String; the overrides pass the buffer, explicit flag and length straight through.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [Serializable]
    public class DomainComponent : Asn1IA5String
    {
        private const long serialVersionUID = 55L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeType()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DomainComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DomainComponent(string value_)
          : base(value_)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
        public override void decode(
          Asn1BerDecodeBuffer buffer,
          bool @explicit,
          int implicitLength)
        {
            // The flag passes through an int and back, so base.decode sees the same true or false
            // the caller gave.
            int num = @explicit ? 1 : 0;
            base.decode(buffer, num != 0, implicitLength);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            // The byte count from base.encode is returned unchanged.
            int num1 = @explicit ? 1 : 0;
            int num2 = base.encode(buffer, num1 != 0);
            return num2;
        }

        static DomainComponent()
        {
            // Base statics are initialized before the key is set, and both steps run once, before
            // the first DomainComponent is used.
            Asn1IA5String.InitStatics();
            Asn1Type.setKey(EncodingKeys.meq);
        }

        [HideFromJava]
        protected DomainComponent(SerializationInfo f, StreamingContext g)
          : base(f, g)
        {
        }
    }
}
