/*
 * Wraps an EncapsulatedContentInfo, which pairs a content type object identifier with optional
 * octet-string content. It can be built from a decoded instance, by decoding an input stream, or
 * from a type and content, in which case the base constructor first stores a new empty structure
 * and the setters then fill it. Setters and getters all read and write the wrapped mObject
 * directly, and getContent unwraps the octet string to its raw bytes.
 */
using com.garlabex.asn1j.runtime;
using java.io;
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
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/EncapsulatedContentInfo;>;")]
	public class EEncapsulatedContentInfo : BaseASNWrapper
	{
		public static void InitializeContentLoader()
		{
		}

		public virtual void setContentType(Asn1ObjectIdentifier aContentType)
		{
			((EncapsulatedContentInfo)mObject).eContentType = aContentType;
		}

		public virtual void setContent(Asn1OctetString aContent)
		{
			((EncapsulatedContentInfo)mObject).eContent = aContent;
		}

		public EEncapsulatedContentInfo(EncapsulatedContentInfo aObject)
			: base(aObject)
		{
		}

		public EEncapsulatedContentInfo(Asn1ObjectIdentifier aContentType, Asn1OctetString aContent)
			: base(new EncapsulatedContentInfo())
		{
			// mObject already holds the new empty structure at this point, so the setters have a
			// target; passing null content leaves eContent null.
			setContentType(aContentType);
			setContent(aContent);
		}

		/// <summary>
		/// Decodes the structure from the stream into a new EncapsulatedContentInfo. RALDEVIAException
		/// is declared for Java callers.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EEncapsulatedContentInfo(InputStream aIns)
			: base(aIns, new EncapsulatedContentInfo())
		{
		}

		public virtual Asn1ObjectIdentifier getContentType()
		{
			return ((EncapsulatedContentInfo)mObject).eContentType;
		}

		public virtual byte[] getContent()
		{
			EncapsulatedContentInfo encapsulatedContentInfo = (EncapsulatedContentInfo)mObject;
			// eContent is optional, so an absent value gives null instead of an empty array.
			if ((object)encapsulatedContentInfo.eContent != null)
			{
				return encapsulatedContentInfo.eContent.value;
			}
			return null;
		}

		[HideFromJava]
		protected EEncapsulatedContentInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
