using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// The unsigned archiveTimestampV2 attribute (ES-A): a timestamp over the encapsulated (or
	/// external) content, the signed-data's certificates and CRLs fields and every field of the
	/// SignerInfo, unsigned attributes included (ETSI TS 101 733).
	/// </summary>
	public class ArchiveTimeStampAttr : AttributeValue
	{
		private byte[] mCalculatedDigest;

		/// <summary>The DER encoding of a SET with its tag turned into the context tag [aTag] (IMPLICIT).</summary>
		private static byte[] implicitSet(Asn1Type aSet, int aTag)
		{
			byte[] encoded = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.derEncode(aSet);
			encoded[0] = (byte)(0xA0 | aTag);
			return encoded;
		}

		private byte[] archiveData(ESignedData aSignedData, ESignerInfo aSignerInfo)
		{
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			byte[] content = aSignedData.getEncapsulatedContentInfo().getContent();
			if (content == null)
			{
				ISignable external = mAttParams.get(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.MessageDigestAttrChecker.strings[1]) as ISignable;
				if (external == null)
				{
					throw new NullParameterException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.CONTENT_NOT_FOUND, new string[0]));
				}
				content = external.getContentData();
			}
			output.write(content);
			tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData signedData = (tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData)aSignedData.getObject();
			if (signedData.certificates != null)
				output.write(implicitSet(signedData.certificates, 0));
			if (signedData.crls != null)
				output.write(implicitSet(signedData.crls, 1));
			tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo signerInfo = (tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerInfo)aSignerInfo.getObject();
			output.write(tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.derEncode(signerInfo.version));
			output.write(tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.derEncode(signerInfo.sid));
			output.write(tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.derEncode(signerInfo.digestAlgorithm));
			if (signerInfo.signedAttrs != null)
				output.write(implicitSet(signerInfo.signedAttrs, 0));
			output.write(tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.derEncode(signerInfo.signatureAlgorithm));
			output.write(tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.derEncode(signerInfo.signature));
			if (signerInfo.unsignedAttrs != null)
				output.write(implicitSet(signerInfo.unsignedAttrs, 1));
			return output.toByteArray();
		}

		public override void setValue()
		{
			ESignedData signedData = mAttParams.get(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ExtendedSignature.SignedDataKey) as ESignedData;
			ESignerInfo signerInfo = mAttParams.get(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ExtendedSignature.SignerInfoKey) as ESignerInfo;
			TSSettings settings = mAttParams.get(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.keys[13]) as TSSettings;
			if (signedData == null || signerInfo == null || settings == null)
			{
				throw new NullParameterException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.CONTENT_NOT_FOUND, new string[0]));
			}
			DigestAlg digestAlg = settings.getDigestAlg();
			try
			{
				mCalculatedDigest = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(digestAlg, archiveData(signedData, signerInfo));
				_setValue(new TSClient().timestamp(mCalculatedDigest, settings).getContentInfo().getObject());
			}
			catch (CMSSignatureException)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				throw new CMSSignatureException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ARCHIVE_TIMESTAMP_CHECK_FAILED, new string[0]), ex);
			}
		}

		/// <summary>The digest the timestamp was asked for (the archive data's).</summary>
		public virtual byte[] getCalculatedMessageDigest()
		{
			return mCalculatedDigest;
		}

		public override bool isSigned()
		{
			return false;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return AttributeOIDs.noz;
		}
	}
}
