namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;
	using Checker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.Checker;
	using CertificateController = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateController;
	using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;
	using RevocationChecker = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationChecker;
	using Finder = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.Finder;
	using Matcher = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.match.Matcher;
	using FindingPolicy = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.FindingPolicy;
	using MatchingPolicy = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.MatchingPolicy;
	using PolicyClassInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.PolicyClassInfo;
	using RevocationPolicyClassInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.RevocationPolicyClassInfo;
	using ValidationPolicy = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.ValidationPolicy;

	/// <summary>Entry point of certificate validation: builds a validation system from a policy and validates certificates with it.</summary>
	public class CertificateValidation : java.lang.Object
	{
		/// <summary>
		/// Builds the finders, matchers and checkers the policy names (by class name, each with its parameters)
		/// into a validation system; a revocation checker gets the finders listed under it.
		/// </summary>
		public static ValidationSystem createValidationSystem(ValidationPolicy aPolicy)
		{
			if (aPolicy == null)
			{
				throw new RALDEVIAException("No validation policy");
			}
			ValidationSystem system = new ValidationSystem(aPolicy);
			FindingPolicy finding = aPolicy.getFindingPolicy() ?? new FindingPolicy();
			FindSystem findSystem = new FindSystem();
			findSystem.setCertificateFinders(Create(finding.getCertificateFinders(), system));
			findSystem.setTrustedCertificateFinders(Create(finding.getTrustedCertificateFinders(), system));
			findSystem.setCRLFinders(Create(finding.getCRLFinders(), system));
			findSystem.setOCSPResponseFinders(Create(finding.getOCSPResponseFinders(), system));
			findSystem.setDeltaCRLFinders(Create(finding.getDeltaCRLFinders(), system));
			system.setFindSystem(findSystem);
			MatchingPolicy matching = finding.getMatchingPolicy() ?? new MatchingPolicy();
			MatchSystem matchSystem = new MatchSystem();
			matchSystem.setCertificateMatchers(Create(matching.getCertificateMatchers(), system));
			matchSystem.setCRLMatchers(Create(matching.getCRLMatchers(), system));
			system.setMatchSystem(matchSystem);
			CheckSystem checkSystem = new CheckSystem();
			checkSystem.setTrustedCertificateCheckers(Create(aPolicy.getTrustedCertificateCheckers(), system));
			checkSystem.setCertificateSelfCheckers(Create(aPolicy.getCertificateSelfCheckers(), system));
			checkSystem.setCertificateIssuerCheckers(Create(aPolicy.getCertificateIssuerCheckers(), system));
			checkSystem.setRevocationCheckers(Create(aPolicy.getRevocationCheckers(), system));
			checkSystem.setCRLSelfCheckers(Create(aPolicy.getCRLSelfCheckers(), system));
			checkSystem.setCRLIssuerCheckers(Create(aPolicy.getCRLIssuerCheckers(), system));
			checkSystem.setOCSPResponseCheckers(Create(aPolicy.getOCSPResponseCheckers(), system));
			checkSystem.setDeltaCRLCheckers(Create(aPolicy.getDeltaCRLCheckers(), system));
			system.setCheckSystem(checkSystem);
			return system;
		}

		public static CertificateStatusInfo validateCertificate(ValidationSystem aValidationSystem, ECertificate aCertificate)
		{
			return validateCertificate(aValidationSystem, aCertificate, true);
		}

		/// <summary>Validates the certificate; with aCheckFinalRevocation false its own revocation is not asked (its issuers' still is).</summary>
		public static CertificateStatusInfo validateCertificate(ValidationSystem aValidationSystem, ECertificate aCertificate, bool aCheckFinalRevocation)
		{
			return new CertificateController().check(aValidationSystem, aCertificate, aCheckFinalRevocation);
		}

		private static java.util.List Create(java.util.List aClasses, ValidationSystem aSystem)
		{
			java.util.ArrayList created = new java.util.ArrayList();
			if (aClasses == null)
			{
				return created;
			}
			java.util.Iterator iterator = aClasses.iterator();
			while (iterator.hasNext())
			{
				created.add(Create((PolicyClassInfo)iterator.next(), aSystem));
			}
			return created;
		}

		private static object Create(PolicyClassInfo aInfo, ValidationSystem aSystem)
		{
			string name = aInfo.getClassName() == null ? null : aInfo.getClassName().Trim();
			System.Type type = name == null ? null : (typeof(CertificateValidation).Assembly.GetType(name) ?? System.Type.GetType(name));
			if (type == null)
			{
				throw new RALDEVIAException("Unknown class in the validation policy: " + name);
			}
			object instance;
			try
			{
				instance = System.Activator.CreateInstance(type);
			}
			catch (System.Exception ex)
			{
				throw new RALDEVIAException("Cannot create " + name + " of the validation policy", ex);
			}
			ParameterList parameters = aInfo.getParameters() ?? new ParameterList();
			if (instance is Checker)
			{
				((Checker)instance).setCheckParameters(parameters);
				if (instance is RevocationChecker && aInfo is RevocationPolicyClassInfo)
				{
					((RevocationChecker)instance).setFinders(Create(((RevocationPolicyClassInfo)aInfo).getFinders(), aSystem));
				}
				((Checker)instance).setParentSystem(aSystem);
			}
			else if (instance is Finder)
			{
				((Finder)instance).setParameters(parameters);
				((Finder)instance).setParentSystem(aSystem);
			}
			else if (instance is Matcher)
			{
				((Matcher)instance).setParameters(parameters);
			}
			return instance;
		}
	}
}
