/*
 * Builds an XAdES archive timestamp element and collects the bytes it covers. The first
 * constructor declares the element's namespace, asks getContentForTimeStamp for the covered bytes,
 * digests them, sends the digest to a TSClient and stores the response as an
 * EncapsulatedTimeStamp. The second constructor only wraps an element that already exists. The
 * covered bytes are, in order: each reference's transformed document, the canonicalized
 * SignedInfo, SignatureValue, KeyInfo if present, the unsigned properties before this one, and the
 * other Object elements. Every string the class uses comes from the texts table, which the static
 * constructor fills.
 */
using System;
using IKVM.Runtime;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
using tr.gov.galrebex.renvevik.raldevia.api.signature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	public class ArchiveTimeStamp : XAdESTimeStamp, UnsignedSignaturePropertyElement
	{
		/// <summary>
		/// The static constructor fills this table once through Decode. Indexes 0 and 1 build the
		/// namespace declaration, 2 and 4 are exception messages, 3 is the local name and 5 is the
		/// namespace.
		/// </summary>
		private static readonly string[] texts;

		public ArchiveTimeStamp(Context aContext, XMLSignature aSignature, DigestMethod aDMForTimestamp, TSSettings aAyar) : base(aContext)
		{
			// The attribute name is texts[0] followed by the prefix configured for this namespace,
			// so the prefix used in the output follows the context's prefix map.
			string prefix = mContext.getConfig().getNsPrefixMap().getPrefix(getNamespace());
			mElement.setAttributeNS(texts[1], texts[0] + prefix, getNamespace());
			addLineBreak();
			try
			{
				// A digest method passed in takes priority, and the timestamp configuration's
				// method is used only when the argument is null.
				DigestMethod digestMethod = aDMForTimestamp == null ? mContext.getConfig().getTimestampConfig().getDigestMethod() : aDMForTimestamp;
				byte[] contentForTimeStamp = getContentForTimeStamp(aSignature);
				byte[] data = KriptoUtil.digest(contentForTimeStamp, digestMethod);
				TSClient tSClient = new TSClient();
				TimeStampResp timeStampResp = (TimeStampResp)tSClient.timestamp(data, aAyar).getObject();
				EncapsulatedTimeStamp encapsulatedTimeStamp = new EncapsulatedTimeStamp(mContext, this, timeStampResp);
				addEncapsulatedTimeStamp(encapsulatedTimeStamp);
			}
			catch (System.Exception ex)
			{
				// An exception that cannot be mapped to a Java exception comes back null and is
				// rethrown unchanged. A mapped exception is wrapped in XMLSignatureException.
				java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				string message = texts[2];
				object[] args = new object[1] { texts[3] };
				throw new XMLSignatureException(cause, message, args);
			}
		}

		/// <summary>
		/// Used for parsed signatures, so no timestamp is requested here.
		/// </summary>
		public ArchiveTimeStamp(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		}

		public override string getNamespace()
		{
			return texts[5];
		}

		public override byte[] getContentForTimeStamp(XMLSignature aSignature)
		{
			try
			{
				ByteArrayOutputStream outputStream = new ByteArrayOutputStream();
				SignedInfo signedInfo = aSignature.getSignedInfo();
				C14nMethod canonicalizationMethod = getCanonicalizationMethod();
				// Writes the references in index order. The concatenation order decides the
				// digest, so changing any step changes the timestamped value.
				for (int index = 0; index < signedInfo.getReferenceCount(); index++)
				{
					tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.Reference reference = signedInfo.getReference(index);
					Document document = reference.getTransformedDocument();
					outputStream.write(document.getBytes());
				}
				outputStream.write(signedInfo.getCanonicalizedBytes());
				outputStream.write(XmlUtil.outputDOM(aSignature.getSignatureValueElement(), canonicalizationMethod));
				// KeyInfo is optional and adds no bytes when it is absent.
				if (aSignature.getKeyInfo() != null)
				{
					outputStream.write(XmlUtil.outputDOM(aSignature.getKeyInfo().getElement(), canonicalizationMethod));
				}
				UnsignedSignatureProperties unsignedSignatureProperties = aSignature.getQualifyingProperties().getUnsignedSignatureProperties();
				java.util.List list = unsignedSignatureProperties.getProperties();
				java.util.Iterator iterator = list.iterator();
				while (iterator.hasNext())
				{
					UnsignedSignaturePropertyElement property = (UnsignedSignaturePropertyElement)iterator.next();
					// The loop stops at the first property equal to this one, so only earlier
					// unsigned properties are covered. If this element is not in the list, every
					// property is written.
					if (property.Equals(this))
					{
						break;
					}
					outputStream.write(XmlUtil.outputDOM(((BaseElement)property).getElement(), canonicalizationMethod));
				}

				XMLObject qualifyingPropertiesObject = aSignature.getQualifyingPropertiesObject();
				for (int objectIndex = 0; objectIndex < aSignature.getObjectCount(); objectIndex++)
				{
					XMLObject xMLObject = aSignature.getObject(objectIndex);
					// The Object that holds the qualifying properties is skipped whole. Its
					// unsigned properties reach the stream only through the loop above.
					if (!xMLObject.Equals(qualifyingPropertiesObject))
					{
						outputStream.write(XmlUtil.outputDOM(xMLObject.getElement(), canonicalizationMethod));
					}
				}
				return outputStream.toByteArray();
			}
			catch (System.Exception ex)
			{
				java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				string message = texts[4];
				// The message argument is this element's local name.
				object[] args = new object[1] { getLocalName() };
				throw new XMLSignatureException(cause, message, args);
			}
		}

		public override string getLocalName()
		{
			return texts[3];
		}

		public override TimestampType getType()
		{
			return TimestampType.qmh;
		}

		/// <summary>
		/// XORs each character with one of five keys, chosen by index mod 5; for example, index 7
		/// gives 7 % 5 = 2 and uses the case 2 key. The result is interned, so equal strings share
		/// one instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 113;
						break;
					case 1:
						key = 29;
						break;
					case 2:
						key = 122;
						break;
					case 3:
						key = 29;
						break;
					default:
						key = 33;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs before any constructor or member uses texts, so the table is always filled first.
		/// </summary>
		static ArchiveTimeStamp()
		{
			string[] array = new string[6];
			array[0] = Decode("\tp\u0016sRK");
			array[1] = Decode("\u0019i\u000Em\u001B^2\rjV_jI3N\u0003zU/\u0011A-UeL\u001Ds\t2");
			array[2] = Decode("");
			array[3] = Decode("");
			array[4] = Decode("");
			array[5] = Decode("\u0019i\u000Em\u001B^2\u000FoH_x\u000EnH_r\u0008z\u000EA,C-\u0012^kK3\u0015_,Y");
			texts = array;
		}
	}
}
