using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// An X.501 distinguished name (RDNSequence). Attribute values are read as strings; two names
    /// are equal when their DER encodings are.
    /// </summary>
    [Serializable]
    public class EName : BaseASNWrapper
    {
        private static readonly int[] ID_AT_COMMONNAME = { 2, 5, 4, 3 };
        private static readonly int[] ID_AT_SERIALNUMBER = { 2, 5, 4, 5 };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeStatics()
        {
        }

        public EName()
            : base(new Name(Name._RDNSEQUENCE, new RDNSequence(new RelativeDistinguishedName[0])))
        {
        }

        public EName(Name aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EName(byte[] aBytes)
            : base(aBytes, new Name())
        {
        }

        [HideFromJava]
        protected EName(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private RDNSequence rdns()
        {
            return (RDNSequence)((Name)mObject).getElement();
        }

        public virtual int getRDNCount()
        {
            RDNSequence seq = rdns();
            return seq == null || seq.elements == null ? 0 : seq.elements.Length;
        }

        public virtual RelativeDistinguishedName getRDN(int aIndex)
        {
            return rdns().elements[aIndex];
        }

        /// <summary>Adds aRDN as the last (most specific) RDN of this name.</summary>
        public virtual void appendRDN(RelativeDistinguishedName aRDN)
        {
            RDNSequence seq = rdns();
            if (seq == null)
            {
                seq = new RDNSequence(new RelativeDistinguishedName[0]);
                ((Name)mObject).set_rdnSequence(seq);
            }
            seq.elements = (RelativeDistinguishedName[])extendArray(seq.elements ?? new RelativeDistinguishedName[0], aRDN);
        }

        /// <summary>A deep copy (through the encoding), so appendRDN on it leaves this name alone.</summary>
        public virtual EName clone()
        {
            return new EName(getEncoded());
        }

        private Org.BouncyCastle.Asn1.X509.X509Name bcName()
        {
            return Org.BouncyCastle.Asn1.X509.X509Name.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(getEncoded()));
        }

        /// <summary>The values of every attribute of the given type, in the name's order.</summary>
        public virtual string[] getAttribute(int[] aType)
        {
            string oid = string.Join(".", Array.ConvertAll(aType, i => i.ToString()));
            IList<string> values = bcName().GetValueList(new Org.BouncyCastle.Asn1.DerObjectIdentifier(oid));
            string[] result = new string[values.Count];
            values.CopyTo(result, 0);
            return result;
        }

        private string firstAttribute(int[] aType)
        {
            string[] values = getAttribute(aType);
            return values.Length == 0 ? null : values[0];
        }

        /// <summary>The common name (CN), or null.</summary>
        public virtual string getCommonNameAttribute()
        {
            return firstAttribute(ID_AT_COMMONNAME);
        }

        /// <summary>The serialNumber attribute (2.5.4.5; the holder's national id or tax number), or null.</summary>
        public virtual string getSerialNumberAttribute()
        {
            return firstAttribute(ID_AT_SERIALNUMBER);
        }

        /// <summary>The name as text, most specific RDN first (RFC 2253 order), e.g. "CN=A,O=B,C=TR".</summary>
        public virtual string stringValue()
        {
            return bcName().ToString(true, Org.BouncyCastle.Asn1.X509.X509Name.DefaultSymbols);
        }

        public override string toString()
        {
            return stringValue();
        }
    }
}
