/*
 * Holds the settings for validating signatures, built either from a configuration XML element or
 * from explicit values. The XML constructor registers the certificate validation policies by name
 * and collects one profile per signature type. It then checks and resolves inheritance between
 * profiles before it reads the two required period integers and the optional boolean flags, which
 * keep their defaults when absent. Resolving inheritance walks each profile's parent chain
 * recursively and prepends the parent's validators to the child's list, using a shared list of
 * finished types so that no list is extended twice. The text keys it reads come from a static
 * table filled at class load.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.definition;
using System;
using IKVM.Runtime;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.signature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	public class ValidationConfig : BaseConfigElement
	{
		private CertValidationPolicies certValidationPolicies;

		private int gracePeriodInSeconds;

		private int lastRevocationPeriodInSeconds;

		private bool forceStrictReferences;

		/// <summary>
		/// The field initializer and both constructors set this to true, so it is false only when
		/// configured or passed as false.
		/// </summary>
		private bool useValidationDataPublishedAfterCreation = true;

		internal bool validateCertificateBeforeSigning = false;

		internal bool validateTimestampWhileSigning;

		/// <summary>
		/// Nothing here sets this before configuration, so it starts false.
		/// </summary>
		private bool trustSigningTime;

		private bool checkPolicyURI;

		/// <summary>
		/// Maps each SignatureType to its profile; a later put for the same type replaces the
		/// earlier profile.
		/// </summary>
		private java.util.Map profiles;

		/// <summary>
		/// Types whose inheritance has already been resolved; checkAndReplaceReferences uses it so
		/// that a profile's validator list is extended at most once.
		/// </summary>
		private java.util.List monitor;

		/// <summary>
		/// Filled once by the static constructor; the XML constructor and the policy-file setter
		/// use these entries as lookup keys and message keys.
		/// </summary>
		private static readonly string[] configStrings;

		public virtual bool isValidateCertificateBeforeSigning()
		{
			return validateCertificateBeforeSigning;
		}

		public virtual bool isValidateTimestampWhileSigning()
		{
			return validateTimestampWhileSigning;
		}

		public virtual CertValidationPolicies getCertValidationPolicies()
		{
			return certValidationPolicies;
		}

		public virtual bool isTrustSigningTime()
		{
			return trustSigningTime;
		}

		/// <summary>
		/// With a null element, the constructor skips all parsing: policies stay null, profiles
		/// stay empty, both periods stay 0 and the flags keep the defaults set just below.
		/// </summary>
		public ValidationConfig(Element aElement)
			: base(aElement)
		{
			forceStrictReferences = false;
			useValidationDataPublishedAfterCreation = true;
			validateCertificateBeforeSigning = false;
			validateTimestampWhileSigning = true;
			checkPolicyURI = true;
			profiles = new java.util.HashMap();
			monitor = new java.util.ArrayList();
			if (aElement != null)
			{
				Element[] array = tr.gov.galrebex.renvevik.raldevia.api.common.util.XmlUtil.selectNodes(((Node)aElement).getFirstChild(), ConfigConstants.qnj, ConfigConstants.qoi);
				certValidationPolicies = new CertValidationPolicies();
				foreach (Element val in array)
				{
					// The trimmed text is what gets passed to the policy reader, and the attribute
					// is the name it is registered under.
					string textContent = ((Node)val).getTextContent().Trim();
					string attribute = val.getAttribute(ConfigConstants.qns);
					try
					{
						certValidationPolicies.register(attribute, PolicyReader.readValidationPolicy(textContent));
					}
					catch (Exception ex)
					{
						// Exceptions that map to a Java exception are wrapped in a
						// ConfigurationException that carries the policy text; any other exception
						// is rethrown unchanged.
						java.lang.Exception ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
						if (ex2 == null)
						{
							throw;
						}
						throw new ConfigurationException(ex2, configStrings[0], new object[1] { textContent });
					}
				}
				Element val2 = selectChildElement(configStrings[1], configStrings[6]);
				if (val2 != null)
				{
					Element[] array3 = XmlUtil.selectNodes(((Node)val2).getFirstChild(), configStrings[1], configStrings[3]);
					if (array3 != null)
					{
						foreach (Element aElement2 in array3)
						{
							SignatureProfileValidationConfig signatureProfileValidationConfig = new SignatureProfileValidationConfig(aElement2);
							// Profiles are keyed by their own declared type, so two elements of
							// the same type leave only the last one.
							profiles.put(signatureProfileValidationConfig.getType(), signatureProfileValidationConfig);
						}
					}
				}
				// This must run after every profile has been collected: any SignatureType without
				// a profile, a missing parent, or a cycle makes construction fail here, before the
				// periods are read.
				checkValidationRefs();
				java.lang.Integer childInteger = getChildInteger(configStrings[8]);
				if (childInteger == null)
				{
					throw new ConfigurationException(configStrings[9], new object[1] { configStrings[8] });
				}
				gracePeriodInSeconds = childInteger.intValue();
				java.lang.Integer childInteger2 = getChildInteger(configStrings[11]);
				if (childInteger2 == null)
				{
					throw new ConfigurationException(configStrings[9], new object[1] { configStrings[11] });
				}
				lastRevocationPeriodInSeconds = childInteger2.intValue();
				// Last-revocation must be strictly greater than grace: grace 10 with last 10
				// throws, and grace 10 with last 11 passes.
				if (lastRevocationPeriodInSeconds <= gracePeriodInSeconds)
				{
					throw new ConfigurationException(configStrings[4]);
				}
				// Each optional flag below is overwritten only when its child element is present;
				// otherwise the default from the top of the constructor stays.
				java.lang.Boolean childBoolean = getChildBoolean(configStrings[5]);
				if (childBoolean != null)
				{
					forceStrictReferences = childBoolean.booleanValue();
				}
				java.lang.Boolean childBoolean2 = getChildBoolean(configStrings[10]);
				if (childBoolean2 != null)
				{
					trustSigningTime = childBoolean2.booleanValue();
				}
				java.lang.Boolean childBoolean3 = getChildBoolean(configStrings[2]);
				if (childBoolean3 != null)
				{
					useValidationDataPublishedAfterCreation = childBoolean3.booleanValue();
				}
				java.lang.Boolean childBoolean4 = getChildBoolean(configStrings[7]);
				if (childBoolean4 != null)
				{
					checkPolicyURI = childBoolean4.booleanValue();
				}
				java.lang.Boolean childBoolean5 = getChildBoolean(ConfigConstants.qom);
				if (childBoolean5 != null)
				{
					validateCertificateBeforeSigning = childBoolean5.booleanValue();
				}
				java.lang.Boolean childBoolean6 = getChildBoolean(ConfigConstants.qop);
				if (childBoolean6 != null)
				{
					validateTimestampWhileSigning = childBoolean6.booleanValue();
				}
			}
		}

		/// <summary>
		/// Returns null for a type with no profile; after XML construction, every type that
		/// checkValidationRefs looked at has one.
		/// </summary>
		public virtual SignatureProfileValidationConfig getProfile(SignatureType aType)
		{
			return (SignatureProfileValidationConfig)profiles.get(aType);
		}

		/// <summary>
		/// Checks in three passes: every SignatureType has a profile, every declared parent exists
		/// in the map, and then each profile's inheritance is resolved.
		/// </summary>
		private void checkValidationRefs()
		{
			SignatureType[] array = SignatureType.values();
			foreach (SignatureType val in array)
			{
				if (!profiles.keySet().contains(val))
				{
					throw new ConfigurationException(configStrings[13], new object[1] { val.name() });
				}
			}
			java.util.Iterator iterator = profiles.values().iterator();
			while (iterator.hasNext())
			{
				SignatureProfileValidationConfig value = (SignatureProfileValidationConfig)iterator.next();
				SignatureType inheritValidatorsFrom = value.getInheritValidatorsFrom();
				if (inheritValidatorsFrom != null && !profiles.keySet().contains(inheritValidatorsFrom))
				{
					throw new ConfigurationException(configStrings[12], new object[2] { value.getType(), inheritValidatorsFrom });
				}
			}
			iterator = profiles.keySet().iterator();
			while (iterator.hasNext())
			{
				SignatureType key = (SignatureType)iterator.next();
				// Each top-level walk starts with a fresh visited list, so the visited list
				// catches cycles only within one chain, while monitor carries finished work across
				// chains.
				checkAndReplaceReferences(key, new java.util.ArrayList());
			}
		}

		/// <summary>
		/// Returns aType's validator list after its ancestors' validators have been prepended.
		/// Example: with A inheriting from B and B inheriting nothing, a walk from A visits A, then
		/// B; B is marked done, and B's validators are inserted at the front of A's list.
		/// </summary>
		private java.util.List checkAndReplaceReferences(SignatureType aType, java.util.List aVisited)
		{
			// Seeing a type twice in one chain means inheritance loops back, such as A to B to A,
			// and that fails configuration.
			if (aVisited.contains(aType))
			{
				throw new ConfigurationException(configStrings[14]);
			}
			aVisited.add(aType);
			SignatureProfileValidationConfig signatureProfileValidationConfig = (SignatureProfileValidationConfig)profiles.get(aType);
			// An already resolved profile is returned as is; without this check a profile reached
			// from several children would get its parent's validators inserted again on each
			// visit.
			if (monitor.contains(aType))
			{
				return signatureProfileValidationConfig.getValidators();
			}
			SignatureType inheritValidatorsFrom = signatureProfileValidationConfig.getInheritValidatorsFrom();
			if (inheritValidatorsFrom != null)
			{
				java.util.List list = checkAndReplaceReferences(inheritValidatorsFrom, aVisited);
				// Insertion at index 0 puts inherited validators ahead of the profile's own, in
				// ancestor-first order.
				signatureProfileValidationConfig.getValidators().addAll(0, list);
			}
			monitor.add(aType);
			return signatureProfileValidationConfig.getValidators();
		}

		/// <summary>
		/// This constructor runs no inheritance checks, no period comparison and no policy parsing,
		/// and it has no timestamp parameter, so validateTimestampWhileSigning stays true.
		/// </summary>
		public ValidationConfig(java.util.Map aCertificateValidationPolicyFile, CertValidationPolicies aValidationPolicy, long aGracePeriodInSeconds, long aLastRevocationPeriodInSeconds, bool aForceStrictReferences, bool aUseValidationDataPublishedAfterCreation, bool aValidateCertificateBeforeSigning, bool aTrustSigningTime, bool aCheckPolicyURI, java.util.Map aProfiles)
		{
			forceStrictReferences = false;
			useValidationDataPublishedAfterCreation = true;
			validateCertificateBeforeSigning = false;
			validateTimestampWhileSigning = true;
			checkPolicyURI = true;
			profiles = new java.util.HashMap();
			monitor = new java.util.ArrayList();
			certValidationPolicies = aValidationPolicy;
			// The long arguments are narrowed by cast, so values outside the int range do not
			// survive unchanged.
			gracePeriodInSeconds = (int)aGracePeriodInSeconds;
			lastRevocationPeriodInSeconds = (int)aLastRevocationPeriodInSeconds;
			forceStrictReferences = aForceStrictReferences;
			useValidationDataPublishedAfterCreation = aUseValidationDataPublishedAfterCreation;
			validateCertificateBeforeSigning = aValidateCertificateBeforeSigning;
			trustSigningTime = aTrustSigningTime;
			checkPolicyURI = aCheckPolicyURI;
			// The caller's map replaces the empty HashMap created above and is kept by reference,
			// with no inheritance resolution applied.
			profiles = aProfiles;
		}

		public virtual int getGracePeriodInSeconds()
		{
			return gracePeriodInSeconds;
		}

		public virtual int getLastRevocationPeriodInSeconds()
		{
			return lastRevocationPeriodInSeconds;
		}

		public virtual bool isForceStrictReferences()
		{
			return forceStrictReferences;
		}

		public virtual bool isUseValidationDataPublishedAfterCreation()
		{
			return useValidationDataPublishedAfterCreation;
		}

		public virtual bool isCheckPolicyURI()
		{
			return checkPolicyURI;
		}

		public virtual void setCheckPolicyURI(bool aCheckPolicyURI)
		{
			checkPolicyURI = aCheckPolicyURI;
		}

		/// <summary>
		/// A profile added after construction is neither checked nor resolved for inheritance.
		/// </summary>
		public virtual void addProfile(SignatureType aType, SignatureProfileValidationConfig aProfile)
		{
			profiles.put(aType, aProfile);
		}

		[Obsolete]
		public virtual void setCertificateValidationPolicyFile(string aCertValPolicyFile)
		{
			// Replaces the whole policy set with one holding only the policy read here; a read
			// failure leaves that new, empty set in place.
			certValidationPolicies = new CertValidationPolicies();
			try
			{
				certValidationPolicies.register("", (ValidationPolicy)PolicyReader.readValidationPolicy(aCertValPolicyFile));
			}
			catch (Exception ex)
			{
				java.lang.Exception ex2 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				// Unlike the XML constructor, this wraps a mapped failure in a runtime exception
				// carrying a translated message.
				string message = I18n.translate(configStrings[0], new object[1] { aCertValPolicyFile });
				throw new tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIARuntimeException(message, ex2);
			}
		}

		public virtual void setCertificateValidationPolicy(ValidationPolicy aCertValPolicy)
		{
			// Discards any previously registered policies, keeping only this one.
			certValidationPolicies = new CertValidationPolicies();
			certValidationPolicies.register("", aCertValPolicy);
		}

		public virtual void setCertValidationPolicies(CertValidationPolicies validationPolicies)
		{
			certValidationPolicies = validationPolicies;
		}

		public virtual void setValidateCertificateBeforeSigning(bool aValidateCertificateBeforeSigning)
		{
			validateCertificateBeforeSigning = aValidateCertificateBeforeSigning;
		}

		public virtual void setValidateTimestampWhileSigning(bool aValidateTimestampWhileSigning)
		{
			validateTimestampWhileSigning = aValidateTimestampWhileSigning;
		}

		/// <summary>
		/// XORs each character with one of five fixed values, chosen cyclically by index modulo 5,
		/// and interns the result, so equal inputs yield the same string instance.
		/// </summary>
		private static string Decode(string aValue)
		{
			char[] chars = aValue.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 49;
					break;
				case 1:
					mask = 68;
					break;
				case 2:
					mask = 90;
					break;
				case 3:
					mask = 118;
					break;
				default:
					mask = 64;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static ValidationConfig()
		{
			// Entries are read by index throughout the class, so reordering this array changes
			// which key each lookup uses.
			configStrings = new string[15]
			{
				Decode(""),
				Decode("Y0.\u0006z\u001Ek/\u0013+P!t\u00025S-.\u0017+\u001F#5\0nE6u\u000E-]k)\u001F'_%.\u00032Tg"),
				Decode("D7?[6P(3\u0012!E-5\u0018mU%.\u0017mA18\u001A)B,?\u0012mP\".\u00132\u001C'(\u0013!E-5\u0018"),
				Decode("A65\u0010)]!"),
				Decode(""),
				Decode("W+(\u0015%\u001C7.\u0004)R0w\u0004%W!(\u0013.R!w\u00033T"),
				Decode("G%6\u001F$P05\u00043"),
				Decode(""),
				Decode(""),
				Decode("R+4\u0010)Vj4\u00194u!<\u001F.T "),
				Decode("E6/\u00054\u001C73\u0011.X*=[4X)?"),
				Decode("]%)\u0002mC!,\u0019#P03\u0019.\u001C4?\u0004)^ w\u001F.\u001C7?\u0015/_ )"),
				Decode(""),
				Decode(""),
				Decode("R+4\u0010)Vj9\u000F#]-9?.Y!(\u001F4P*9\u0013\u0006^6\n\u0004/W-6\u0013\u0016P(3\u0012!E+(\u0005")
			};
		}
	}
}
