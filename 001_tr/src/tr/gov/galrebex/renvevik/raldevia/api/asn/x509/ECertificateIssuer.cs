/*
 * Wraps a general-names collection as a certificate issuer and answers whether a given name is
 * among its entries of type 5. The constructors either start empty or hand an existing
 * CertificateIssuer or serialized state to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    [Serializable]
    public class ECertificateIssuer : EGeneralNames
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new static void TouchStaticState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ECertificateIssuer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ECertificateIssuer(CertificateIssuer aIssuer)
            : base(aIssuer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasIssuer(EName aIssuer)
        {
            // Elements are read by index, and the count is checked before each read, so an empty
            // collection returns false at once. Only elements of type 5 have their directory name
            // compared with equals, and the first match returns true.
            bool flag = EExtension.IsFlagSet;
            int num = 0;
            do
            {
                if (num >= getElementCount())
                {
                    break;
                }
                var eGeneralName = getElement(num);
                if (eGeneralName.getType() == 5 && eGeneralName.getDirectoryName().equals(aIssuer))
                {
                    return true;
                }
                num++;
            }
            while (!flag);

            return false;
        }

        [HideFromJava]
        static ECertificateIssuer()
        {
            // Touches the base class's static state when this type is first initialised.
            EGeneralNames.TouchStaticState();
        }

        [HideFromJava]
        protected ECertificateIssuer(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
