/*
 * Validates each time-stamp found under AttributeOIDs.npa in a signer's unsigned attributes. Every
 * attribute value is decoded to ESignedData and checked by five sub-checkers: signature, time and
 * message digest built with TS_Type.odr, certificate, and an ATSHashIndexAttrChecker for the same
 * content. Each sub-result is nested into the caller's CheckerResult. The method returns true only
 * when every sub-checker of every attribute passes. A missing attribute, a lookup error or a
 * decoding error ends the check at once with a message and false.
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
	public class ArchiveTimeStampV3AttrChecker : BaseChecker
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer signer, CheckerResult result)
		{
			// Both loops continue only while guard is zero, and each breaks when its iterator is
			// exhausted.
			int guard = CheckerResult.h;
			result.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nyl, new string[0]), ikvm.@internal.ClassLiteral<ArchiveTimeStampV3AttrChecker>.Value);
			java.util.List list;
			try
			{
				// With no such attribute the result gets status ocr and false, and nothing is
				// decoded.
				list = signer.getUnsignedAttribute(AttributeOIDs.npa);
				if (list.isEmpty())
				{
					result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nue, new string[0])));
					result.setResultStatus(CheckerResult_Status.ocr);
					return false;
				}
			}
			catch (Exception ex)
			{
				// Exceptions that cannot be mapped to java.lang.Exception are rethrown; mapped
				// ones are kept in the message, and no status is set.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nuf, new string[0]), mapped));
				return false;
			}
			// Shared across all attributes and all five sub-checkers, so any one failure makes the
			// whole result false.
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
					// Only the first value of the attribute is parsed; the ESignedData built from
					// it is handed to every sub-checker below.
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
					// Returning inside the loop leaves later attributes unchecked, but results
					// nested for earlier attributes remain.
					result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nug, new string[0]), mapped));
					return false;
				}
				TimeStampSignatureChecker signatureChecker = new TimeStampSignatureChecker(content);
				TimeStampTimeChecker.DoNothing();
				TimeStampTimeChecker timeChecker = new TimeStampTimeChecker(TS_Type.odr, content);
				TimeStampMessageDigestChecker.ReservedStaticHook();
				TimeStampMessageDigestChecker timeStampMessageDigestChecker = new TimeStampMessageDigestChecker(TS_Type.odr, content);
				TimeStampCertificateChecker timeStampCertificateChecker = new TimeStampCertificateChecker(content);
				// Only this variant adds the hash-index check, so each attribute yields five child
				// results instead of four.
				ATSHashIndexAttrChecker hashIndexChecker = new ATSHashIndexAttrChecker(content);
				arrayList.add(signatureChecker);
				arrayList.add(timeChecker);
				arrayList.add(timeStampMessageDigestChecker);
				arrayList.add(timeStampCertificateChecker);
				arrayList.add(hashIndexChecker);
				java.util.Iterator iterator2 = arrayList.iterator();
				do
				{
					if (!iterator2.hasNext())
					{
						break;
					}
					Checker checker = (Checker)iterator2.next();
					// A new CheckerResult per sub-checker keeps their messages apart. Parameters
					// are copied in before check runs.
					CheckerResult checkerResult = new CheckerResult();
					checker.setParameters(getParameters());
					int passed = (checker.check(signer, checkerResult) ? 1 : 0);
					// Every sub-checker runs even after a failure. With three attributes and one
					// failing hash-index check, fifteen results are nested and valid is 0.
					valid = ((valid != 0 && passed != 0) ? 1 : 0);
					result.addCheckerResult(checkerResult);
				}
				while (guard == 0);
			}
			while (guard == 0);
			if (valid == 0)
			{
				// The failure message reuses key nug from the decoding error path, and no status
				// is set.
				result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nug, new string[0])));
				if (guard == 0)
				{
					return false;
				}
			}
			// Also reached with valid at 0 when guard is nonzero; the return value then still
			// reports failure.
			result.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nuh, new string[0])));
			result.setResultStatus(CheckerResult_Status.ocp);
			return valid != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArchiveTimeStampV3AttrChecker()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TriggerStaticInit()
		{
		}

		/// <summary>
		/// Triggers BaseChecker's static initialization before this checker is first used.
		/// </summary>
		[HideFromJava]
		static ArchiveTimeStampV3AttrChecker()
		{
			BaseChecker.InitializeStatics();
		}
	}
}
