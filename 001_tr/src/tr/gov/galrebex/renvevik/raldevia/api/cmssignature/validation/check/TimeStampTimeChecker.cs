/*
 * Checks the order of time-stamp times for one signer. It reads the time from the TSTInfo inside
 * the stored signed data. Then, depending on the time-stamp type, it parses time-stamp tokens from
 * some of the signer's unsigned attributes and requires that none of their times is later than
 * that time. Each failure adds a localized message to the CheckerResult and returns false. Only a
 * full pass adds a success message, sets the status and returns true.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	
	public class TimeStampTimeChecker : BaseChecker
	{
		
		/// <summary>
		/// Selects which unsigned attribute groups _check compares; values other than the four
		/// handled ones go straight to the success path.
		/// </summary>
		private Types.TS_Type tsType;
		
		/// <summary>
		/// Its encapsulated content is parsed as a TSTInfo to get the reference time that every
		/// other time is compared against.
		/// </summary>
		private tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData signedData;
		
		/// <summary>
		/// Two decoded fragments placed before and after the attribute OID in the exception message
		/// raised when a mandatory attribute is absent.
		/// </summary>
		private static readonly string[] messageParts = new string[]
		{
			Decode(""),
			Decode("G\tHK\u0005\u000B\u000F\u0001UD\n\u0007O\u000FA\u0006\u000BFNV\u000EFNU@\u000B\nHHLG\u0004TCP\t\u0007LNA\u000E")
		};
		
		public static void DoNothing()
		{
		}
		
		public TimeStampTimeChecker(Types.TS_Type aTSType, tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData aSignedData)
			: base()
		{
			this.tsType = aTSType;
			this.signedData = aSignedData;
		}
		
		/// <summary>
		/// XORs each char with 103, 102, 33, 47 or 37, chosen by index modulo 5, so indexes 0 and 5
		/// both use 103 and index 7 uses 33; the result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 103;
					break;
				case 1:
					mask = 102;
					break;
				case 2:
					mask = 33;
					break;
				case 3:
					mask = 47;
					break;
				default:
					mask = 37;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return java.lang.String.instancehelper_intern(java.lang.String.newhelper(chars));
		}
		
		/// <summary>
		/// Returns false if any attribute's time is after the reference time; an empty list returns
		/// true. Each attribute's first value is parsed in turn as ContentInfo, SignedData and
		/// TSTInfo, and parse errors propagate to the caller's catch.
		/// </summary>
		private bool checkTimes(java.util.Calendar time, java.util.List attributes)
		{
			// All times are collected before any comparison, so a malformed later attribute throws
			// even when an earlier one would already have failed the ordering test.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.Iterator iterator = attributes.iterator();
			while (iterator.hasNext())
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute eAttribute = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)iterator.next();
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo eContentInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo(eAttribute.getValue(0));
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData eSignedData = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData(eContentInfo.getContent());
				tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo eTSTInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo(eSignedData.getEncapsulatedContentInfo().getContent());
				arrayList.add(eTSTInfo.getTime());
			}
			iterator = arrayList.iterator();
			while (iterator.hasNext())
			{
				java.util.Calendar value = (java.util.Calendar)iterator.next();
				// The comparison is strict: a token at exactly the same instant passes.
				if (value.after(time))
				{
					return false;
				}
			}
			return true;
		}
		
		protected internal override bool _check(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer aSigner, CheckerResult aCheckerResult)
		{
			// The name is set before any early return, so failed results carry it too.
			aCheckerResult.setCheckerName(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nzg, new string[0]), ikvm.@internal.ClassLiteral<TimeStampTimeChecker>.Value);
			java.util.Calendar time;
			// Without this time no comparison is possible, so a missing or malformed TSTInfo ends
			// the check with message nxh.
			try
			{
				tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo eTSTInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo(this.signedData.getEncapsulatedContentInfo().getContent());
				time = eTSTInfo.getTime();
			}
			catch (System.Exception ex)
			{
				aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxh, new string[0]), ex));
				return false;
			}
			
			// For odp and ods the nov attribute is mandatory. An empty list is turned into an
			// exception so that it is reported through the same nxi message as a parse error.
			if (this.tsType == Types.TS_Type.odp || this.tsType == Types.TS_Type.ods)
			{
				bool timesValid;
				try
				{
					java.util.List unsignedAttribute = aSigner.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov);
					if (unsignedAttribute.isEmpty())
					{
						throw new java.lang.Exception(new java.lang.StringBuilder().append(TimeStampTimeChecker.messageParts[0]).append(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov).append(TimeStampTimeChecker.messageParts[1]).toString());
					}
					timesValid = this.checkTimes(time, unsignedAttribute);
				}
				catch (System.Exception ex)
				{
					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxi, new string[0]), ex));
					return false;
				}
				// An ordering failure gets its own message, nxn, distinct from the nxi message
				// used for parse failures.
				if (!timesValid)
				{
					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxn, new string[0])));
					return false;
				}
			}
			
			// For odq and odr three groups are checked in the order nov, now, nox, stopping at the
			// first group that holds a later time. The nov group is mandatory only for odq, while
			// now and nox are checked only when present.
			if (this.tsType == Types.TS_Type.odq || this.tsType == Types.TS_Type.odr)
			{
				try
				{
					java.util.List unsignedAttribute = aSigner.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov);
					if (unsignedAttribute.isEmpty() && this.tsType == Types.TS_Type.odq)
					{
						throw new java.lang.Exception(new java.lang.StringBuilder().append(TimeStampTimeChecker.messageParts[0]).append(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nov).append(TimeStampTimeChecker.messageParts[1]).toString());
					}
					if (!unsignedAttribute.isEmpty())
					{
						if (!this.checkTimes(time, unsignedAttribute))
						{
							aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxj, new string[0])));
							return false;
						}
					}
					unsignedAttribute = aSigner.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.now);
					if (!unsignedAttribute.isEmpty())
					{
						if (!this.checkTimes(time, unsignedAttribute))
						{
							aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxk, new string[0])));
							return false;
						}
					}
					unsignedAttribute = aSigner.getUnsignedAttribute(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.nox);
					if (!unsignedAttribute.isEmpty())
					{
						if (!this.checkTimes(time, unsignedAttribute))
						{
							aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxl, new string[0])));
							return false;
						}
					}
				}
				catch (System.Exception ex)
				{
					// Parse failures in any of the three groups share message nxi, unlike the
					// per-group messages nxj, nxk and nxl used for ordering failures.
					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxi, new string[0]), ex));
					return false;
				}
			}
			
			// Reached when no branch returned early, including for types outside the four handled
			// ones; only this path sets status ocp.
			aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nxm, new string[0])));
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			return true;
		}
	}
}
