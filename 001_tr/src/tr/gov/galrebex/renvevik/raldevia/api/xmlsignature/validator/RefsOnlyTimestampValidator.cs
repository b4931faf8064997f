/*
 * Hands the timestamp validation base the refs-only timestamps held in a signature's unsigned
 * signature properties. It also supplies the first archive timestamp as the one to compare against
 * next, and a validity check built from four tests: signing certificate, signing time, data-object
 * timestamps and signature timestamp. A null from GetTimeStamps stands for having no refs-only
 * timestamps.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class RefsOnlyTimestampValidator : BaseTimeStampValidator
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string validatorName = "";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RefsOnlyTimestampValidator()
		{
		}

		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/XMLSignature;)Ljava/util/Li" +
		          "st<+Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/XAdESTime" +
		          "Stamp;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override List GetTimeStamps(XMLSignature signature)
		{
			// Returns null when the qualifying properties or the unsigned signature properties are
			// missing, or when they hold no refs-only timestamps; a list is built only for a
			// positive count.
			QualifyingProperties qualifyingProperties = signature.getQualifyingProperties();
			if (qualifyingProperties != null)
			{
				UnsignedSignatureProperties unsignedSignatureProperties = qualifyingProperties.getUnsignedSignatureProperties();
				if (unsignedSignatureProperties != null)
				{
					if (unsignedSignatureProperties.getRefsOnlyTimeStampCount() > 0)
					{
						ArrayList arrayList = new ArrayList(unsignedSignatureProperties.getRefsOnlyTimeStampCount());
						// The count is read again on every pass, and entries keep their index
						// order, so with a count of 2 the list is refs-only timestamp 0 followed
						// by refs-only timestamp 1.
						for (int index = 0; index < unsignedSignatureProperties.getRefsOnlyTimeStampCount(); index++)
						{
							((List)arrayList).add(unsignedSignatureProperties.getRefsOnlyTimeStamp(index));
						}
						return arrayList;
					}
				}
			}
			return null;
		}

		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override XAdESTimeStamp GetNextTimeStamp(XAdESTimeStamp timeStamp, XMLSignature signature)
		{
			// Unlike GetTimeStamps, this expects the qualifying properties to exist; the given
			// timeStamp is ignored, and archive timestamp 0 is returned, or null when there is
			// none.
			UnsignedSignatureProperties unsignedSignatureProperties = signature.getQualifyingProperties().getUnsignedSignatureProperties();
			if (unsignedSignatureProperties != null)
			{
				if (unsignedSignatureProperties.getArchiveTimeStampCount() > 0)
				{
					return unsignedSignatureProperties.getArchiveTimeStamp(0);
				}
			}
			return null;
		}

		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override bool CheckTimestampValidity(ValidationResult result, Calendar time, EncapsulatedTimeStamp encapsulatedTimeStamp, int index, XAdESTimeStamp timeStamp, XMLSignature signature, ECertificate certificate)
		{
			// Using & instead of && evaluates all four checks, so each one writes its result even
			// after an earlier failure; the method returns true only when all four pass.
			return checkTimestampVsSigningCertificate(time, index, certificate, result)
				& checkTimestampVsSigningTime(time, index, signature, result)
				& checkTimestampVsDataObjectTimestamps(time, index, signature, result)
				& checkTimestampVsSignatureTimestamp(time, index, signature, result);
		}

		internal override string GetValidatorName()
		{
			return validatorName;
		}
	}
}
