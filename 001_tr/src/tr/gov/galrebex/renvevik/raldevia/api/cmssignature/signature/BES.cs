/*
 * Defines the BES signature type. Both constructors let the base class set up the signed data, and
 * the signer info when one is given. Each then marks the type as TYPE_BES. Asking it to convert
 * always fails.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>BES format (basic electronic signature) for CAdES: the mandatory signed attributes only; nothing converts into it.</summary>
	public class BES : BaseSignature2
	{
		internal BES(BaseSignedData aSignedData) : base(aSignedData)
		{
			mSignatureType = ESignatureType.TYPE_BES;
		}

		internal BES(BaseSignedData aSignedData, tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSignerInfo) : base(aSignedData, aSignerInfo)
		{
			mSignatureType = ESignatureType.TYPE_BES;
		}

		/// <summary>
		/// Any conversion request ends here. It throws CMSSignatureException with the
		/// SIGNING_FAILED message, and the requested type's name fills the message's parameter.
		/// </summary>
		protected internal override void _convert(ESignatureType aType, java.util.Map aParameters)
		{
			throw new CMSSignatureException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.SIGNING_FAILED, new string[] { aType.name() }));
		}
	}
}
