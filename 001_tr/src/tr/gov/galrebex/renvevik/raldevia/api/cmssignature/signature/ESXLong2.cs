/*
 * Builds an ESXLong2 signature on top of TimeStampedCertsSignature by adding certificate-values
 * and revocation-values unsigned attributes to the signer info. Both constructors set the type to
 * ESXLong2. _convert and _addUnsignedAttributes each reach add, which attaches the two attributes.
 * Message and key strings come from a table filled once by Decode.
 */
using IKVM.Attributes;
using System;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	public class ESXLong2 : TimeStampedCertsSignature
	{
		private static readonly string[] stringTable = new string[]
		{
			Decode(""),
			Decode("&Z+$\u0018hV>jZc\u0019)%Vp\\8>]b\u0019>%\u0018Cj\u0015\u0012tiW-x"),
			Decode("OT0+\u0018|X>/V&|\u0019\u0012tiW-\u0012\n&M#:Qh]/d"),
			Decode("UP-$YrL8/\u0018r@:/\u0002")
		};

		/// <summary>
		/// Each character is XORed with a key picked by its index modulo 5; for example, index 7
		/// gives 7 % 5 = 2 and key 74. The result is interned.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 6;
						break;
					case 1:
						key = 57;
						break;
					case 2:
						key = 74;
						break;
					case 3:
						key = 74;
						break;
					default:
						key = 56;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return String.Intern(new String(chars));
		}

		internal ESXLong2(BaseSignedData aBaseSignedData, ESignerInfo aSignerInfo)
			: base(aBaseSignedData, aSignerInfo)
		{
			mSignatureType = ESignatureType.ESXLong2;
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException")]
		protected internal override void _convert(ESignatureType aType, java.util.Map aParamMap)
		{
			// The signer info is put in the map before branching, so it is present for both the
			// base conversion and add.
			aParamMap.put(stringTable[0], mSignerInfo);
			// ES, BES, EST and TimestampedCert are first converted by the base class and then get
			// the two attributes. ESXLong1 needs only the attributes. Converting from ESXLong2 or
			// any other type throws.
			if (aType == ESignatureType.ES || aType == ESignatureType.BES || aType == ESignatureType.EST || aType == ESignatureType.TimestampedCert)
			{
				base._convert(aType, aParamMap);
				add(aParamMap);
			}
			else if (aType == ESignatureType.ESXLong1)
			{
				add(aParamMap);
			}
			else if (aType == ESignatureType.ESXLong2)
			{
				throw new CMSSignatureException(stringTable[2]);
			}
			else
			{
				throw new CMSSignatureException(stringTable[3] + aType.name() + stringTable[1]);
			}
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException")]
		private void add(java.util.Map aParamMap)
		{
			// setParameters is called on both attributes before either setValue, and certificate
			// values are added before revocation values.
			CertValuesAttr certValuesAttr = new CertValuesAttr();
			RevocationValuesAttr revocationValuesAttr = new RevocationValuesAttr();
			certValuesAttr.setParameters(aParamMap);
			revocationValuesAttr.setParameters(aParamMap);
			certValuesAttr.setValue();
			revocationValuesAttr.setValue();
			mSignerInfo.addUnsignedAttribute(certValuesAttr.getAttribute());
			mSignerInfo.addUnsignedAttribute(revocationValuesAttr.getAttribute());
		}

		internal ESXLong2(BaseSignedData aBaseSignedData)
			: base(aBaseSignedData)
		{
			mSignatureType = ESignatureType.ESXLong2;
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException")]
		protected internal override void _addUnsignedAttributes(java.util.Map aParameters)
		{
			// Base unsigned attributes go in before the certificate and revocation values.
			base._addUnsignedAttributes(aParameters);
			add(aParameters);
		}
	}
}
