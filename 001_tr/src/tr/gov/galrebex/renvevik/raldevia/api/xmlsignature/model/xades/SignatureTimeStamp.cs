/*
 * Creates or reads a XAdES signature timestamp covering the canonicalized SignatureValue element
 * of an XML signature. The creating constructor first fixes the canonicalization method, because
 * getContentForTimeStamp reads it back to serialize that element. It then digests the bytes, sends
 * the digest to a timestamp server and stores the response as an encapsulated timestamp. The
 * element-reading constructor parses existing XML instead and records the first timestamp's time
 * in the shared context. The local name and error messages come from a string table built once in
 * the static constructor.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.signature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	[Implements(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement"})]
	public class SignatureTimeStamp : XAdESTimeStamp, UnsignedSignaturePropertyElement
	{
		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] strings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics() { }

		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignatureTimeStamp(Context aContext, XMLSignature aSignature, C14nMethod c14nMethod, DigestMethod aDMForTimestamp, tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings aAyar) : base(aContext)
		{
			addLineBreak();
			// The signature value is what gets timestamped, so creation fails with an
			// XMLSignatureException if it is not there yet.
			if (aSignature.getSignatureValue() == null)
			{
				throw new XMLSignatureException(strings[2]);
			}
			try
			{
				// This must come before getContentForTimeStamp, which serializes with this method.
				// The four-argument constructor passes null here.
				setCanonicalizationMethod(c14nMethod);
				DigestMethod digestMethod;
				// A digest method given by the caller wins. Null falls back to the digest method
				// in the context's timestamp configuration.
				if ((object)aDMForTimestamp != null)
				{
					digestMethod = aDMForTimestamp;
				}
				else
				{
					digestMethod = mContext.getConfig().getTimestampConfig().getDigestMethod();
				}
				byte[] content = getContentForTimeStamp(aSignature);
				byte[] data = KriptoUtil.digest(content, digestMethod);
				tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSClient tsClient = new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSClient();
				TimeStampResp timeStampResp = (TimeStampResp)tsClient.timestamp(data, aAyar).getObject();
				EncapsulatedTimeStamp.Reset();
				EncapsulatedTimeStamp aEncapTS = new EncapsulatedTimeStamp(mContext, this, timeStampResp);
				addEncapsulatedTimeStamp(aEncapTS);
			}
			catch (System.Exception ex)
			{
				// Exceptions that map to java.lang.Exception are wrapped in an
				// XMLSignatureException. Any that do not map are rethrown unchanged.
				java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if ((object)e == null)
				{
					throw;
				}
				throw new XMLSignatureException(e, strings[1], new object[]
				{
					strings[0]
				});
			}
		}

		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] getContentForTimeStamp(XMLSignature aSignature)
		{
			global::org.w3c.dom.Element signatureValueElement = aSignature.getSignatureValueElement();
			// The canonicalized bytes of the SignatureValue element are the content whose digest
			// the server signs.
			return XmlUtil.outputDOM(signatureValueElement, getCanonicalizationMethod());
		}

		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignatureTimeStamp(Context aContext, XMLSignature aSignature, DigestMethod aDMForTimestamp, tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings aAyar) : this(aContext, aSignature, null, aDMForTimestamp, aAyar)
		{
		}

		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignatureTimeStamp(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		    // Only the first encapsulated timestamp is read, and its time becomes the context's
		    // signature timestamp time.
		    EncapsulatedTimeStamp encapsulatedTimeStamp = (EncapsulatedTimeStamp)mEncapsulatedTimeStamps.get(0);
			mContext.setSignatureTimestampTime(encapsulatedTimeStamp.getTime());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TimestampType getType()
		{
			return TimestampType.qmd;
		}


		public override string getLocalName()
		{
			return strings[0];
		}


		static SignatureTimeStamp()
		{
			// The base class's statics are initialized before this class builds its own string
			// table.
			XAdESTimeStamp.EnsureInitialized();
			string[] values = new string[3];
			values[0] = Decode("cPs8eDLf3PYTq\u0005pQTd");
			values[1] = Decode("SVf3*DPy3wDXy&*SXz\"PYTq%pQTd");
			values[2] = Decode("SVf3*DPy3wDXy&*SXz\"ET]V3b_Kq\u0005mWWu\"qB\\B7hE\\");
			strings = values;
		}

		// Each character is XORed with a key that repeats every five positions, chosen by i % 5.
		// For example, index 7 gives 7 % 5 = 2 and uses the third key character. The result is
		// interned, so equal decoded strings share one instance.
		private static string Decode(string text)
		{
			char[] obj = text.ToCharArray();
			for (int i = 0; i < obj.Length; i++)
			{
				char ch;
				switch (i % 5)
				{
				case 0:
					ch = '0';
					break;
				case 1:
					ch = '9';
					break;
				case 2:
					ch = '\u0014';
					break;
				case 3:
					ch = 'V';
					break;
				default:
					ch = '\u0004';
					break;
				}
				obj[i] = (char)(obj[i] ^ ch);
			}
			return string.Intern(new string(obj));
		}
	}
}
