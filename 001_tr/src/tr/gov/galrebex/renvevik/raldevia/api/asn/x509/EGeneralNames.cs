using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>A list of GeneralName (RFC 5280 GeneralNames).</summary>
    [Serializable]
    public class EGeneralNames : BaseASNWrapper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public new static void TouchStaticState()
        {
        }

        public EGeneralNames()
            : base(new GeneralNames(new GeneralName[0]))
        {
        }

        public EGeneralNames(GeneralNames aObject)
            : base(aObject)
        {
        }

        public EGeneralNames(EGeneralName[] aNames)
            : base(new GeneralNames((GeneralName[])unwrapArray(aNames)))
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EGeneralNames(byte[] aBytes)
            : base(aBytes, new GeneralNames())
        {
        }

        [HideFromJava]
        protected EGeneralNames(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private GeneralName[] elements()
        {
            GeneralNames names = (GeneralNames)mObject;
            return names == null || names.elements == null ? new GeneralName[0] : names.elements;
        }

        public virtual int getElementCount()
        {
            return elements().Length;
        }

        public virtual EGeneralName getElement(int aIndex)
        {
            return new EGeneralName(elements()[aIndex]);
        }

        public virtual EGeneralName[] getElements()
        {
            return (EGeneralName[])wrapArray(elements(), typeof(EGeneralName));
        }

        public virtual void addElement(EGeneralName aName)
        {
            ((GeneralNames)mObject).elements = (GeneralName[])extendArray(elements(), aName.getObject());
        }

        /// <summary>True when aNames holds a directory name equal to aName.</summary>
        public static bool hasMatch(EGeneralNames aNames, EName aName)
        {
            if (aNames == null || aName == null)
            {
                return false;
            }
            for (int i = 0; i < aNames.getElementCount(); i++)
            {
                EGeneralName name = aNames.getElement(i);
                if (name.getType() == EGeneralName.DIRECTORY_NAME && aName.equals(name.getDirectoryName()))
                {
                    return true;
                }
            }
            return false;
        }

        public override string toString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < getElementCount(); i++)
            {
                if (i > 0)
                {
                    sb.Append(", ");
                }
                sb.Append(getElement(i).toString());
            }
            return sb.ToString();
        }
    }
}
