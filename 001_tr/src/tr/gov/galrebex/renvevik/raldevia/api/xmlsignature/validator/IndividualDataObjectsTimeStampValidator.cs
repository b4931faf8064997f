/*
 * Hands the timestamp validation base the individual data-object timestamps from a signature's
 * signed data-object properties. It also supplies the first signature timestamp from the unsigned
 * signature properties as the one to compare against next, and a validity check that joins
 * signing-certificate and signing-time tests. A null from GetTimeStamps marks that there is
 * nothing to validate.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.timestamp;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class IndividualDataObjectsTimeStampValidator : BaseTimeStampValidator
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string validatorName = "";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IndividualDataObjectsTimeStampValidator()
		{
		}

		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/XMLSignature;)Ljava/util/Li" +
		          "st<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/timestamp/XAdESTimeS" +
		          "tamp;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override List GetTimeStamps(XMLSignature signature)
		{
			// Each missing level of the property tree ends the search with null, and a present
			// block holding zero timestamps also yields null rather than an empty list.
			QualifyingProperties qualifyingProperties = signature.getQualifyingProperties();
			if (qualifyingProperties == null)
			{
				return null;
			}
			SignedDataObjectProperties signedDataObjectProperties = qualifyingProperties.getSignedDataObjectProperties();
			if (signedDataObjectProperties == null)
			{
				return null;
			}
			int individualDataObjectsTimeStampCount = signedDataObjectProperties.getIndividualDataObjectsTimeStampCount();
			if (individualDataObjectsTimeStampCount > 0)
			{
				// The list is presized to the count and filled in index order, so position i in
				// the result matches index i of the signed data-object properties; a count of 3
				// gives entries 0, 1 and 2.
				ArrayList arrayList = new ArrayList(individualDataObjectsTimeStampCount);
				for (int index = 0; index < individualDataObjectsTimeStampCount; index++)
				{
					((List)arrayList).add(signedDataObjectProperties.getIndividualDataObjectsTimeStamp(index));
				}
				return arrayList;
			}
			return null;
		}

		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override XAdESTimeStamp GetNextTimeStamp(XAdESTimeStamp timeStamp, XMLSignature signature)
		{
			// The passed timeStamp is not consulted: whichever individual timestamp is given, the
			// result is signature timestamp 0, or null when the unsigned properties are absent or
			// hold none.
			UnsignedSignatureProperties unsignedSignatureProperties = signature.getQualifyingProperties().getUnsignedSignatureProperties();
			if (unsignedSignatureProperties != null && unsignedSignatureProperties.getSignatureTimeStampCount() > 0)
			{
				return unsignedSignatureProperties.getSignatureTimeStamp(0);
			}
			return null;
		}

		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override bool CheckTimestampValidity(ValidationResult result, Calendar time, EncapsulatedTimeStamp encapsulatedTimeStamp, int index, XAdESTimeStamp timeStamp, XMLSignature signature, ECertificate certificate)
		{
			// The non-short-circuit & runs both checks even after the first fails, so each can
			// record its own outcome in result; the method returns true only if both pass.
			return checkTimestampVsSigningCertificate(time, index, certificate, result) & checkTimestampVsSigningTime(time, index, signature, result);
		}

		internal override string GetValidatorName()
		{
			return validatorName;
		}
	}
}
