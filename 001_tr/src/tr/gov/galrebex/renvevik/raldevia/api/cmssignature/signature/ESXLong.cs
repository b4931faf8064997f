/*
 * Gives a CMS signature of type ESXLong by adding certificate values and revocation values as
 * unsigned attributes of the signer. Both constructors set that type. _convert raises lower types
 * to it, and _addUnsignedAttributes adds the values after the base attributes. Both rely on
 * addValidationValues, which builds the two attributes from one parameter map and appends them to
 * mSignerInfo. Message texts come from a static table filled once, when the class is initialized.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	public class ESXLong : CompleteReferencesSignature
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void NoOp()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ESXLong(BaseSignedData signedData, ESignerInfo signerInfo)
			: base(signedData, signerInfo)
		{
			mSignatureType = ESignatureType.TYPE_ESXLong;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/ESignatureType;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		protected internal override void _convert(ESignatureType aType, Map aParameters)
		{
			// These types are first converted by the base class, and the validation values are
			// then appended to the result.
			if (aType == ESignatureType.TYPE_BES || aType == ESignatureType.TYPE_EPES || aType == ESignatureType.TYPE_EST)
			{
				base._convert(aType, aParameters);
				addValidationValues(aParameters);
			}
			else if (aType == ESignatureType.TYPE_ESC)
			{
				// For ESC the base conversion is skipped. The signer info is put into the map
				// under texts[1] before the values are built, so it is part of the parameters the
				// attributes receive.
				aParameters.put(texts[1], mSignerInfo);
				addValidationValues(aParameters);
			}
			else if (aType == ESignatureType.TYPE_ESXLong)
			{
				// Converting a signature to its own type is rejected.
				throw new CMSSignatureException(texts[3]);
			}
			else
			{
				// Any other target type is rejected, and its name is placed inside the message.
				throw new CMSSignatureException(texts[0] + aType.name() + texts[2]);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		private void addValidationValues(Map parameters)
		{
			CertValuesAttr certValuesAttr = new CertValuesAttr();
			RevocationValuesAttr revocationValuesAttr = new RevocationValuesAttr();
			// Each attribute gets the map before setValue is called, which takes no arguments. The
			// certificate values are appended before the revocation values.
			certValuesAttr.setParameters(parameters);
			revocationValuesAttr.setParameters(parameters);
			certValuesAttr.setValue();
			revocationValuesAttr.setValue();
			mSignerInfo.addUnsignedAttribute(certValuesAttr.getAttribute());
			mSignerInfo.addUnsignedAttribute(revocationValuesAttr.getAttribute());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ESXLong(BaseSignedData signedData)
			: base(signedData)
		{
			mSignatureType = ESignatureType.TYPE_ESXLong;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		protected internal override void _addUnsignedAttributes(Map aParameters)
		{
			// The base unsigned attributes are added first, then the validation values.
			base._addUnsignedAttributes(aParameters);
			addValidationValues(aParameters);
		}

		private static string decodeText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// The mask repeats every five characters, so index 7 uses 7 % 5 = 2, which gives
				// mask 91.
				switch (i % 5)
				{
				case 0:
					mask = 59;
					break;
				case 1:
					mask = 84;
					break;
				case 2:
					mask = 91;
					break;
				case 3:
					mask = 58;
					break;
				default:
					mask = 100;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// The result is interned, so equal texts share one instance.
			return string.Intern(new string(chars));
		}

		static ESXLong()
		{
			// The parent class's static hook runs before the text table is filled.
			CompleteReferencesSignature.StaticInitHook();
			texts = new string[4]
			{
				decodeText("h=<T\u0005O!)_DO-+_^"),
				decodeText(""),
				decodeText("\u001B7:TDU;/\u001A\u0006^t8U\nM1)N\u0001_t/UD~\u0007\u0003v\u000BU3"),
				decodeText("h=<T\u0005O!)_DO-+_DR'{[\u0008I1:^\u001D\u001B\u0011\u0008b(T:<\u0014")
			};
		}
	}
}
