/*
 * Collects a signature's all-data-objects timestamps and fills in the per-kind methods this
 * BaseTimeStampValidator subclass overrides. GetTimeStamps gathers the timestamps from the signed
 * data object properties. GetNextTimeStamp points to the signature's first signature timestamp.
 * CheckTimestampValidity checks a timestamp against the signing certificate and the signing time.
 * The validator's name is built once, when the type is initialised, by DecodeName and is returned
 * by GetValidatorName.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class AllDataObjectsTimeStampValidator : BaseTimeStampValidator
	{
		/// <summary>
		/// Set once by the static constructor from DecodeName; GetValidatorName returns it
		/// unchanged.
		/// </summary>
		private static readonly string validatorName;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AllDataObjectsTimeStampValidator()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/XMLSignature;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/XAdESTimeStamp;>;")]
		internal override global::java.util.List GetTimeStamps(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature)
		{
			// Each missing level (qualifying properties, then signed data object properties) ends
			// the walk with null, so callers get null rather than an empty list when there is
			// nothing to validate.
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			if ((object)qualifyingProperties != null)
			{
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedDataObjectProperties signedDataObjectProperties = qualifyingProperties.getSignedDataObjectProperties();
				if ((object)signedDataObjectProperties != null)
				{
					int allDataObjectsTimeStampCount = signedDataObjectProperties.getAllDataObjectsTimeStampCount();
					// A count of zero or below also yields null, so a list is only built when at
					// least one timestamp exists.
					if (allDataObjectsTimeStampCount > 0)
					{
						// Capacity matches the count and timestamps are added by index, so list
						// order follows the stored order; for example, a count of 2 gives
						// [timestamp 0, timestamp 1].
						global::java.util.ArrayList arrayList = new global::java.util.ArrayList(allDataObjectsTimeStampCount);
						for (int i = 0; i < allDataObjectsTimeStampCount; i++)
						{
							((global::java.util.List)arrayList).add(signedDataObjectProperties.getAllDataObjectsTimeStamp(i));
						}
						return arrayList;
					}
					return null;
				}
				return null;
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		internal override tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp GetNextTimeStamp(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp aCurrent, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature)
		{
			// The successor of an all-data-objects timestamp is the first signature timestamp. The
			// result is null when the unsigned signature properties are absent or hold no
			// signature timestamp.
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = aSignature.getQualifyingProperties().getUnsignedSignatureProperties();
			if ((object)unsignedSignatureProperties != null && unsignedSignatureProperties.getSignatureTimeStampCount() > 0)
			{
				return unsignedSignatureProperties.getSignatureTimeStamp(0);
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		internal override bool CheckTimestampValidity(ValidationResult aResult, global::java.util.Calendar aValidationDate, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp aTimestampValue, int aIndex, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.XAdESTimeStamp aTimestampToken, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSigningCertificate)
		{
			// &= evaluates its right side even when valid is already false, so the signing-time
			// check still runs and records into aResult after the certificate check fails. The
			// result is true only if both checks pass.
			bool valid = checkTimestampVsSigningCertificate(aValidationDate, aIndex, aSigningCertificate, aResult);
			valid &= checkTimestampVsSigningTime(aValidationDate, aIndex, aSignature, aResult);
			return valid;
		}

		internal override string GetValidatorName()
		{
			return validatorName;
		}

		static AllDataObjectsTimeStampValidator()
		{
			// Computed once, when the type is first initialised.
			validatorName = DecodeName("\u000f3`->:>C\u000b5+<x\u001a\u000b\'2i:+/2|");
		}

		private static string DecodeName(string text)
		{
			// Each character is XORed with a key chosen by its index modulo 5: 78, 95, 12, 105,
			// then 95 for remainder 4. For example, index 7 gives 7 % 5 = 2, so key 12.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 78;
					break;
				case 1:
					key = 95;
					break;
				case 2:
					key = 12;
					break;
				case 3:
					key = 105;
					break;
				default:
					key = 95;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// The decoded text is interned in the Java string pool, so equal names share one
			// instance.
			return global::java.lang.String.instancehelper_intern(new string(chars));
		}
	}
}
