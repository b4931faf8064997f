/*
 * Adds a signature timestamp as an unsigned attribute to the signer and may then check that
 * timestamp and validate the signer certificate, as flags in the parameter map direct. Both
 * _convert and _addUnsignedAttributes lead to the same private routine, and _convert first checks
 * that the requested type is one of three accepted values. The parameter map carries the inputs
 * and is also written to, so the attribute builder can reach the signer info. The keys into that
 * map come from a static table built once, when the class is first used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	public class SignatureWithTimestamp : tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.BaseSignature2
	{
		internal static string[] Texts;

		public static void EmptyHook()
		{
		}

		protected internal override void _convert(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType aType
			, global::java.util.Map aParameters)
		{
			// Any type other than obd, obe or obf is rejected here, before the map is read or
			// written, so the signer is left unchanged.
			if (!aType.equals(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obd) && (!aType.equals
				(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obe) && (!aType.equals(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType.obf))))
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException(new global::java.lang.StringBuilder
					().append(Texts[1]).append(aType.name()).append(Texts[0]).toString());
			}
			this.AddSignatureTimeStamp(aParameters);
		}

		private void AddSignatureTimeStamp(global::java.util.Map aParameters)
		{
			tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate signerCertificate = (tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate
				)aParameters.get(Texts[2]);
			// Puts the signer info into the caller's map, where it stays after the call; the
			// attribute reads its inputs from this same map through setParameters.
			aParameters.put(Texts[6], this.mSignerInfo);
			tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.SignatureTimeStampAttr timeStampAttr = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.SignatureTimeStampAttr
				();
			timeStampAttr.setParameters(aParameters);
			timeStampAttr.setValue();
			// The attribute is added before any check runs, so an exception thrown below comes
			// after the signer has already gained the timestamp.
			this.mSignerInfo.addUnsignedAttribute(timeStampAttr.getAttribute());
			global::java.lang.Boolean validateTimeStamp = (global::java.lang.Boolean)aParameters.get(Texts[4]);
			if (validateTimeStamp.booleanValue())
			{
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.SignatureTimeStampAttrChecker
					 checker = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.SignatureTimeStampAttrChecker
					();
				// The checker gets a copy without the certificate entry, so the removal leaves
				// aParameters and the later certificate validation untouched.
				global::java.util.HashMap checkerParameters = new global::java.util.HashMap(aParameters);
				((global::java.util.Map)checkerParameters).remove(Texts[2]);
				checker.setParameters(checkerParameters);
				tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult checkerResult = new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult
					();
				// When the check fails, the checker's details go to the log and the exception
				// carries only a localized message.
				if (!checker.check(this, checkerResult))
				{
					msLogger.error(checkerResult.toString());
					throw new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n
						.getMsg(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS.nzs, new string[0]));
				}
			}
			global::java.util.Calendar signingTime;
			try
			{
				// The time is read after the timestamp attribute has been added and is the time
				// passed to the certificate validation below; library errors are wrapped in
				// CMSSignatureException.
				signingTime = this.getTime();
			}
			catch (global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException(ex);
			}
			global::java.lang.Boolean validateCertificate = (global::java.lang.Boolean)aParameters.get(Texts[3]);
			// This tests the stored signature type, not aType: only for obf with the certificate
			// flag false is validation skipped, and every other case validates.
			if (this.mSignatureType == tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType
				.obf && !validateCertificate.booleanValue())
			{
				return;
			}
			if (msLogger.isDebugEnabled())
			{
				msLogger.debug(signerCertificate.toString());
				msLogger.debug(new global::java.lang.StringBuilder().append(Texts[5]).append(signingTime.getTime()).toString());
			}
			this._validateCertificate(signerCertificate, aParameters, signingTime, true);
		}

		internal SignatureWithTimestamp(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.BaseSignedData
			 aSignedData)
			: base(aSignedData)
		{
			this.mSignatureType = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType
				.obf;
		}

		internal SignatureWithTimestamp(tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.BaseSignedData
			 aSignedData, tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo aSignerInfo)
			: base(aSignedData, aSignerInfo)
		{
			this.mSignatureType = tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.ESignatureType
				.obf;
		}

		protected internal override void _addUnsignedAttributes(global::java.util.Map
			 aParameters)
		{
			this.AddSignatureTimeStamp(aParameters);
		}

		static SignatureWithTimestamp()
		{
			// Base statics are initialized before the table is built.
			BaseSignature2.InitializeStatics();
			Texts = new string[]
			{
				Decode(""),
				Decode(""),
				Decode("9.Xo}'8Eae*4Yrs/8Hgn,"),
				Decode("9.]gv 5Jr\u007f62Ntn 7Be{=4Td\u007f/>Yce:8Lhs'6"),
				Decode("9.]gv 5Jr\u007f6%Bk\u007f:%Jkj6&Cov,.Xo}'8Ea"),
				Decode(""),
				Decode("9.Xo}'4Yys'7D")
			};
		}

		private static string Decode(string aText)
		{
			// Each character is XORed with one of five keys chosen by its position modulo 5, so
			// index 7 uses key 11; the result is interned.
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
					{
						key = 105;
						break;
					}

					case 1:
					{
						key = 113;
						break;
					}

					case 2:
					{
						key = 11;
						break;
					}

					case 3:
					{
						key = 38;
						break;
					}

					default:
					{
						key = 58;
						break;
					}
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
