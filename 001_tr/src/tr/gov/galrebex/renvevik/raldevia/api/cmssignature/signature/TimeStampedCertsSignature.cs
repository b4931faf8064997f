/*
 * Upgrades a CMS signer info to the ESX_TYPE_2 form by adding an unsigned attribute that holds
 * certificate and revocation values for the signer's time stamps. _convert and
 * _addUnsignedAttributes both end in _addTSCertRevocationValuesAttribute. That method reads the
 * signer's time stamp attributes, fills and appends the new attribute, and can then run a
 * reference checker. One parameter map flows through every step, keyed by strings from Texts,
 * which the static constructor fills before any instance exists.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature
{
	using CMSSignatureException				= tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException;
	using AttributeOIDs						= tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs;
	using TimeStampedCertsCrlsAttr			= tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.TimeStampedCertsCrlsAttr;
	using CMSSignatureI18n					= tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.CMSSignatureI18n;
	using E_KEYS							= tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle.E_KEYS;
	using CheckerResult						= tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.CheckerResult;
	using TimeStampedCertsCrlsRefsAttrChecker= tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check.TimeStampedCertsCrlsRefsAttrChecker;
	using EAttribute						= tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute;
	using ESignerInfo						= tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo;
	using List								= java.util.List;
	using Map								= java.util.Map;
	using HashMap							= java.util.HashMap;
	using Iterator							= java.util.Iterator;
	
	public class TimeStampedCertsSignature
	:	CompleteReferencesSignature
	{
		/// <summary>
		/// Message pieces and parameter-map keys, indexed by position; entries 2, 3 and 5 are map
		/// keys.
		/// </summary>
		private static readonly string[] Texts;

		internal TimeStampedCertsSignature(BaseSignedData signedData)
			:	base(signedData)
		{
			this.mSignatureType = ESignatureType.ESX_TYPE_2;
		}
		
		internal TimeStampedCertsSignature(BaseSignedData signedData, ESignerInfo signerInfo)
			:	base(signedData, signerInfo)
		{
			this.mSignatureType = ESignatureType.ESX_TYPE_2;
		}

		/// <summary>
		/// Empty on purpose: calling any static member runs the static constructor, so callers can
		/// force Texts to be built early.
		/// </summary>
		public static void RunStaticInit()
		{
		}

		// throws CMSSignatureException
		protected internal override void _convert(ESignatureType aType, Map aParameters)
		{
			// Puts this signer info into the map so that the attribute and the checker built later
			// can read it.
			aParameters.put(Texts[2], this.mSignerInfo);

			// From BES, EPES or T, the base class first adds its own attributes, and the new
			// attribute is added on top of them.
			if (aType.equals(ESignatureType.BES) || aType.equals(ESignatureType.EPES) || aType == ESignatureType.T)
			{
				base._convert(aType, aParameters);
				_addTSCertRevocationValuesAttribute(aParameters);
			}
			else if (aType == ESignatureType.C || aType == ESignatureType.ESX_TYPE_2)
			{
				// C and ESX_TYPE_2 skip the base step and only get the time-stamped values
				// attribute.
				_addTSCertRevocationValuesAttribute(aParameters);
			}
			else
			{
				throw new CMSSignatureException(Texts[1] + aType.name() + Texts[0]);
			}
		}
		
		// throws CMSSignatureException
		protected internal override void _addUnsignedAttributes(Map aParameters)
		{
			base._addUnsignedAttributes(aParameters);
			_addTSCertRevocationValuesAttribute(aParameters);
		}

		// throws CMSSignatureException
		private void _addTSCertRevocationValuesAttribute(Map aParameters)
		{
			TimeStampedCertsCrlsAttr tscert = new TimeStampedCertsCrlsAttr();
			tscert.setParameters(aParameters);

			// Get the time stamp attribute
			List tsAttrs = mSignerInfo.getUnsignedAttribute(AttributeOIDs.ID_TIMESTAMP);
			// At least one time stamp is required, because the new attribute takes its values from
			// the time stamps.
			if (tsAttrs.isEmpty())
			{
				throw new CMSSignatureException(Texts[4]);
			}

			// Get the revocation, TS Certificate and CRL information of the TimeStamp attribute 
			for (Iterator i = tsAttrs.iterator(); i.hasNext(); )
			{
				EAttribute attribute = (EAttribute) i.next();
			
				// Each time stamp adds its own certificate and revocation values, so two time
				// stamps give two sets.
				List certcrls   = _getTSCertRevocationList(attribute, aParameters);
				_addTSCertRevocationValues(certcrls, attribute);				
			}

			// Set the attribute into signer info
			tscert.setValue();
			mSignerInfo.addUnsignedAttribute(tscert.getAttribute());

			// Check references
			bool checkReferences = ((java.lang.Boolean) aParameters.get(Texts[3])).booleanValue();
			if (checkReferences)
			{
				TimeStampedCertsCrlsRefsAttrChecker checker = new TimeStampedCertsCrlsRefsAttrChecker();
				// The checker gets a copy of the map, so removing the Texts[5] key does not change
				// the caller's map.
				HashMap checkerParams = new HashMap(aParameters);
				checkerParams.remove(Texts[5]);
				checker.setParameters(checkerParams);

				CheckerResult result = new CheckerResult();
				if (!checker.check(this, result))
				{
					msLogger.error(result.toString());
					throw new CMSSignatureException(CMSSignatureI18n.getMsg(E_KEYS.TS_CERTCRL_REFS_ATTR_CANT_VALIDATED));
				}
			}
		}

		static TimeStampedCertsSignature()
		{
			// The base class's static setup runs before this class builds its own strings.
			CompleteReferencesSignature.StaticInitHook();
			string[] texts = new string[6];
			texts[0] = "!";
			texts[1] = "Can't convert signature ";
			texts[2] = Decode("\u0002Ot(~\u001CUu>p\u001CVh");
			texts[3] = Decode("\u0002Oq u\u001BTf5|\rDn,|\u0001Df,i\rGo(u\u0017Ot(~\u001CYi&");
			texts[4] = "No time stamp attributes present";
			texts[5] = Decode("\u0002Ot(~\u001CYi&f\u0011Uu5p\u0014Yd m\u0017");
			Texts = texts;
		}

		/// <summary>
		/// XORs each character with one of five masks, chosen by the character's position modulo 5,
		/// and returns the interned result.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 82;
						break;
					case 1:
						mask = 16;
						break;
					case 2:
						mask = 39;
						break;
					case 3:
						mask = 97;
						break;
					default:
						mask = 57;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
