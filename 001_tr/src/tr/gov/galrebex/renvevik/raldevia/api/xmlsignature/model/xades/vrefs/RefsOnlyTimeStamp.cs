/*
 * Builds a XAdES timestamp over a signature's unsigned reference properties. The first constructor
 * collects those properties' canonical bytes through getContentForTimeStamp, digests them, asks a
 * TSClient for a timestamp with the given settings, and wraps the response as an encapsulated
 * timestamp. The second constructor instead rebuilds the object from an existing DOM element. Both
 * error paths turn any Java exception into an XMLSignatureException carrying the string in z[0]
 * and the local name, and the static constructor fills z before any instance member reads it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement" })]
	public class RefsOnlyTimeStamp : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp, UnsignedSignaturePropertyElement
	{
		// Holds the two decoded strings: index 0 is used in exception messages and index 1 is
		// returned as the element's local name.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void DoNothing()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public RefsOnlyTimeStamp(Context aContext, XMLSignature aSignature, DigestMethod aDMForTimestamp, tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings aAyar) : base(aContext)
		{
			addLineBreak();
			try
			{
				// A null aDMForTimestamp falls back to the digest method from the context's
				// algorithms configuration.
				DigestMethod digestMethod = aDMForTimestamp == null ? base.mContext.getConfig().getAlgorithmsConfig().getDigestMethod() : aDMForTimestamp;
				// Only reference properties already on aSignature at this moment are covered, so
				// they must be added before this constructor runs.
				byte[] contentForTimeStamp = getContentForTimeStamp(aSignature);
				byte[] data = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.KriptoUtil.digest(contentForTimeStamp, digestMethod);
				tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSClient tSClient = new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSClient();
				// The response object is cast to TimeStampResp; any other type throws and is
				// rethrown below as XMLSignatureException.
				tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.TimeStampResp timeStampResp = (tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.TimeStampResp)(tSClient.timestamp(data, aAyar).getObject());
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp.Reset();
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp value = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp(base.mContext, this, timeStampResp);
				addEncapsulatedTimeStamp(value);
			}
			catch (global::System.Exception ex) when (ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None) != null)
			{
				// Only exceptions that map to java.lang.Exception are caught; any others propagate
				// unchanged.
				global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				throw new XMLSignatureException(ex2, z[0], new object[] { getLocalName() });
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public RefsOnlyTimeStamp(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override byte[] getContentForTimeStamp(XMLSignature aSignature)
		{
			// Accumulates the canonical bytes of each matching property in the order the
			// properties appear in the list.
			global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
			try
			{
				UnsignedSignatureProperties unsignedSignatureProperties = aSignature.getQualifyingProperties().getUnsignedProperties().getUnsignedSignatureProperties();
				global::java.util.Iterator iterator = unsignedSignatureProperties.getProperties().iterator();
				// Visits every unsigned signature property once. The four reference types are
				// written and any other property is skipped, so the list order fixes the order of
				// the concatenated bytes.
				while (true)
				{
					if (iterator.hasNext())
					{
						UnsignedSignaturePropertyElement unsignedSignaturePropertyElement = (UnsignedSignaturePropertyElement)(iterator.next());
						if (unsignedSignaturePropertyElement is CompleteCertificateRefs)
						{
							CompleteCertificateRefs completeCertificateRefs = (CompleteCertificateRefs)unsignedSignaturePropertyElement;
							// Each element is serialized with this timestamp's canonicalization
							// method, so a verifier must use the same method to reproduce the
							// digested bytes.
							byte[] array = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(completeCertificateRefs.getElement(), mCanonicalizationMethod);
							byteArrayOutputStream.write(array);
							continue;
						}
						if (unsignedSignaturePropertyElement is CompleteRevocationRefs)
						{
							CompleteRevocationRefs completeRevocationRefs = (CompleteRevocationRefs)unsignedSignaturePropertyElement;
							byte[] array = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(completeRevocationRefs.getElement(), mCanonicalizationMethod);
							byteArrayOutputStream.write(array);
							continue;
						}
						if (unsignedSignaturePropertyElement is AttributeCertificateRefs)
						{
							AttributeCertificateRefs attributeCertificateRefs = (AttributeCertificateRefs)unsignedSignaturePropertyElement;
							byte[] array = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(attributeCertificateRefs.getElement(), mCanonicalizationMethod);
							byteArrayOutputStream.write(array);
							continue;
						}
						if (unsignedSignaturePropertyElement is AttributeRevocationRefs)
						{
							AttributeRevocationRefs attributeRevocationRefs = (AttributeRevocationRefs)unsignedSignaturePropertyElement;
							byte[] array = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(attributeRevocationRefs.getElement(), mCanonicalizationMethod);
							byteArrayOutputStream.write(array);
						}
						continue;
					}
					break;
				}
			}
			catch (global::System.Exception ex) when (ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None) != null)
			{
				global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				throw new XMLSignatureException(ex2, z[0], new object[] { getLocalName() });
			}
			// If none of the four reference types occur, the result is an empty array and the
			// timestamp covers no content.
			return byteArrayOutputStream.toByteArray();
		}

		public override string getLocalName()
		{
			return z[1];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType getType()
		{
			// Identifies this timestamp's kind to callers that treat timestamps generically
			// through the base class.
			return tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.qmf;
		}

		// Reverses a per-character XOR whose key cycles through five values by position (index
		// modulo 5). For example, characters 0 and 5 share a key, as do characters 1 and 6. The
		// result is interned, so equal decoded strings share one instance.
		private static string DecodeString(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 3;
					break;
				case 1:
					key = 102;
					break;
				case 2:
					key = 79;
					break;
				case 3:
					key = 51;
					break;
				default:
					key = 20;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static RefsOnlyTimeStamp()
		{
			// Initializes the base class before this type's strings are set, so the base is ready
			// when z is first read.
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp.EnsureInitialized();
			string[] array = new string[2];
			array[0] = DecodeString("`\t=V:w\u000F\"Vgw\u0007\"C:`\u0007!G@j\u000B*@`b\u000B?");
			array[1] = DecodeString("Q\u0003)@[m\n6g}n\u0003\u001CGun\u0016");
			z = array;
		}
	}
}
