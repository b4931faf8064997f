using System;

//Referanslanan DLL'ler
using tr.gov.galrebex.renvevik.raldevia.asn.crmf;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using com.garlabex.asn1j.runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.crmf
{
/// <summary>*
/// Description of typename ProofOfPossession .
/// 
/// ProofOfPossession ::= CHOICE {
/// raVerified        [0] NULL,
/// -- used if the RA has already verified that the requester is in
/// -- possession of the private key
/// signature         [1] POPOSigningKey,
/// keyEncipherment   [2] POPOPrivKey,
/// keyAgreement      [3] POPOPrivKey }
/// </summary>
[Serializable]
public class EProofOfPossession : BaseASNWrapper
{
    public static void EnsureProofOfPossessionInit()
    {
    }

    /// <description> Constant (was public static final field on type
    /// tr.gov.galrebex.renvevik.raldevia.api.asn.crmf.EProofOfPossession). </description>
    public const int RAVERIFIED = 1;
    /// <summary>
    /// The constants number the CHOICE alternatives from 1 in schema order, unlike the context tags
    /// [0] to [3]. For example, KEYAGREEMENT is 4 while its tag is [3].
    /// </summary>
    public const int SIGNATURE = 2;
    public const int KEYENCIPHERMENT = 3;
    public const int KEYAGREEMENT = 4;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EProofOfPossession(ProofOfPossession aObject)
        : base(aObject)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
    public EProofOfPossession(byte[] aBytes)
        : base(aBytes, new ProofOfPossession())
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getChoiceID()
    {
        // Passes through the choice id of the decoded object.
        return ((ProofOfPossession)this.mObject).getChoiceID();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual EPOPOSigningKey getPopoSigningKey()
    {
        // Returns null for any alternative that does not hold a POPOSigningKey, such as
        // raVerified.
        if (((ProofOfPossession)this.mObject).getElement() is POPOSigningKey)
        {
            return new EPOPOSigningKey((POPOSigningKey)((ProofOfPossession)this.mObject).getElement());
        }
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual EPOPOPrivKey getPopoPrivKey()
    {
        // keyEncipherment and keyAgreement both carry a POPOPrivKey, so this returns an element
        // for either one. Use getChoiceID to tell them apart.
        if (((ProofOfPossession)this.mObject).getElement() is POPOPrivKey)
        {
            return new EPOPOPrivKey((POPOPrivKey)((ProofOfPossession)this.mObject).getElement());
        }
        return null;
    }
    protected EProofOfPossession(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}

}
