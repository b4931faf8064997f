/*
 * Checks the certificate that signed a time-stamp token, at a point in time chosen from the
 * signer's other time-stamps. The constructor stores the token's signed data, and _check reads the
 * token's time from its encapsulated content. _check then gathers and sorts the times of all
 * time-stamp attributes on the signer, and takes the next later one as the check time. It locates
 * the token's signing certificate, first in the token's own certificate set and then through
 * findCertificate. The certificate is then validated by a CertificateChecker that shares this
 * checker's parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IKVM.Attributes;
using IKVM.Runtime;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	/// <summary>
	/// Validates one time-stamp token; the signed data passed to the constructor must hold a
	/// TSTInfo as its encapsulated content, or _check reports a failure.
	/// </summary>
	public class TimeStampCertificateChecker : BaseChecker
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TimeStampCertificateChecker(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData aSignedData) : base()
		{
			// Kept for _check, which reads the token time, the first signer identifier and the
			// embedded certificates from it.
			this.signedData = aSignedData;
		}

		/// <summary>
		/// Collects the times of seven unsigned attribute types into one list and sorts it
		/// ascending, so that _check can find the token's own time and step to the next later one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/ESignerInfo;)Ljava/util/List<Ljava/util/Calendar;>;")]
		private java.util.List getTimeStampTimes(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSignerInfo)
		{
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.List unsignedAttribute = aSignerInfo.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.ContentTimeStampAttr.nrh);
			this.addTimeStampTimes(unsignedAttribute, arrayList);
			unsignedAttribute = aSignerInfo.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.SignatureTimeStampAttr.TimeStampOid);
			this.addTimeStampTimes(unsignedAttribute, arrayList);
			unsignedAttribute = aSignerInfo.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.CAdES_C_TimeStampAttr.SignatureAttributeOid);
			this.addTimeStampTimes(unsignedAttribute, arrayList);
			unsignedAttribute = aSignerInfo.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.TimeStampedCertsCrlsAttr.TimeStampOid);
			this.addTimeStampTimes(unsignedAttribute, arrayList);
			unsignedAttribute = aSignerInfo.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noz);
			this.addTimeStampTimes(unsignedAttribute, arrayList);
			unsignedAttribute = aSignerInfo.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.noy);
			this.addTimeStampTimes(unsignedAttribute, arrayList);
			unsignedAttribute = aSignerInfo.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.npa);
			this.addTimeStampTimes(unsignedAttribute, arrayList);
			// Calendar is Comparable, so this sorts chronologically; without it, the element after
			// the token time in _check would not be the next later time-stamp.
			java.util.Collections.sort(arrayList);
			return arrayList;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate findCertificate(tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier aSignerIdentifier, CheckerResult aCheckerResult)
		{
			// Stays null when the identifier carries neither form of reference, or when the
			// resolve step throws a ClassCastException.
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate result = null;
			try
			{
				tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria eCertificate = null;
				// Issuer and serial number take precedence; the subject key identifier is used
				// only when that is absent.
				if (aSignerIdentifier.getIssuerAndSerialNumber() != null)
				{
					eCertificate = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria(aSignerIdentifier.getIssuerAndSerialNumber().getIssuer().stringValue(), aSignerIdentifier.getIssuerAndSerialNumber().getSerialNumber());
				}
				else
				{
					if (aSignerIdentifier.getSubjectKeyIdentifier() != null)
					{
						eCertificate = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.CertificateSearchCriteria(aSignerIdentifier.getSubjectKeyIdentifier());
					}
				}
				if (eCertificate == null)
				{
					result = null;
				}
				else
				{
					tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver validationInfoResolver = new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver();
					// The candidate certificates come from the checker parameters under the key
					// strings[2]; the cast assumes that value is a list.
					java.util.List list = (java.util.List)this.getParameters().get(TimeStampCertificateChecker.strings[2]);
					validationInfoResolver.addCertificates(list);
					// Only the first certificate the resolver returns is used.
					result = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)validationInfoResolver.resolve(eCertificate).get(0);
				}
			}
			catch (System.Exception ex)
			{
				// Only a ClassCastException is absorbed here, adding a message and letting null be
				// returned; any other exception propagates to the caller.
				if (ByteCodeHelper.MapException<java.lang.ClassCastException>(ex, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
				aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.ntt, new string[]
				{
					TimeStampCertificateChecker.strings[0],
					TimeStampCertificateChecker.strings[1]
				})));
			}
			return result;
		}

		/// <summary>
		/// Appends the time of each attribute in aList to aList2, in iteration order; an empty
		/// aList adds nothing. Every attribute is converted with SignatureTimeStampAttr.toTime,
		/// whatever attribute type it came from.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/cms/EAttribute;>;Ljava/util/List<Ljava/util/Calendar;>;)V")]
		private void addTimeStampTimes(java.util.List aList, java.util.List aList2)
		{
			java.util.Iterator enumerator = aList.iterator();
			while (true)
			{
				if (!enumerator.hasNext())
				{
					break;
				}
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute aAttribute = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)enumerator.next();
				aList2.add(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.SignatureTimeStampAttr.toTime(aAttribute));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			// Names this result before any check runs, so each message added below is attributed
			// to this checker.
			aCheckerResult.setCheckerName(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nzc, new string[0]), ikvm.@internal.ClassLiteral<TimeStampCertificateChecker>.Value);
			java.util.Calendar calendar = null;
			int introducedAfterBefore = 0;
			java.util.Calendar time;
			java.util.List list;
			int num;
			try
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo.InitializeStatics();
				var obj = new tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo(this.signedData.getEncapsulatedContentInfo().getContent());
				time = obj.getTime();
				list = this.getTimeStampTimes(aSigner.getSignerInfo());
				// Example: sorted times [t1, t2, t3] with time equal to t2 gives num 1, and 3 > 2
				// selects t3. If time is absent, num is -1 and any non-empty list selects t1, the
				// earliest.
				num = list.indexOf(time);
				if (list.size() > num + 1)
				{
					calendar = (java.util.Calendar)list.get(num + 1);
					// The after/before flag passed to the certificate check is set when either the
					// parameter strings[3] or strings[4] is Boolean TRUE.
					if (java.lang.Boolean.TRUE.equals(this.getParameters().get(TimeStampCertificateChecker.strings[3])) || java.lang.Boolean.TRUE.equals(this.getParameters().get(TimeStampCertificateChecker.strings[4])))
					{
						introducedAfterBefore = 1;
					}
					else
					{
						introducedAfterBefore = 0;
					}
				}
				else if (this.getParameters().containsKey(TimeStampCertificateChecker.strings[6]))
				{
					java.util.Calendar calendar2 = (java.util.Calendar)this.getParameters().get(TimeStampCertificateChecker.strings[6]);
					if (calendar2 != null && calendar2.after(time))
					{
						calendar = calendar2;
					}
				}
				else
				{
					// Reached only when there is no later time-stamp and no strings[6] key; the
					// current time is used.
					calendar = java.util.Calendar.getInstance();
				}
			}
			catch (System.Exception ex)
			{
				// Any Java exception while parsing the token or reading times ends the check with
				// a single message and a false result.
				if (ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
				aCheckerResult.addMessage(new ValidationMessage(TimeStampCertificateChecker.strings[5]));
				return false;
			}
			// This can only raise the flag, never clear it: it is set when both strings[7] and
			// strings[4] are TRUE.
			if (java.lang.Boolean.TRUE.equals(this.getParameters().get(TimeStampCertificateChecker.strings[7])) && java.lang.Boolean.TRUE.equals(this.getParameters().get(TimeStampCertificateChecker.strings[4])))
			{
				introducedAfterBefore = 1;
			}
			// Only the first signer info of the token identifies its signing certificate.
			tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier signerIdentifier = this.signedData.getSignerInfo(0).getSignerIdentifier();
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate eCertificate = null;
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate[] certificates = this.signedData.getCertificateSet().getCertificates();
			// The loop does not stop at a match, so if several certificates match, the last one is
			// kept.
			for (int i = 0; i < certificates.Length; i++)
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate eCertificate2 = certificates[i];
				if (signerIdentifier.isEqual(eCertificate2))
				{
					eCertificate = eCertificate2;
				}
			}
			if (eCertificate == null)
			{
				eCertificate = this.findCertificate(signerIdentifier, aCheckerResult);
			}
			if (eCertificate == null)
			{
				aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwu, new string[0])));
				bool result = false;
				return result;
			}
			// A found certificate that is not a time-stamping certificate fails at once, before
			// any time-based validation.
			if (!eCertificate.isTimeStampingCertificate())
			{
				aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nwv, new string[0])));
				bool result2 = false;
				return result2;
			}
			tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CertificateChecker certificateChecker = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CertificateChecker();
			certificateChecker.setParameters(this.getParameters());
			// The certificate is first validated at the later time chosen above, with calendar
			// possibly null.
			bool flag = certificateChecker.checkCertificateAtTime(eCertificate, aCheckerResult, calendar, true, introducedAfterBefore != 0);
			if (!flag)
			{
				// On failure, the messages from the first attempt are cleared. The check is then
				// repeated at the token's own time, and only the second outcome is returned.
				aCheckerResult.removeMessages();
				flag = certificateChecker.checkCertificateAtTime(eCertificate, aCheckerResult, time, true, introducedAfterBefore != 0);
			}
			return flag;
		}

		/// <summary>
		/// Each character is XORed with one of five keys, chosen by its position modulo 5, and the
		/// result is interned.
		/// </summary>
		private static string decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 107;
					break;
				case 1:
					key = 120;
					break;
				case 2:
					key = 14;
					break;
				case 3:
					key = 27;
					break;
				default:
					key = 102;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// BaseChecker statics are initialized before the string table is filled.
		/// </summary>
		static TimeStampCertificateChecker()
		{
			BaseChecker.InitializeStatics();
			TimeStampCertificateChecker.strings = new string[]
			{
				decode(";'^T*\";WD \"4K"),
				decode(""),
				decode(";'OW*4;KI2\">GX'?=]"),
				decode(";'HT4(=QH291MO99=H^4.6M^9>+K"),
				decode(";'XZ*\"<OO/$6QL/?0AN24>GU\".*]"),
				decode(""),
				decode(";'^Z4.6ZD#89QO/&="),
				decode(";'^Z\".+QH/,6OO39=")
			};
		}

		private tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData signedData;

		/// <summary>
		/// Parameter keys and message arguments used by findCertificate and _check, filled once by
		/// the static constructor.
		/// </summary>
		private static string[] strings;
	}
}
