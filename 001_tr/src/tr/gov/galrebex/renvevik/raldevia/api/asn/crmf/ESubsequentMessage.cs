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
/// Description of typename SubsequentMessage .
/// -- =================
/// -- Delayed delivery
/// -- =================
/// 
/// SubsequentMessage ::= INTEGER {
/// encrCert    (0),
/// -- Requests resubmission of cert request with
/// -- encrypted cert as response.
/// challengeResp   (1)
/// -- Requests that resubmission of cert request
/// -- include response to random challenge by CA
/// }
/// </summary>
[Serializable]
public class ESubsequentMessage : BaseASNWrapper
{
    public static void EnsureSubsequentMessageInit()
    {
    }

    /// <description> Constant (was public static final field on type
    /// tr.gov.galrebex.renvevik.raldevia.api.asn.crmf.ESubsequentMessage). </description>
    public const int encrCert = (int) 0;
    /// <description> Constant (was public static final field on type
    /// tr.gov.galrebex.renvevik.raldevia.api.asn.crmf.ESubsequentMessage). </description>
    public const int challengeResp = (int) 1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ESubsequentMessage(SubsequentMessage aObject)
        : base(aObject)
    {
    }

    /// <summary>
    /// Decodes into a fresh SubsequentMessage; undecodable bytes are declared to raise
    /// RALDEVIAException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
    public ESubsequentMessage(byte[] aBytes)
        : base(aBytes, new SubsequentMessage())
    {
    }

    public virtual long getValue()
    {
        // Returned as decoded, without a range check. Only 0 (encrCert) and 1 (challengeResp) have
        // names, so a caller should be ready for other values.
        return ((SubsequentMessage)this.mObject).value;
    }

    protected ESubsequentMessage(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}

}
