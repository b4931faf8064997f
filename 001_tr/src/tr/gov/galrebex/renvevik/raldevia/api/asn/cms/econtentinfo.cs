/*
 * Wraps a CMS ContentInfo, meaning a content type identifier paired with content held as an ASN
 * open type. It can wrap an existing structure, build one from a type and content, or decode one
 * from bytes. The getters and setters read or replace the two fields of the structure in mObject.
 * getContent returns the open type's bytes as stored, while getContentStringByteValue decodes
 * those bytes as an OCTET STRING and returns its inner bytes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using ikvm.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using InnerClass = IKVM.Attributes.InnerClassAttribute;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/Conten" +
		"tInfo;>;")]
	public class EContentInfo : BaseASNWrapper
	{
		/// <summary>
		/// Does nothing; the static constructor below calls BaseASNWrapper.InitializeStatics
		/// directly rather than this method.
		/// </summary>
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EContentInfo(ContentInfo aObject)
			:base(aObject)
		{
		}

		/// <summary>
		/// The given identifier and open type go into the new structure as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EContentInfo(Asn1ObjectIdentifier contentType, Asn1OpenType content)
			:base(new ContentInfo(contentType, content))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public EContentInfo(byte[] aBytes)
			:base(aBytes, new ContentInfo())
		{
		}

		public virtual Asn1ObjectIdentifier getContentType()
		{
			return ((ContentInfo)mObject).contentType;
		}

		/// <summary>
		/// Replaces the type only; the stored content is left unchanged, so the two can end up not
		/// matching.
		/// </summary>
		public virtual void setContentType(Asn1ObjectIdentifier aContentType)
		{
			((ContentInfo)mObject).contentType = aContentType;
		}

		public virtual byte[] getContent()
		{
			return ((ContentInfo)mObject).content.value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setContent(byte[] aContent)
		{
			((ContentInfo)mObject).content = new Asn1OpenType(aContent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual byte[] getContentStringByteValue()
		{
			// If the content bytes do not decode as an OCTET STRING, fromOpenType throws one of
			// the declared IOException or Asn1Exception.
			Asn1OctetString asn1OctetString = new Asn1OctetString();
			UtilOpenType.fromOpenType(((ContentInfo)mObject).content, asn1OctetString);
			return asn1OctetString.value;
		}

		[HideFromJava]
		static EContentInfo()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected EContentInfo(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}
}
