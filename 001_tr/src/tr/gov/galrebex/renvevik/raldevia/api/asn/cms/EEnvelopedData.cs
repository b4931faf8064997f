/*
 * Wraps an EnvelopedData structure and exposes its version, originator info, unprotected
 * attributes, encrypted content and recipient list through accessors that read and write the
 * wrapped mObject directly. Recipients live in an element array inside a RecipientInfos holder,
 * which addRecipientInfo creates on first use and then replaces with the array that extendArray
 * returns. getEncryptedContentInfo wraps the inner structure in a fresh EEncryptedContentInfo,
 * while setEncryptedContentInfo stores the object taken out of a wrapper.
 */
using com.garlabex.asn1j.runtime;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/EnvelopedData;>;")]
	public class EEnvelopedData : BaseASNWrapper
	{
		public static void InitializeEnvelopeLoader()
		{
		}

		public EEnvelopedData(EnvelopedData aObject)
			: base(aObject)
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EEnvelopedData(byte[] aBytes)
			: base(aBytes, new EnvelopedData())
		{
		}

		public virtual UnprotectedAttributes getUnprotectedAttributes()
		{
			return ((EnvelopedData)mObject).unprotectedAttrs;
		}

		public virtual void setUnprotectedAttributes(UnprotectedAttributes aAttr)
		{
			((EnvelopedData)mObject).unprotectedAttrs = aAttr;
		}

		public virtual OriginatorInfo getOriginatorInfo()
		{
			return ((EnvelopedData)mObject).originatorInfo;
		}

		public virtual void setOriginatorInfo(OriginatorInfo aOriginatorInfo)
		{
			((EnvelopedData)mObject).originatorInfo = aOriginatorInfo;
		}

		/// <summary>
		/// Null is returned only when the RecipientInfos holder is absent; the index is not
		/// range-checked here, so a value outside 0 to getRecipientInfoCount() - 1 raises the
		/// array's own exception.
		/// </summary>
		public virtual RecipientInfo getRecipientInfo(int aIndex)
		{
			EnvelopedData envelopedData = (EnvelopedData)mObject;
			if (envelopedData.recipientInfos == null)
				return null;
			return envelopedData.recipientInfos.elements[aIndex];
		}

		public virtual int getRecipientInfoCount()
		{
			EnvelopedData envelopedData = (EnvelopedData)mObject;
			// A missing holder and a missing element array both count as zero recipients.
			if (envelopedData.recipientInfos == null || envelopedData.recipientInfos.elements == null)
				return 0;
			return envelopedData.recipientInfos.elements.Length;
		}

		public virtual void addRecipientInfo(RecipientInfo aRecipientInfo)
		{
			EnvelopedData envelopedData = (EnvelopedData)mObject;
			if (envelopedData.recipientInfos == null)
			{
				// The first add creates the holder with a zero-length array, so extendArray has an
				// existing array to work from.
				envelopedData.recipientInfos = new RecipientInfos();
				envelopedData.recipientInfos.elements = new RecipientInfo[0];
			}
			envelopedData.recipientInfos.elements = (RecipientInfo[])extendArray((object[])envelopedData.recipientInfos.elements, aRecipientInfo);
		}

		public virtual EEncryptedContentInfo getEncryptedContentInfo()
		{
			// InitializeEncryptedLoader has an empty body, and a null encryptedContentInfo is
			// still wrapped rather than reported as null.
			EEncryptedContentInfo.InitializeEncryptedLoader();
			return new EEncryptedContentInfo(((EnvelopedData)mObject).encryptedContentInfo);
		}

		public virtual void setEncryptedContentInfo(EEncryptedContentInfo aEncryptedContentInfo)
		{
			((EnvelopedData)mObject).encryptedContentInfo = (EncryptedContentInfo)aEncryptedContentInfo.getObject();
		}

		public virtual void setVersion(long aVersion)
		{
			EnvelopedData envelopedData = (EnvelopedData)mObject;
			// The long is placed in a new CMSVersion on each call, replacing any earlier version.
			CMSVersion cmsVersion = new CMSVersion(aVersion);
			envelopedData.version = cmsVersion;
		}

		public virtual int getVersion()
		{
			// The stored long is narrowed to int, and a version that was never set or decoded
			// makes this access throw.
			return (int)((EnvelopedData)mObject).version.value;
		}

		[HideFromJava]
		protected EEnvelopedData(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
