/*
 * Builds the policy-based (EPES) CAdES signature. Both constructors tag the signature type as
 * EPES. The mandatory-attribute hook lists the signed attributes a new signer needs. Conversion to
 * any type ends in an exception whose message comes from strings prepared once in the static
 * constructor.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	/// <summary>
	/// EPES format (Electronic Signature with Policy) for CAdES, simply sets ESignatureType to EPES.
	/// </summary>
	public class EPES : BaseSignature2
	{
		/// <summary>
		/// Message fragments filled by the static constructor. Index 0 is used when converting to
		/// EPES itself; indexes 2 and 1 go before and after the target type name.
		/// </summary>
		private static readonly string[] z;

		internal EPES(BaseSignedData aSignedData) : base(aSignedData)
		{
			mSignatureType = ESignatureType.TYPE_EPES;
		}

		internal EPES(BaseSignedData aSignedData, ESignerInfo aESigner) : base(aSignedData, aESigner)
		{
			mSignatureType = ESignatureType.TYPE_EPES;
		}

		protected internal override global::java.util.List _getMandatorySignedAttributes(bool aIsCounter, DigestAlg aAlg)
		{
			int num;
			// Counter-signatures leave out the content type attribute. For example, aIsCounter
			// true gives num 1, so only the message digest and a signing-certificate attribute are
			// added.
			if (aIsCounter)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			((global::java.util.List)arrayList).add(new MessageDigestAttr());
			if (num == 0)
			{
				((global::java.util.List)arrayList).add(new ContentTypeAttr());
			}
			// SHA-1 gets the version 1 signing-certificate attribute; every other digest algorithm
			// gets version 2.
			if (aAlg.equals(DigestAlg.SHA1))
			{
				((global::java.util.List)arrayList).add(new SigningCertificateAttr());
			}
			else
			{
				((global::java.util.List)arrayList).add(new SigningCertificateV2Attr());
			}
			return arrayList;
		}

		protected internal override void _convert(ESignatureType aType, global::java.util.Map aParameters)
		{
			// Every call throws. A target of EPES gets its own message, and any other target has
			// its type name placed between two fragments.
			if (aType.equals(ESignatureType.TYPE_EPES))
			{
				throw new CMSSignatureException(z[0]);
			}
			throw new CMSSignatureException(new global::java.lang.StringBuilder().append(z[2]).append(aType.name()).append(z[1]).toString());
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The key repeats every five characters, so index 7 uses key 4 because 7 % 5 = 2.
				switch (i % 5)
				{
					case 0:
						key = 53;
						break;
					case 1:
						key = 61;
						break;
					case 2:
						key = 4;
						break;
					case 3:
						key = 17;
						break;
					default:
						key = 113;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning lets equal decoded strings share one instance.
			return string.Intern(new string(chars));
		}

		static EPES()
		{
			z = new string[]
			{
				Decode("fTc\u007F\u0010AHvtQ\\N$p\u001DGXeu\u0008\u0015i]A4jxTT\"\u001B"),
				Decode("\u0015^e\u007FQ[Rp1\u0013P\u001Dg~\u001FCXve\u0014Q\u001Dp~QpmAB"),
				Decode("fTc\u007F\u0010AHvtQADttK")
			};
		}
	}
}
