/*
 * Checks every archive time-stamp attribute stored under AttributeOIDs.noy in a signer's unsigned
 * attributes. Each attribute value is decoded to ESignedData and run through four time-stamp
 * checkers: signature, time, message digest and certificate. Their results are nested in the
 * caller's CheckerResult, and true comes back only when all of them pass. A missing attribute, a
 * read error or a decoding error ends the check early with a message and false.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;
using Types;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class ArchiveTimeStampAttrChecker : BaseChecker
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer signer, CheckerResult result)
		{
			// The two loops below repeat only while guard is zero; each one also stops when its
			// iterator runs out.
			int guard = CheckerResult.h;
			result.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nyj, new string[0]), ikvm.@internal.ClassLiteral<ArchiveTimeStampAttrChecker>.Value);
			java.util.List list;
			try
			{
				// An empty list is reported with status ocr and false, before any decoding is
				// tried.
				list = signer.getUnsignedAttribute(AttributeOIDs.noy);
				if (list.isEmpty())
				{
					result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.ntu, new string[0])));
					result.setResultStatus(CheckerResult_Status.ocr);
					return false;
				}
			}
			catch (Exception ex)
			{
				// Exceptions that map to java.lang.Exception become a validation message; any
				// other is rethrown. This path sets no result status.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.ntv, new string[0]), mapped));
				return false;
			}
			// valid starts as true and is ANDed with every sub-checker of every attribute, so one
			// failure anywhere fails the whole check.
			int valid = 1;
			java.util.Iterator iterator = list.iterator();
			do
			{
				if (!iterator.hasNext())
				{
					break;
				}
				EAttribute attribute = (EAttribute)iterator.next();
				java.util.ArrayList arrayList = new java.util.ArrayList();
				ESignedData content;
				try
				{
					EContentInfo.InitializeStatics();
					// Only the first value of each attribute is read, as an EContentInfo whose
					// content is parsed as ESignedData.
					EContentInfo eContentInfo = new EContentInfo(attribute.getValue(0));
					ESignedData.InitializeStatics();
					content = new ESignedData(eContentInfo.getContent());
				}
				catch (Exception ex)
				{
					java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (mapped == null)
					{
						throw;
					}
					// Returning here skips later attributes, but child results already added for
					// earlier ones stay in result.
					result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.ntw, new string[0]), mapped));
					return false;
				}
				TimeStampSignatureChecker signatureChecker = new TimeStampSignatureChecker(content);
				TimeStampTimeChecker.DoNothing();
				TimeStampTimeChecker timeChecker = new TimeStampTimeChecker(TS_Type.odq, content);
				TimeStampMessageDigestChecker.ReservedStaticHook();
				TimeStampMessageDigestChecker digestChecker = new TimeStampMessageDigestChecker(TS_Type.odq, content);
				TimeStampCertificateChecker certificateChecker = new TimeStampCertificateChecker(content);
				arrayList.add(signatureChecker);
				arrayList.add(timeChecker);
				arrayList.add(digestChecker);
				arrayList.add(certificateChecker);
				java.util.Iterator iterator2 = arrayList.iterator();
				do
				{
					if (!iterator2.hasNext())
					{
						break;
					}
					Checker checker = (Checker)iterator2.next();
					CheckerResult checkerResult = new CheckerResult();
					checker.setParameters(getParameters());
					int passed = (checker.check(signer, checkerResult) ? 1 : 0);
					// There is no early exit. With two attributes where the first fails its time
					// check, all eight sub-checkers still run and valid ends at 0.
					valid = ((valid != 0 && passed != 0) ? 1 : 0);
					result.addCheckerResult(checkerResult);
				}
				while (guard == 0);
			}
			while (guard == 0);
			if (valid == 0)
			{
				result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.ntw, new string[0])));
				if (guard == 0)
				{
					return false;
				}
			}
			// Also reached with valid at 0 when guard is nonzero; the return value is then still
			// false. Status ocp is set only on this path.
			result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.ntx, new string[0])));
			result.setResultStatus(CheckerResult_Status.ocp);
			return valid != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArchiveTimeStampAttrChecker()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TriggerStaticInit()
		{
		}

		/// <summary>
		/// Runs BaseChecker's static setup before this type is first used.
		/// </summary>
		[HideFromJava]
		static ArchiveTimeStampAttrChecker()
		{
			BaseChecker.InitializeStatics();
		}
	}
}
