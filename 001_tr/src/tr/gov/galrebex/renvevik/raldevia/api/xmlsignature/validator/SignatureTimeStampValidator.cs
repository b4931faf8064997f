/*
 * Supplies the signature-timestamp parts of BaseTimeStampValidator through its overrides: which
 * timestamps to check, which later timestamp follows, what extra checks a timestamp must pass, and
 * a name for reports. GetTimeStamps walks the qualifying, unsigned and unsigned-signature
 * properties and collects every signature timestamp. GetNextTimeStamp searches the same unsigned
 * signature properties for a later timestamp. CheckTimestampValidity combines three comparisons
 * into one verdict.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class SignatureTimeStampValidator : BaseTimeStampValidator
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::org.slf4j.Logger logger;

		/// <summary>
		/// Set once by the static constructor from Unmask and returned unchanged by
		/// GetValidatorName.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string validatorName;

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public SignatureTimeStampValidator()
		{
		}

		/// <summary>
		/// Returns null rather than an empty list when any of the three property levels is missing
		/// or the signature holds no signature timestamps. Otherwise the list holds all of them in
		/// index order; for example, a count of 2 yields entries 0 and 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/XMLSignature;)Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/XAdESTimeStamp;>;")]
		internal override global::java.util.List GetTimeStamps(XMLSignature signature)
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties = signature.getQualifyingProperties();
			if (qualifyingProperties == null)
			{
				return null;
			}
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties unsignedProperties = qualifyingProperties.getUnsignedProperties();
			if (unsignedProperties == null)
			{
				return null;
			}
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties signatureProperties = unsignedProperties.getUnsignedSignatureProperties();
			if (signatureProperties == null)
			{
				return null;
			}
			int count = signatureProperties.getSignatureTimeStampCount();
			if (count == 0)
			{
				return null;
			}
			global::java.util.ArrayList timeStamps = new global::java.util.ArrayList(count);
			for (int index = 0; index < count; index++)
			{
				((global::java.util.List)timeStamps).add(signatureProperties.getSignatureTimeStamp(index));
			}
			return timeStamps;
		}

		/// <summary>
		/// The timeStamp argument is not consulted, so the result depends only on which kinds
		/// exist. The kinds are checked in the order SigAndRefs, RefsOnly, Archive, and the first
		/// element of the first non-empty kind is returned. The result is null when the unsigned
		/// signature properties are missing or all three counts are zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		internal override global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp GetNextTimeStamp(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp timeStamp, XMLSignature signature)
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties signatureProperties = signature.getQualifyingProperties().getUnsignedSignatureProperties();
			if (signatureProperties != null)
			{
				if (signatureProperties.getSigAndRefsTimeStampCount() > 0)
				{
					return signatureProperties.getSigAndRefsTimeStamp(0);
				}
				if (signatureProperties.getRefsOnlyTimeStampCount() > 0)
				{
					return signatureProperties.getRefsOnlyTimeStamp(0);
				}
				if (signatureProperties.getArchiveTimeStampCount() > 0)
				{
					return signatureProperties.getArchiveTimeStamp(0);
				}
			}
			return null;
		}

		/// <summary>
		/// Uses integer &amp;= instead of &amp;&amp; so that all three checks run, and each can
		/// record its outcome in result even after an earlier one fails. For example, true, false,
		/// true gives 1 &amp; 0 &amp; 1 = 0, so the method returns false.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		internal override bool CheckTimestampValidity(ValidationResult result, global::java.util.Calendar time, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp encapsulatedTimeStamp, int index, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp timeStamp, XMLSignature signature, global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate certificate)
		{
			int valid = (checkTimestampVsSigningCertificate(time, index, certificate, result) ? 1 : 0);
			valid &= (checkTimestampVsDataObjectTimestamps(time, index, signature, result) ? 1 : 0);
			valid &= (checkTimestampVsSigningTime(time, index, signature, result) ? 1 : 0);
			return valid != 0;
		}

		internal override string GetValidatorName()
		{
			return SignatureTimeStampValidator.validatorName;
		}

		/// <summary>
		/// XORs each character with a five-entry key, cycling by position, so the character at
		/// index 7 uses key[7 % 5] = key[2] = 119. The result is interned, so equal outputs share
		/// one string instance.
		/// </summary>
		private static string Unmask(string text)
		{
			int[] key = { 38, 103, 119, 86, 12 };
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ key[index % key.Length]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before the class is first used, so GetValidatorName never sees validatorName
		/// unset.
		/// </summary>
		static SignatureTimeStampValidator()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignatureTimeStampValidator.validatorName = Unmask("\u0006Bh\u0015I!\u000D8\u000B\u000C&Iz\rG5");
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignatureTimeStampValidator.logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator.SignatureTimeStampValidator>.Value);
		}
	}
}
