/*
 * Checks the unsigned attributes that this code looks up under AttributeOIDs.nox. It fetches every
 * such attribute and decodes the first value of each as a CMS ContentInfo that wraps a SignedData.
 * For each attribute it builds four checkers over that SignedData: signature, time, message digest
 * and certificate. Each checker writes into its own CheckerResult, which is nested into the
 * caller's result, and every checker receives this checker's parameters. The method fails early
 * when no attribute is present or decoding throws, and passes only when every sub-checker passes
 * for every attribute.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class TimeStampedCertsCrlsRefsAttrChecker : BaseChecker
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStaticState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeStampedCertsCrlsRefsAttrChecker()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer aSignerInfo, CheckerResult aCheckerResult)
		{
			// The checker name comes from a localized message plus the class literal, so nested
			// results can be told apart.
			aCheckerResult.setCheckerName(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nzd, new string[0]), ikvm.@internal.ClassLiteral<TimeStampedCertsCrlsRefsAttrChecker>.Value);
			java.util.List attributes;

			try
			{
				// A lookup that throws is handled by the catch below rather than by the empty-list
				// branch.
				attributes = aSignerInfo.getUnsignedAttribute(AttributeOIDs.nox);

				// An absent attribute is the only early exit that sets a status (ocr); the
				// exception path below adds a message but leaves the status untouched.
				if (attributes.isEmpty())
				{
					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nww, new string[0])));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocr);
					return false;
				}
			}
			catch (System.Exception ex)
			{
				// MapException turns the .NET exception into its Java counterpart; a null result
				// means it is not a java.lang.Exception, so it is rethrown unchanged.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);

				if ((object)mapped == null)
					throw;

				aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nwx, new string[0]), mapped));
				return false;
			}

			// The flag is shared across all attributes, so one failing sub-check in any attribute
			// fails the whole result.
			bool allValid = true;
			Iterator attributeIterator = attributes.iterator();

			while (attributeIterator.hasNext())
			{
				EAttribute attribute = (EAttribute) attributeIterator.next();
				// A new list is built per attribute, so each attribute's checkers see only its own
				// SignedData.
				ArrayList checkers = new ArrayList();
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData signedData;
				try
				{
					tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo.InitializeStatics();
					// Only value 0 of each attribute is decoded and any further values are
					// ignored. If decoding fails here, the method returns false, but results
					// already nested for earlier attributes stay in aCheckerResult.
					tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo contentInfo = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EContentInfo(attribute.getValue(0));
					tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData.InitializeStatics();
					signedData = new tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData(contentInfo.getContent());
				}
				catch (System.Exception ex)
				{
					java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);

					if ((object)mapped == null)
						throw;

					aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nwx, new string[0]), mapped));
					return false;
				}

				TimeStampSignatureChecker signatureChecker = new TimeStampSignatureChecker(signedData);
				TimeStampTimeChecker.DoNothing();
				TimeStampTimeChecker timeChecker = new TimeStampTimeChecker(Types.TS_Type.ods, signedData);
				TimeStampMessageDigestChecker.ReservedStaticHook();
				TimeStampMessageDigestChecker messageDigestChecker = new TimeStampMessageDigestChecker(Types.TS_Type.ods, signedData);
				TimeStampCertificateChecker certificateChecker = new TimeStampCertificateChecker(signedData);
				// The order of insertion is the order in which the checkers run and in which their
				// results are nested.
				checkers.add(signatureChecker);
				checkers.add(timeChecker);
				checkers.add(messageDigestChecker);
				checkers.add(certificateChecker);
				Iterator checkerIterator = checkers.iterator();

				while (checkerIterator.hasNext())
				{
					Checker checker = (Checker) checkerIterator.next();
					CheckerResult checkerResult = new CheckerResult();
					// Parameters are pushed before check, so every sub-checker runs with the same
					// settings as this one.
					checker.setParameters(getParameters());
					// The sub-checker receives the outer signer; the time-stamp data reaches it
					// only through its constructor.
					bool valid = checker.check(aSignerInfo, checkerResult);

					// valid is computed before the &&, so a failed earlier check never stops later
					// checkers from running and reporting.
					allValid = allValid && valid;
					aCheckerResult.addCheckerResult(checkerResult);
				}
			}

			// This failure adds message nwz but sets no status, unlike the success path below.
			if (!allValid)
			{
				aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nwz, new string[0])));
				return false;
			}

			aCheckerResult.addMessage(new ValidationMessage(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n.getMsg(E_KEYS.nwy, new string[0])));
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);

			return true;
		}

		[IKVM.Attributes.HideFromJavaAttribute]
		static TimeStampedCertsCrlsRefsAttrChecker()
		{
			// Base-class statics are initialized before this class is used.
			BaseChecker.InitializeStatics();
		}
	}
}
