/*
 * Checks each unsigned attribute that the signer holds under AttributeOIDs.now, where each
 * attribute holds a timestamp as CMS signed data. _check fetches the attributes and parses each
 * into an ESignedData. It then runs signature, time, message digest and certificate sub-checkers
 * on each one, using this checker's parameters. If any sub-check fails, the overall result is
 * false, but every sub-checker still runs and its result is attached.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;
using java.lang;
using java.util;
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class CAdES_C_TimeStampAttrChecker : BaseChecker
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CAdES_C_TimeStampAttrChecker()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
		{
			// The checker name is set before any early return, so every outcome carries this
			// checker's identity.
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nym, new string[0]), ikvm.@internal.ClassLiteral<CAdES_C_TimeStampAttrChecker>.Value);
			List attributes;
			try
			{
				attributes = aSigner.getUnsignedAttribute(AttributeOIDs.now);
				if (attributes.isEmpty())
				{
					aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nui, new string[0])));
					// With no matching attribute, the status is ocr and the check fails; a lookup
					// exception instead returns false without setting a status.
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocr);
					return false;
				}
			}
			catch (System.Exception thrown)
			{
				// MapException gives null for exceptions it does not map to java.lang.Exception,
				// and those are rethrown unchanged.
				Exception ex = ByteCodeHelper.MapException<Exception>(thrown, default(ByteCodeHelper.MapFlags));
				if (ex == null)
				{
					throw;
				}
				Exception e = ex;
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nuj, new string[0]), e));
				return false;
			}
			bool allValid = true;
			Iterator iterator = attributes.iterator();
			while (iterator.hasNext())
			{
				EAttribute eAttribute = (EAttribute)iterator.next();
				ArrayList checkers = new ArrayList();
				ESignedData eSignedData;
				try
				{
					// Only value 0 of each attribute is parsed; a parse failure ends the whole
					// check at once, so later attributes are not examined.
					EContentInfo eContentInfo = new EContentInfo(eAttribute.getValue(0));
					eSignedData = new ESignedData(eContentInfo.getContent());
				}
				catch (System.Exception thrown)
				{
					Exception ex2 = ByteCodeHelper.MapException<Exception>(thrown, default(ByteCodeHelper.MapFlags));
					if (ex2 == null)
					{
						throw;
					}
					Exception ex3 = ex2;
					aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nuk, new string[0]), ex3));
					return false;
				}
				TimeStampSignatureChecker signatureChecker = new TimeStampSignatureChecker(eSignedData);
				TimeStampTimeChecker timeChecker = new TimeStampTimeChecker(Types.TS_Type.odp, eSignedData);
				TimeStampMessageDigestChecker messageDigestChecker = new TimeStampMessageDigestChecker(Types.TS_Type.odp, eSignedData);
				TimeStampCertificateChecker certificateChecker = new TimeStampCertificateChecker(eSignedData);
				checkers.add(signatureChecker);
				checkers.add(timeChecker);
				checkers.add(messageDigestChecker);
				checkers.add(certificateChecker);
				Iterator iterator2 = checkers.iterator();
				while (iterator2.hasNext())
				{
					Checker checker = (Checker)iterator2.next();
					CheckerResult checkerResult = new CheckerResult();
					// Each sub-checker gets a fresh CheckerResult, which is then nested into
					// aCheckerResult.
					checker.setParameters(getParameters());
					bool valid = checker.check(aSigner, checkerResult);
					// check is called before the && is applied, so a false from an earlier
					// sub-checker does not skip later ones; results true, false, true, true give
					// false.
					allValid = allValid && valid;
					aCheckerResult.addCheckerResult(checkerResult);
				}
			}
			if (!allValid)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nuk, new string[0])));
				return false;
			}
			aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nul, new string[0])));
			// Status ocp is set only on this path, where every sub-check of every attribute
			// passed.
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			return true;
		}
	}
}
