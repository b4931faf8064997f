using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// One GeneralName (RFC 5280): getType gives the choice number (1 otherName ... 9 registeredID).
    /// </summary>
    [Serializable]
    public class EGeneralName : BaseASNWrapper
    {
        public const int OTHER_NAME = 1;
        public const int RFC822_NAME = 2;
        public const int DNS_NAME = 3;
        public const int X400_ADDRESS = 4;
        public const int DIRECTORY_NAME = 5;
        public const int EDI_PARTY_NAME = 6;
        public const int UNIFORM_RESOURCE_IDENTIFIER = 7;
        public const int IP_ADDRESS = 8;
        public const int REGISTERED_ID = 9;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ASN1WrapperClass()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitGeneralName()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EGeneralName()
            : base(new GeneralName())
        {
        }

        public EGeneralName(GeneralName aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EGeneralName(byte[] aBytes)
            : base(aBytes, new GeneralName())
        {
        }

        [HideFromJava]
        protected EGeneralName(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private GeneralName gn()
        {
            return (GeneralName)mObject;
        }

        public virtual int getType()
        {
            return gn().getChoiceID();
        }

        public virtual Asn1Type getElement()
        {
            return gn().getElement();
        }

        private string charValue(int aType)
        {
            if (getType() != aType)
            {
                return null;
            }
            Asn1CharString s = gn().getElement() as Asn1CharString;
            return s == null ? null : s.value;
        }

        public virtual string getUniformResourceIdentifier()
        {
            return charValue(UNIFORM_RESOURCE_IDENTIFIER);
        }

        public virtual string getRfc822Name()
        {
            return charValue(RFC822_NAME);
        }

        public virtual string getDNSName()
        {
            return charValue(DNS_NAME);
        }

        public virtual EName getDirectoryName()
        {
            if (getType() != DIRECTORY_NAME)
            {
                return null;
            }
            return new EName((Name)gn().getElement());
        }

        public virtual void setDirectoryName(EName aName)
        {
            gn().setElement(DIRECTORY_NAME, aName.getObject());
        }

        public virtual void setUniformResourceIdentifier(string aURI)
        {
            gn().setElement(UNIFORM_RESOURCE_IDENTIFIER, new Asn1IA5String(aURI));
        }

        public virtual void setRfc822Name(string aMail)
        {
            gn().setElement(RFC822_NAME, new Asn1IA5String(aMail));
        }

        public override string toString()
        {
            switch (getType())
            {
                case DIRECTORY_NAME:
                    return getDirectoryName().stringValue();
                case UNIFORM_RESOURCE_IDENTIFIER:
                case RFC822_NAME:
                case DNS_NAME:
                    return charValue(getType());
                default:
                    return base.toString();
            }
        }
    }
}
