using System.Xml;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	/// <summary>
	/// Format-neutral settings: algorithms, HTTP, locale, timestamp server, certificate validation and parameters.
	/// A file read by Config(path) holds, under its root element, any of:
	/// timestamp (attributes host, user, password, digest-alg; any attribute value may name environment variables as ${NAME}); certificate-validation (attributes grace-period,
	/// last-revocation-period, use-validation-data-published-after-creation, validate-before-signing; child
	/// policy-file elements with a key attribute and the file path as text, relative paths resolving against the
	/// configuration file's folder); http (attributes connection-timeout, proxy-host, proxy-port); parameters
	/// (attributes force-strict-reference-use, trust-signing-time, validate-timestamp-while-signing, check-policy-uri).
	/// </summary>
	public class Config : java.lang.Object
	{
		private AlgorithmsConfig mAlgorithmsConfig = new AlgorithmsConfig();
		private HttpConfig mHttpConfig = new HttpConfig();
		private LocaleConfig mLocaleConfig = new LocaleConfig();
		private TimestampConfig mTimestampConfig = new TimestampConfig(null, null, null, null);
		private CertificateValidationConfig mCertificateValidationConfig = new CertificateValidationConfig();
		private Parameters mParameters = new Parameters();
		private CertValidationPolicies mPolicies;

		public Config()
		{
		}

		[IKVM.Attributes.Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.config.ConfigurationException")]
		public Config(string aConfigPath)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(aConfigPath);
			}
			catch (System.Exception ex)
			{
				throw new ConfigurationException(ex, ex.Message);
			}
			string baseDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(aConfigPath));
			XmlElement root = doc.DocumentElement;
			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null) continue;
				switch (e.LocalName)
				{
					case "timestamp":
						this.mTimestampConfig = new TimestampConfig(Attr(e, "host"), Attr(e, "user"), Attr(e, "password"),
							Attr(e, "digest-alg") == null ? null : DigestAlg.fromName(Attr(e, "digest-alg")));
						break;
					case "certificate-validation":
						if (Attr(e, "grace-period") != null) this.mCertificateValidationConfig.setGracePeriodInSeconds(long.Parse(Attr(e, "grace-period")));
						if (Attr(e, "last-revocation-period") != null) this.mCertificateValidationConfig.setLastRevocationPeriodInSeconds(long.Parse(Attr(e, "last-revocation-period")));
						if (Attr(e, "use-validation-data-published-after-creation") != null) this.mCertificateValidationConfig.setUseValidationDataPublishedAfterCreation(Bool(e, "use-validation-data-published-after-creation"));
						if (Attr(e, "validate-before-signing") != null) this.mCertificateValidationConfig.setValidateCertificateBeforeSigning(Bool(e, "validate-before-signing"));
						foreach (XmlNode pn in e.ChildNodes)
						{
							XmlElement p = pn as XmlElement;
							if (p == null || p.LocalName != "policy-file") continue;
							string path = p.InnerText.Trim();
							if (!System.IO.Path.IsPathRooted(path)) path = System.IO.Path.Combine(baseDir, path);
							this.mCertificateValidationConfig.getCertificateValidationPolicyFile().put(Attr(p, "key") ?? "", path);
						}
						break;
					case "http":
						if (Attr(e, "connection-timeout") != null) this.mHttpConfig.setConnectionTimeoutInMilliseconds(int.Parse(Attr(e, "connection-timeout")));
						this.mHttpConfig.setProxyHost(Attr(e, "proxy-host"));
						this.mHttpConfig.setProxyPort(Attr(e, "proxy-port"));
						break;
					case "parameters":
						this.mParameters.setForceStrictReferenceUse(Bool(e, "force-strict-reference-use"));
						this.mParameters.setTrustSigningTime(Bool(e, "trust-signing-time"));
						this.mParameters.setValidateTimestampWhileSigning(Bool(e, "validate-timestamp-while-signing"));
						this.mParameters.setCheckPolicyUri(Bool(e, "check-policy-uri"));
						break;
				}
			}
		}

		/// <summary>An attribute's value with ${NAME} replaced by the environment variable NAME; unset variables and empty values give null.</summary>
		private static string Attr(XmlElement e, string name)
		{
			if (!e.HasAttribute(name))
			{
				return null;
			}
			string value = System.Text.RegularExpressions.Regex.Replace(e.GetAttribute(name), @"\$\{([A-Za-z0-9_]+)\}",
				m => System.Environment.GetEnvironmentVariable(m.Groups[1].Value) ?? "");
			return value.Length == 0 ? null : value;
		}

		private static bool Bool(XmlElement e, string name)
		{
			return string.Equals(Attr(e, name), "true", System.StringComparison.OrdinalIgnoreCase);
		}

		public virtual AlgorithmsConfig getAlgorithmsConfig() { return this.mAlgorithmsConfig; }
		public virtual void setAlgorithmsConfig(AlgorithmsConfig aValue) { this.mAlgorithmsConfig = aValue; }
		public virtual HttpConfig getHttpConfig() { return this.mHttpConfig; }
		public virtual void setHttpConfig(HttpConfig aValue) { this.mHttpConfig = aValue; }
		public virtual LocaleConfig getLocaleConfig() { return this.mLocaleConfig; }
		public virtual void setLocaleConfig(LocaleConfig aValue) { this.mLocaleConfig = aValue; }
		public virtual TimestampConfig getTimestampConfig() { return this.mTimestampConfig; }
		public virtual void setTimestampConfig(TimestampConfig aValue) { this.mTimestampConfig = aValue; }
		public virtual CertificateValidationConfig getCertificateValidationConfig() { return this.mCertificateValidationConfig; }
		public virtual void setCertificateValidationConfig(CertificateValidationConfig aValue) { this.mCertificateValidationConfig = aValue; this.mPolicies = null; }
		public virtual Parameters getParameters() { return this.mParameters; }
		public virtual void setParameters(Parameters aValue) { this.mParameters = aValue; }

		/// <summary>The policies of the configured policy files, read on first use.</summary>
		public virtual CertValidationPolicies getCertificateValidationPolicies()
		{
			if (this.mPolicies == null)
			{
				CertValidationPolicies policies = new CertValidationPolicies();
				java.util.Iterator it = this.mCertificateValidationConfig.getCertificateValidationPolicyFile().entrySet().iterator();
				while (it.hasNext())
				{
					java.util.Map.Entry entry = (java.util.Map.Entry)it.next();
					policies.register((string)entry.getKey(), PolicyReader.readValidationPolicy((string)entry.getValue()));
				}
				this.mPolicies = policies;
			}
			return this.mPolicies;
		}

		public virtual void setCertificateValidationPolicies(CertValidationPolicies aPolicies) { this.mPolicies = aPolicies; }
	}
}
