/*
 * Checks whether a CRL's dates fit the validation times held by the parent validation system, as
 * one self-check run on a CRL. _check reads thisUpdate and nextUpdate from the CRL and the base
 * validation time and last revocation time from mParentSystem. It then records a pass or fail
 * detail on the CRLStatusInfo and returns a result code. The static constructor fills the messages
 * array and the logger that _check uses for its debug and error lines.
 */
using System;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert;
using org.slf4j;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.self
{
	[Serializable]
	public class CRLDateChecker : CRLSelfChecker
	{
		private static Logger logger;

		private static string[] messages;

		public static void InitializeStatics()
		{
		}

		public CRLDateChecker()
		{
		}

		protected CRLDateChecker(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Both modes require thisUpdate to be no later than the last revocation time, and they
		/// differ only in what the base validation time is compared with. Returns mzr only when the
		/// dates pass; a date failure and a mapped exception both record a false detail and fall
		/// through to nai.
		/// </summary>
		protected internal override PathValidationResult _check(ECRL aCRL, CRLStatusInfo aCRLStatusInfo)
		{
			try
			{
				java.util.Calendar thisUpdate = aCRL.getThisUpdate();
				java.util.Calendar nextUpdate = aCRL.getNextUpdate();
				bool doNotUsePastRevocationInfo = this.mParentSystem.isDoNotUsePastRevocationInfo();
				CRLDateChecker.logger.debug(CRLDateChecker.messages[2] + java.lang.Boolean.valueOf(doNotUsePastRevocationInfo));
				java.util.Calendar baseValidationTime = this.mParentSystem.getBaseValidationTime();
				java.util.Calendar lastRevocationTime = this.mParentSystem.getLastRevocationTime();
				bool datesValid;
				// When past revocation info must not be used, the CRL must have been issued at or
				// after the base validation time; otherwise its nextUpdate only needs to be at or
				// after that time. Example: base time 10:00, thisUpdate 09:00 and nextUpdate 12:00
				// fail this branch but pass the other, given a last revocation time at or after
				// 09:00.
				if (this.mParentSystem.isDoNotUsePastRevocationInfo())
				{
					datesValid = baseValidationTime.compareTo(thisUpdate) <= 0 && thisUpdate.compareTo(lastRevocationTime) <= 0;
				}
				else
				{
					datesValid = baseValidationTime.compareTo(nextUpdate) <= 0 && thisUpdate.compareTo(lastRevocationTime) <= 0;
				}
				if (datesValid)
				{
					aCRLStatusInfo.addDetail(this, DateCheckStatus.myz, true);
					return PathValidationResult.mzr;
				}
				CRLDateChecker.logger.error(CRLDateChecker.messages[0] + baseValidationTime.getTime() + CRLDateChecker.messages[3] + thisUpdate.getTime() + CRLDateChecker.messages[4] + nextUpdate.getTime() + CRLDateChecker.messages[1]);
				aCRLStatusInfo.addDetail(this, DateCheckStatus.mza, false);
			}
			catch (global::System.Exception exception)
			{
				// Exceptions with no Java mapping are rethrown unchanged, while mapped ones are
				// logged and recorded as the mzb detail instead of propagating.
				java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(exception, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				CRLDateChecker.logger.error(java.lang.Throwable.instancehelper_getMessage(mapped));
				aCRLStatusInfo.addDetail(this, DateCheckStatus.mzb, false);
			}
			return PathValidationResult.nai;
		}

		public override string getCheckText()
		{
			return CertI18n.message(CertI18n.pam);
		}

		/// <summary>
		/// Each char is XORed with a key chosen by its index modulo 5, cycling through five fixed
		/// values, and the result is interned.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 124;
						break;
					case 1:
						key = 43;
						break;
					case 2:
						key = 83;
						break;
					case 3:
						key = 2;
						break;
					default:
						key = 37;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static CRLDateChecker()
		{
			// Runs the base class setup before this class fills its own statics.
			CRLSelfChecker.EnsureSelfCheckerInitialized();
			string[] values = new string[5];
			values[0] = Decode("/B?\"Q\u001DY:jL\\L6å@\u000EG:\"A\u0019Ĵ:n\u0005");
			values[1] = Decode("\\v");
			values[2] = "EFEKTIF KONTROL: ";
			values[3] = Decode("\\\u0006sY\u0005");
			values[4] = Decode("\\\u0006s");
			CRLDateChecker.messages = values;
			CRLDateChecker.logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<CRLDateChecker>.Value);
		}
	}
}
