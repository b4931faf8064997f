using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>The signer's contentType attribute must be present and name the signed-data's encapsulated content type.</summary>
	public class ContentTypeAttrChecker : BaseChecker
	{
		protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.CONTENT_TYPE_CHECKER, new string[0]), ikvm.@internal.ClassLiteral<ContentTypeAttrChecker>.Value);
			java.util.List attributes = aSigner.getSignedAttribute(ContentTypeAttr.OID);
			if (attributes.isEmpty())
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.CONTENT_TYPE_INVALID, new string[0])));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			try
			{
				Asn1ObjectIdentifier type = new Asn1ObjectIdentifier();
				type.decode(new Asn1DerDecodeBuffer(((tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)attributes.get(0)).getValue(0)));
				Asn1ObjectIdentifier expected = aSigner.getBaseSignedData().getSignedData().getEncapsulatedContentInfo().getContentType();
				if (!java.util.Arrays.equals(type.value, expected.value))
				{
					aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.CONTENT_TYPE_INVALID, new string[0])));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
					return false;
				}
			}
			catch (System.Exception ex)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.CONTENT_TYPE_INVALID, new string[0]), ex));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			return true;
		}
	}
}
