using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>
	/// A CMS signed-data (the content of a ContentInfo): the content it signs (encapsulated or
	/// external), its signers (one level object per SignerInfo) and its encoding.
	/// </summary>
	public class BaseSignedData : java.lang.Object
	{
		protected internal static readonly org.slf4j.Logger msLogger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<BaseSignedData>.Value);

		private ESignedData mSignedData;

		private ISignable mContent;

		[IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/Signer;>;")]
		private java.util.List mSignerList = new java.util.ArrayList();

		/// <summary>An empty signed-data: add the content, then the signers.</summary>
		public BaseSignedData()
		{
			mSignedData = new ESignedData();
		}

		/// <summary>Parses an encoded ContentInfo that carries a signed-data.</summary>
		public BaseSignedData(byte[] aContentInfo)
			: this(parseContentInfo(aContentInfo))
		{
		}

		/// <summary>Reads the signed-data carried by aContentInfo.</summary>
		public BaseSignedData(EContentInfo aContentInfo)
		{
			if (aContentInfo.getContentType() == null || !java.util.Arrays.equals(aContentInfo.getContentType().value, tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.SignedDataContentTypeOid))
			{
				throw new NotSignedDataException(CMSSignatureI18n_NotSignedData());
			}
			try
			{
				mSignedData = new ESignedData(aContentInfo.getContent());
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				throw new NotSignedDataException(CMSSignatureI18n_NotSignedData(), ex);
			}
			for (int i = 0; i < mSignedData.getSignerInfoCount(); i++)
			{
				ESignerInfo signerInfo = mSignedData.getSignerInfo(i);
				mSignerList.add(ESignatureType.createSigner(SignatureParser.parse(signerInfo, false), this, signerInfo));
			}
		}

		private static EContentInfo parseContentInfo(byte[] aContentInfo)
		{
			try
			{
				return new EContentInfo(aContentInfo);
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				throw new NotSignedDataException(CMSSignatureI18n_NotSignedData(), ex);
			}
		}

		private static string CMSSignatureI18n_NotSignedData()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.NOT_SIGNED_DATA, new string[0]);
		}

		public virtual ESignedData getSignedData()
		{
			return mSignedData;
		}

		/// <summary>Adds the content to sign, encapsulated in the signed-data.</summary>
		public virtual void addContent(ISignable aContent)
		{
			addContent(aContent, true);
		}

		/// <summary>
		/// Adds the content to sign; aEncapsulate false leaves it out of the signed-data (a detached
		/// signature, whose verifier must be handed the content). A signed-data signs one content.
		/// </summary>
		public virtual void addContent(ISignable aContent, bool aEncapsulate)
		{
			if (mContent != null || mSignedData.getEncapsulatedContentInfo().getContent() != null)
			{
				throw new CMSSignatureException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.CONTENT_ALREADY_ADDED, new string[0]));
			}
			mContent = aContent;
			if (aEncapsulate)
			{
				mSignedData.setEncapsulatedContentInfo(new EEncapsulatedContentInfo(new Asn1ObjectIdentifier(tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.DataContentTypeOid), new Asn1OctetString(aContent.getContentData())));
			}
		}

		/// <summary>The content the signers sign: the one added, else the encapsulated one (null for a detached signature read back).</summary>
		public virtual ISignable getContent()
		{
			if (mContent != null)
			{
				return mContent;
			}
			byte[] content = mSignedData.getEncapsulatedContentInfo().getContent();
			return content == null ? null : new SignableByteArray(content);
		}

		/// <summary>True when the signed-data does not carry its content.</summary>
		public virtual bool isExternalContent()
		{
			return mSignedData.getEncapsulatedContentInfo().getContent() == null;
		}

		/// <summary>
		/// Signs the content with a new signer of level aType: its mandatory signed attributes, the
		/// optional ones (AttributeValue builders), the signature by aSigner, then the unsigned
		/// attributes its level needs (e.g. the signature timestamp of EST).
		/// </summary>
		public virtual void addSigner(ESignatureType aType, ECertificate aCertificate, BaseSigner aSigner, java.util.List aOptionalAttributes, java.util.Map aParameters)
		{
			ISignable content = getContent();
			if (content == null)
			{
				java.util.Iterator it = (aParameters == null ? new java.util.HashMap() : aParameters).values().iterator();
				while (it.hasNext() && content == null)
				{
					content = it.next() as ISignable;
				}
			}
			if (content == null)
			{
				throw new NullParameterException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.CONTENT_NOT_FOUND, new string[0]));
			}
			BaseSignature2 signer = (BaseSignature2)ESignatureType.createSigner(aType, this, null);
			signer._sign(content, aCertificate, aSigner, aOptionalAttributes, aParameters, false);
			mSignedData.addSignerInfo(signer.getSignerInfo());
			signer.mSignerInfo = mSignedData.getSignerInfo(mSignedData.getSignerInfoCount() - 1);
			mSignerList.add(signer);
		}

		[IKVM.Attributes.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/Signer;>;")]
		public virtual java.util.List getSignerList()
		{
			return mSignerList;
		}

		public virtual int getSignerCount()
		{
			return mSignerList.size();
		}

		public virtual Signer getSigner(int aIndex)
		{
			return (Signer)mSignerList.get(aIndex);
		}

		/// <summary>Puts the signer at aIndex in place of its former level object (after a conversion).</summary>
		internal virtual void _replaceSigner(Signer aOld, Signer aNew)
		{
			int index = mSignerList.indexOf(aOld);
			if (index >= 0)
			{
				mSignerList.set(index, aNew);
			}
		}

		/// <summary>The ContentInfo (signed-data content type) carrying this signed-data.</summary>
		public virtual EContentInfo getContentInfo()
		{
			EContentInfo contentInfo = new EContentInfo(new tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo());
			contentInfo.setContentType(new Asn1ObjectIdentifier(tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.SignedDataContentTypeOid));
			contentInfo.setContent(mSignedData.getEncoded());
			return contentInfo;
		}

		/// <summary>The DER encoding of the ContentInfo.</summary>
		public virtual byte[] getEncoded()
		{
			return getContentInfo().getEncoded();
		}

		/// <summary>True when a signer of the signed-data carries an archive timestamp v2.</summary>
		public virtual bool checkIfAnyESAv2Exist()
		{
			for (int i = 0; i < mSignedData.getSignerInfoCount(); i++)
			{
				if (!mSignedData.getSignerInfo(i).getUnsignedAttribute(AttributeOIDs.noz).isEmpty())
				{
					return true;
				}
			}
			return false;
		}
	}
}
