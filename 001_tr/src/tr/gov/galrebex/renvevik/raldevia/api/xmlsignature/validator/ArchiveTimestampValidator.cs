/*
 * Validates a signature's archive timestamps as a BaseTimeStampValidator subclass. GetTimeStamps
 * lists the archive timestamps from the unsigned signature properties in stored order.
 * GetNextTimeStamp steps to the archive timestamp stored after a given one. CheckTimestampValidity
 * checks against the signing time and the data object, signature and reference timestamps, then
 * checks every timestamp held inside the archive timestamps stored before the one being validated.
 * The name returned by GetValidatorName is built once by DecodeName when the type initialises.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class ArchiveTimestampValidator : BaseTimeStampValidator
	{
		/// <summary>
		/// Filled once by the static constructor; GetValidatorName hands back the same string.
		/// </summary>
		private static readonly string validatorName;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ArchiveTimestampValidator()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/XMLSignature;)Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/XAdESTimeStamp;>;")]
		internal override global::java.util.List GetTimeStamps(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature)
		{
			// Qualifying, unsigned and unsigned signature properties must all be present; any
			// absent level returns null.
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			if ((object)qualifyingProperties != null)
			{
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties unsignedProperties = qualifyingProperties.getUnsignedProperties();
				if ((object)unsignedProperties != null)
				{
					tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = unsignedProperties.getUnsignedSignatureProperties();
					if ((object)unsignedSignatureProperties != null)
					{
						int archiveTimeStampCount = unsignedSignatureProperties.getArchiveTimeStampCount();
						// An empty archive timestamp list is reported as null, not as an empty
						// list.
						if (archiveTimeStampCount == 0)
						{
							return null;
						}
						// Timestamps are copied by index, keeping the order in which the unsigned
						// signature properties store them.
						global::java.util.ArrayList arrayList = new global::java.util.ArrayList(archiveTimeStampCount);
						for (int i = 0; i < archiveTimeStampCount; i++)
						{
							((global::java.util.List)arrayList).add(unsignedSignatureProperties.getArchiveTimeStamp(i));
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
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = aSignature.getQualifyingProperties().getUnsignedSignatureProperties();
			// Null when there are no archive timestamps to step through.
			if ((object)unsignedSignatureProperties == null || unsignedSignatureProperties.getArchiveTimeStampCount() <= 0)
			{
				return null;
			}
			for (int i = 0; i < unsignedSignatureProperties.getArchiveTimeStampCount(); i++)
			{
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp archiveTimeStamp = unsignedSignatureProperties.getArchiveTimeStamp(i);
				// Finds aCurrent by equals and returns the entry after it. With three archive
				// timestamps, aCurrent at index 1 returns index 2. At index 2 the test 2 < 2 fails
				// and null results, as it also does when aCurrent is not in the list.
				if (global::java.lang.Object.instancehelper_equals(archiveTimeStamp, aCurrent) && i < unsignedSignatureProperties.getArchiveTimeStampCount() - 1)
				{
					return unsignedSignatureProperties.getArchiveTimeStamp(i + 1);
				}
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
			// &= runs every check even after one has failed, so each check records its findings
			// into aResult. valid ends true only if all of them pass.
			bool valid = checkTimestampVsSigningTime(aValidationDate, aIndex, aSignature, aResult);
			valid &= checkTimestampVsDataObjectTimestamps(aValidationDate, aIndex, aSignature, aResult);
			valid &= checkTimestampVsSignatureTimestamp(aValidationDate, aIndex, aSignature, aResult);
			valid &= checkTimestampVsRefTimestamps(aValidationDate, aIndex, aSignature, aResult);
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties unsignedSignatureProperties = aSignature.getQualifyingProperties().getUnsignedSignatureProperties();
			// Only archive timestamps stored before aTimestampToken are walked, because the loop
			// breaks on reaching it. With aTimestampToken at index 2, the encapsulated timestamps
			// of indexes 0 and 1 are checked. If aTimestampToken is not found, every archive
			// timestamp in the list is walked.
			for (int i = 0; i < unsignedSignatureProperties.getArchiveTimeStampCount(); i++)
			{
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.ArchiveTimeStamp archiveTimeStamp = unsignedSignatureProperties.getArchiveTimeStamp(i);
				if (global::java.lang.Object.instancehelper_equals(archiveTimeStamp, aTimestampToken))
				{
					break;
				}
				// Each encapsulated timestamp inside an earlier archive timestamp is checked
				// against that archive timestamp, and each result is folded into valid.
				for (int j = 0; j < archiveTimeStamp.getEncapsulatedTimeStampCount(); j++)
				{
					tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp.EncapsulatedTimeStamp encapsulatedTimeStamp = archiveTimeStamp.getEncapsulatedTimeStamp(j);
					valid &= checkTimestampVsPreviousTimestamp(aValidationDate, aIndex, encapsulatedTimeStamp, archiveTimeStamp, aResult);
				}
			}
			return valid;
		}

		internal override string GetValidatorName()
		{
			return validatorName;
		}

		static ArchiveTimestampValidator()
		{
			// The encoded text is the same as in AllDataObjectsTimeStampValidator, but this
			// class's DecodeName uses different keys, so the resulting name differs.
			validatorName = DecodeName("\u000f3`->:>C\u000b5+<x\u001a\u000b\'2i:+/2|");
		}

		private static string DecodeName(string text)
		{
			// Each character is XORed with a key chosen by its index modulo 5: 39, 118, 112, 29,
			// then 15 for remainder 4. For example, index 8 gives 8 % 5 = 3, so key 29.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 39;
					break;
				case 1:
					key = 118;
					break;
				case 2:
					key = 112;
					break;
				case 3:
					key = 29;
					break;
				default:
					key = 15;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interned in the Java string pool before being returned.
			return global::java.lang.String.instancehelper_intern(new string(chars));
		}
	}
}
