/*
 * Wraps an EncryptedContentInfo, which holds a content type, the content-encryption algorithm and
 * the encrypted bytes; EEnvelopedData reads and stores it through this wrapper. Setters write into
 * the wrapped mObject: the algorithm setter stores the inner AlgorithmIdentifier taken from its
 * wrapper, and the content setter places the bytes in a new Asn1OctetString. Getters reverse these
 * steps, wrapping the algorithm in a new EAlgorithmIdentifier and unwrapping the octet string to
 * bytes.
 */
using com.garlabex.asn1j.runtime;
using java.io;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/EncryptedContentInfo;>;")]
	public class EEncryptedContentInfo : BaseASNWrapper
	{
		public static void InitializeEncryptedLoader()
		{
		}

		public virtual void setContentType(Asn1ObjectIdentifier aContentType)
		{
			((EncryptedContentInfo)mObject).contentType = aContentType;
		}

		/// <summary>
		/// getObject is called on aEncryptionAlgorithm, so a null argument throws a
		/// NullReferenceException instead of clearing the field.
		/// </summary>
		public virtual void setEncryptionAlgorithm(EAlgorithmIdentifier aEncryptionAlgorithm)
		{
			((EncryptedContentInfo)mObject).contentEncryptionAlgorithm = (AlgorithmIdentifier)aEncryptionAlgorithm.getObject();
		}

		/// <summary>
		/// Each call builds a new Asn1OctetString around the given array and replaces any earlier
		/// content.
		/// </summary>
		public virtual void setEncryptedContent(byte[] aEncryptedContent)
		{
			((EncryptedContentInfo)mObject).encryptedContent = new Asn1OctetString(aEncryptedContent);
		}

		public EEncryptedContentInfo(EncryptedContentInfo aObject)
			: base(aObject)
		{
		}

		public EEncryptedContentInfo(Asn1ObjectIdentifier aContentType, EAlgorithmIdentifier aEncryptionAlgorithm, byte[] aEncryptedContent)
			: base(new EncryptedContentInfo())
		{
			// The base call has already stored an empty EncryptedContentInfo, so these three
			// setters only fill in its fields.
			setContentType(aContentType);
			setEncryptionAlgorithm(aEncryptionAlgorithm);
			setEncryptedContent(aEncryptedContent);
		}

		public virtual EAlgorithmIdentifier getEncryptionAlgorithm()
		{
			// A new wrapper is returned on every call, even when contentEncryptionAlgorithm is
			// null.
			AlgorithmIdentifier contentEncryptionAlgorithm = ((EncryptedContentInfo)mObject).contentEncryptionAlgorithm;
			return new EAlgorithmIdentifier(contentEncryptionAlgorithm);
		}

		public virtual Asn1ObjectIdentifier getContentType()
		{
			return ((EncryptedContentInfo)mObject).contentType;
		}

		public virtual byte[] getEncryptedContent()
		{
			EncryptedContentInfo encryptedContentInfo = (EncryptedContentInfo)mObject;
			// Missing encrypted content is reported as null rather than as an empty array.
			if ((object)encryptedContentInfo.encryptedContent != null)
			{
				return encryptedContentInfo.encryptedContent.value;
			}
			return null;
		}

		[HideFromJava]
		protected EEncryptedContentInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
