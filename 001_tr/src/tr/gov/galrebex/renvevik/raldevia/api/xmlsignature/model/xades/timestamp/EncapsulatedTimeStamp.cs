/*
 * Wraps a CMS ContentInfo that holds a timestamp token and unpacks it in layers, each on first
 * use. The ContentInfo is decoded when the object is built. getSignedData decodes its content into
 * SignedData, and getTSTInfo decodes SignedData's encapsulated content into TSTInfo, which
 * getTime, getDigestValue and getDigestAlgorithm read from. Each layer is cached in a field, so
 * later calls reuse the first decode. Java exceptions raised along the way are wrapped in
 * XMLSignatureException with a message from the static string table, and other exceptions are
 * rethrown unchanged.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;
using Element = org.w3c.dom.Element;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp
{
	public class EncapsulatedTimeStamp : EncapsulatedPKIData
	{
		/// <summary>
		/// The timestamp element this one belongs to; the response constructor puts its local name
		/// into the validation error message.
		/// </summary>
		private GenericTimeStamp mParent;

		private EContentInfo mContentInfo;

		private ESignedData mSignedData;

		private ETSTInfo mTSTInfo;

		private global::java.util.Calendar mTime;

		/// <summary>
		/// Filled by the static constructor through Decode; each of the seven entries is used
		/// exactly once in this class.
		/// </summary>
		private static string[] z;

		public static void Reset()
		{
		}

		public virtual global::java.util.Calendar getTime()
		{
			// The value is cached only after a successful read, so a failed read leaves mTime null
			// and the next call tries again.
			if (mTime == null)
			{
				try
				{
					mTime = getTSTInfo().getTime();
				}
				catch (System.Exception ex)
				{
					global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					// MapException yields null when ex is not a Java exception, and such
					// exceptions propagate unwrapped.
					if (cause == null)
					{
						throw;
					}
					throw new XMLSignatureException(cause, z[5]);
				}
			}
			return mTime;
		}

		public virtual EContentInfo getContentInfo()
		{
			return mContentInfo;
		}

		public virtual ESignedData getSignedData()
		{
			if (mSignedData == null)
			{
				try
				{
					// Decodes the raw content octets of the ContentInfo as DER into SignedData;
					// both constructors set mContentInfo beforehand.
					Asn1DerDecodeBuffer input = new Asn1DerDecodeBuffer(mContentInfo.getContent());
					tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData signedData = new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignedData();
					signedData.decode(input);
					mSignedData = new ESignedData(signedData);
				}
				catch (System.Exception ex)
				{
					global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (cause == null)
					{
						throw;
					}
					throw new XMLSignatureException(cause, z[2]);
				}
			}
			return mSignedData;
		}

		public EncapsulatedTimeStamp(Element aElement, GenericTimeStamp parent, Context aContext)
			: base(aElement, aContext)
		{
			mParent = parent;
			tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo contentInfo = new tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo();
			// Decodes the value held by the base class, using its encoding, into a ContentInfo so
			// that the inner layers can be unpacked later.
			AsnUtil.decode(contentInfo, mValue, mEncoding);
			mContentInfo = new EContentInfo(contentInfo);
		}

		public EncapsulatedTimeStamp(Context aContext, GenericTimeStamp parent, tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.TimeStampResp aResponse)
			: base(aContext)
		{
			mParent = parent;
			// The token from the response is used directly as the ContentInfo and is then
			// re-encoded as this element's value.
			mContentInfo = new EContentInfo(aResponse.timeStampToken);
			try
			{
				setValue(AsnUtil.encode(aResponse.timeStampToken, mEncoding));
			}
			catch (System.Exception ex)
			{
				global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				throw new XMLSignatureException(cause, z[0]);
			}
			// Validation depends on the context; when it is off, the constructor ends after
			// storing the value.
			if (!mContext.isValidateTimeStamps())
			{
				return;
			}
			EncapsulatedTimeStampValidator encapsulatedTimeStampValidator = new EncapsulatedTimeStampValidator();
			// Runs after setValue, so the validator works on this fully populated object.
			ValidationResult validationResult = encapsulatedTimeStampValidator.verify(this, null);
			if (validationResult.getType() != ValidationResultType.ValidResult)
			{
				// The message combines the parent's local name with the validator's own message.
				string message = I18n.translate(z[1], new object[2]
				{
					parent.getLocalName(),
					validationResult.getMessage()
				});
				throw new XMLSignatureException(message);
			}
		}

		public virtual ETSTInfo getTSTInfo()
		{
			if (mTSTInfo == null)
			{
				try
				{
					tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.TSTInfo tSTInfo = new tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.TSTInfo();
					// Goes through getSignedData, so calling getTSTInfo first also decodes and
					// caches the SignedData.
					Asn1DerDecodeBuffer input = new Asn1DerDecodeBuffer(getSignedData().getEncapsulatedContentInfo().getContent());
					tSTInfo.decode(input);
					mTSTInfo = new ETSTInfo(tSTInfo);
				}
				catch (System.Exception ex)
				{
					global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (cause == null)
					{
						throw;
					}
					throw new XMLSignatureException(cause, z[6]);
				}
			}
			return mTSTInfo;
		}

		public virtual bool isTimeStamp()
		{
			try
			{
				Asn1ObjectIdentifier contentType = getSignedData().getEncapsulatedContentInfo().getContentType();
				// True only when the encapsulated content type equals the TSTInfo OID.
				return contentType.equals(new Asn1ObjectIdentifier(tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp._pkixtspValues.TstInfoOid));
			}
			catch (System.Exception ex)
			{
				// A Java exception while decoding makes the method return false instead of
				// propagating.
				if (ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
			}
			return false;
		}

		public virtual byte[] getDigestValue()
		{
			// Any decoding failure surfaces as the XMLSignatureException from getTSTInfo.
			return getTSTInfo().getHashedMessage();
		}

		public virtual DigestAlg getDigestAlgorithm()
		{
			try
			{
				EAlgorithmIdentifier hashAlgorithm = getTSTInfo().getHashAlgorithm();
				// Maps the hash algorithm OID to a DigestAlg, and a Java exception from this
				// lookup is wrapped as well.
				return DigestAlg.fromOID(hashAlgorithm.getAlgorithm().value);
			}
			catch (System.Exception ex)
			{
				global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				throw new XMLSignatureException(cause, z[4]);
			}
		}

		public override string getLocalName()
		{
			return z[3];
		}

		private static string Decode(string text)
		{
			// Each character is XORed with one of five masks picked by its index modulo 5. For
			// example, index 7 gives 7 % 5 = 2 and mask 53. Applying the same pass twice restores
			// the input.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 105;
					break;
				case 1:
					mask = 11;
					break;
				case 2:
					mask = 53;
					break;
				case 3:
					mask = 59;
					break;
				default:
					mask = 18;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning returns the shared instance for equal strings.
			return string.Intern(new string(chars));
		}

		static EncapsulatedTimeStamp()
		{
			z = new string[7]
			{
				Decode("\ndG^<\u001DbX^a\u001DjXK<\nj[OW\u0007hZ_w"),
				Decode("\u001FjYRv\u0008\u007F\\T|G\u007F\\Vw\u001A\u007FTVbGmTR~\u000Co"),
				Decode("\ndG^<\u001DbX^a\u001DjXK<\nj[OW\u0011\u007FGZq\u001DX\\\\|\u000CoqZf\u0008"),
				Decode(",eVZb\u001A~YZf\u000CoaR\u007F\u000CXAZ\u007F\u0019"),
				Decode("\ndG^<\u001DbX^a\u001DjXK<\nj[OW\u0011\u007FGZq\u001DO\\\\w\u001A\u007FtWu"),
				Decode("\ndG^<\u001DbX^a\u001DjXK<\nj[OW\u0011\u007FGZq\u001D_\\Vw"),
				Decode("\ndG^<\u001DbX^a\u001DjXK<\nj[OW\u0011\u007FGZq\u001D_fo[\u0007mZ")
			};
		}
	}
}
