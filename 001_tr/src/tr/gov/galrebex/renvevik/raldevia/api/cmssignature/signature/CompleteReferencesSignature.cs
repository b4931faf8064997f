/*
 * Attaches complete certificate and revocation reference attributes to a timestamped signature as
 * unsigned attributes. _convert accepts three source types. For two of them it runs the base
 * conversion first. For the third it validates the signer certificate at the signature time and
 * stores the revocation references it finds in the parameter map. That same map then feeds
 * AddReferenceAttributes. The constructors mark the instance as obg, and _addUnsignedAttributes
 * appends the reference attributes after the base ones.
 */
using System.Runtime.CompilerServices;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	public class CompleteReferencesSignature : SignatureWithTimestamp
	{
		/// <summary>
		/// Empty; calling it runs the static constructor, so Strings is filled before any use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void StaticInitHook()
		{
		}

		[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void _convert(ESignatureType aType, java.util.Map aParameters)
		{
			// For obd and obe the base conversion runs first, so whatever it adds precedes the
			// reference attributes added next.
			if (aType.equals(ESignatureType.obd) || aType.equals(ESignatureType.obe))
			{
				base._convert(aType, aParameters);
				AddReferenceAttributes(aParameters);
				return;
			}
			if (aType == ESignatureType.obf)
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)aParameters.get(Strings[2]);
				java.util.Calendar time;
				try
				{
					// A failure to read the signature time is rethrown as CMSSignatureException,
					// the only checked exception this method declares.
					time = getTime();
				}
				catch (tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException exception)
				{
					throw new CMSSignatureException(exception);
				}
				CertRevocationInfoFinder certRevocationInfoFinder = new CertRevocationInfoFinder(true);
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo certificateStatusInfo = certRevocationInfoFinder.validateCertificate(certificate, aParameters, time);
				// The references are stored in the same map that AddReferenceAttributes later
				// hands to both attribute objects.
				java.util.List certRevRefs = certRevocationInfoFinder.getCertRevRefs(certificateStatusInfo);
				aParameters.put(Strings[3], certRevRefs);
				AddReferenceAttributes(aParameters);
				return;
			}
			if (aType == ESignatureType.obg)
			{
				// Converting to obg, the type the constructors assign, is rejected; any other type
				// falls through to the generic message below.
				throw new CMSSignatureException(Strings[1]);
			}
			string message = new java.lang.StringBuilder().append(Strings[4]).append(aType.name()).append(Strings[0]).toString();
			throw new CMSSignatureException(message);
		}

		[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddReferenceAttributes(java.util.Map aMap)
		{
			// Each attribute receives the map before setValue is called, and the certificate
			// references are added to the signer info before the revocation references.
			tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr completeCertRefAttr = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteCertRefAttr();
			tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteRevRefAttr completeRevRefAttr = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CompleteRevRefAttr();
			completeCertRefAttr.setParameters(aMap);
			completeRevRefAttr.setParameters(aMap);
			completeCertRefAttr.setValue();
			completeRevRefAttr.setValue();
			mSignerInfo.addUnsignedAttribute(completeCertRefAttr.getAttribute());
			mSignerInfo.addUnsignedAttribute(completeRevRefAttr.getAttribute());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CompleteReferencesSignature(BaseSignedData aSignedData)
			: base(aSignedData)
		{
			mSignatureType = ESignatureType.obg;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CompleteReferencesSignature(BaseSignedData aSignedData, tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSignerInfo)
			: base(aSignedData, aSignerInfo)
		{
			mSignatureType = ESignatureType.obg;
		}

		[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void _addUnsignedAttributes(java.util.Map aParameters)
		{
			// Base attributes are added first; if that call throws, no reference attributes are
			// added.
			base._addUnsignedAttributes(aParameters);
			AddReferenceAttributes(aParameters);
		}

		internal static string[] Strings;

		/// <summary>
		/// Each character is XORed with a key picked by its index modulo 5, so the keys repeat
		/// every five characters; the result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 88;
						break;
					case 1:
						key = 6;
						break;
					case 2:
						key = 100;
						break;
					case 3:
						key = 105;
						break;
					default:
						key = 44;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static CompleteReferencesSignature()
		{
			// Touching the base class first ensures its type initializer, if any, has run before
			// Strings is built.
			SignatureWithTimestamp.EmptyHook();
			Strings = new string[5];
			Strings[0] = Decode("");
			Strings[1] = Decode("\u000Bo\u0003\u0007M,s\u0016\u000C\u000C1uD\u0008@*c\u0005\rUxC76ov");
			Strings[2] = Decode("\u0008Y7 k\u0016O*.s\u001BC6=e\u001EO'(x\u001D");
			Strings[3] = Decode("\u0008Y',~\u000CO\" o\u0019R!6~\u001DP+*m\u000CO+'s\u0014O7=");
			Strings[4] = Decode("");
		}
	}
}
