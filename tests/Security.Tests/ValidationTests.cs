using System;
using System.IO;
using System.Reflection;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using pkiserver;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.trusted;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy;
using Xunit;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace Security.Tests
{
	/// <summary>
	/// A three-level test PKI (root, sub-CA, end entity) made with BouncyCastle and handed to the stand-in PKI
	/// server, whose URLs the certificates carry (CRL distribution points, OCSP and CA issuers addresses).
	/// </summary>
	public sealed class TestPki : IDisposable
	{
		private static readonly SecureRandom Random = new SecureRandom();
		public readonly PkiServer Server = new PkiServer();
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "pki-" + Guid.NewGuid().ToString("N"));
		public AsymmetricCipherKeyPair RootKey, SubKey, EeKey;
		public BcCertificate Root, Sub, Ee;

		public static AsymmetricCipherKeyPair NewKey()
		{
			RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
			generator.Init(new KeyGenerationParameters(Random, 2048));
			return generator.GenerateKeyPair();
		}

		public BcCertificate Issue(string subject, AsymmetricKeyParameter publicKey, BcCertificate issuer, AsymmetricKeyParameter issuerKey, bool ca, string issuerName, DateTime notBefore, DateTime notAfter, string ldapIssuerUrl = null)
		{
			X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
			generator.SetSerialNumber(new BigInteger(64, Random).Add(BigInteger.One));
			generator.SetSubjectDN(new X509Name(subject));
			generator.SetIssuerDN(issuer == null ? new X509Name(subject) : issuer.SubjectDN);
			generator.SetNotBefore(notBefore);
			generator.SetNotAfter(notAfter);
			generator.SetPublicKey(publicKey);
			generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(ca));
			generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(ca ? KeyUsage.KeyCertSign | KeyUsage.CrlSign : KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
			if (issuer != null)
			{
				generator.AddExtension(X509Extensions.CrlDistributionPoints, false, new CrlDistPoint(new[]
				{
					new DistributionPoint(new DistributionPointName(new GeneralNames(new GeneralName(GeneralName.UniformResourceIdentifier, Server.CrlUrl(issuerName)))), null, null)
				}));
				AccessDescription caIssuers = new AccessDescription(AccessDescription.IdADCAIssuers, new GeneralName(GeneralName.UniformResourceIdentifier, ldapIssuerUrl ?? Server.CertUrl(issuerName)));
				AccessDescription ocsp = new AccessDescription(AccessDescription.IdADOcsp, new GeneralName(GeneralName.UniformResourceIdentifier, Server.OcspUrl));
				generator.AddExtension(X509Extensions.AuthorityInfoAccess, false, new AuthorityInformationAccess(new[] { caIssuers, ocsp }));
			}
			return generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", issuerKey));
		}

		public TestPki(bool eeExpired = false, string ldapIssuerUrl = null)
		{
			Directory.CreateDirectory(Folder);
			DateTime now = DateTime.UtcNow;
			RootKey = NewKey();
			SubKey = NewKey();
			EeKey = NewKey();
			Root = Issue("CN=Test Root,O=Test,C=TR", RootKey.Public, null, RootKey.Private, true, null, now.AddYears(-1), now.AddYears(10));
			Sub = Issue("CN=Test Sub CA,O=Test,C=TR", SubKey.Public, Root, RootKey.Private, true, "root", now.AddYears(-1), now.AddYears(5));
			Ee = eeExpired
				? Issue("CN=Test User,O=Test,C=TR", EeKey.Public, Sub, SubKey.Private, false, "sub", now.AddDays(-30), now.AddDays(-1), ldapIssuerUrl)
				: Issue("CN=Test User,O=Test,C=TR", EeKey.Public, Sub, SubKey.Private, false, "sub", now.AddDays(-1), now.AddYears(1), ldapIssuerUrl);
			Server.AddCa("root", Root, RootKey.Private);
			Server.AddCa("sub", Sub, SubKey.Private);
			File.WriteAllBytes(RootFile, Root.GetEncoded());
			File.WriteAllBytes(SubFile, Sub.GetEncoded());
		}

		public string RootFile { get { return Path.Combine(Folder, "root.cer"); } }

		public string SubFile { get { return Path.Combine(Folder, "sub.cer"); } }

		public static ECertificate E(BcCertificate certificate)
		{
			return new ECertificate(certificate.GetEncoded());
		}

		public void Dispose()
		{
			Server.Dispose();
			try { Directory.Delete(Folder, true); } catch (Exception) { }
		}
	}

	public class ValidationTests
	{
		/// <summary>A parameter name a class reads through its own hidden string table (never shown here).</summary>
		internal static string HiddenKey(Type type, string field, int index)
		{
			return ((string[])type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[index];
		}

		private static PolicyClassInfo Class(Type type, ParameterList parameters = null)
		{
			return new PolicyClassInfo(type.FullName, parameters ?? new ParameterList());
		}

		private static java.util.List List(params object[] items)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			foreach (object item in items) list.add(item);
			return list;
		}

		/// <summary>The policy of the tests: root from a file, issuers over HTTP (AIA), the usual self/issuer/CRL checks, and CRL or OCSP revocation.</summary>
		internal static ValidationPolicy Policy(TestPki pki, bool ocsp)
		{
			ParameterList trusted = new ParameterList();
			trusted.addParameter(HiddenKey(typeof(TrustedCertificateFinderFromFileSystem), "messages", 4), pki.RootFile);
			ValidationPolicy policy = new ValidationPolicy();
			policy.getFindingPolicy().setTrustedCertificateFinders(List(Class(typeof(TrustedCertificateFinderFromFileSystem), trusted)));
			policy.getFindingPolicy().setCertificateFinders(List(Class(typeof(CertificateFinderFromHTTP))));
			policy.setCertificateSelfCheckers(List(Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.self.CertificateDateChecker))));
			policy.setCertificateIssuerCheckers(List(
				Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.CertificateNameChecker)),
				Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.CertificateSignatureChecker)),
				Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.issuer.CACertificateChecker))));
			policy.setCRLSelfCheckers(List(Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.self.CRLDateChecker))));
			policy.setCRLIssuerCheckers(List(Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.crl.issuer.CRLSignatureChecker))));
			policy.setOCSPResponseCheckers(List(Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPSignatureChecker))));
			if (ocsp)
			{
				policy.setRevocationCheckers(List(new RevocationPolicyClassInfo(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationFromOCSPChecker).FullName, new ParameterList(),
					List(Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.ocsp.OCSPResponseFinderFromAIA))))));
			}
			else
			{
				policy.setRevocationCheckers(List(new RevocationPolicyClassInfo(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationFromCRLChecker).FullName, new ParameterList(),
					List(Class(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.CRLFinderFromHTTP))))));
			}
			return policy;
		}

		private static CertificateStatusInfo Validate(TestPki pki, BcCertificate certificate, bool ocsp)
		{
			ValidationSystem system = CertificateValidation.createValidationSystem(Policy(pki, ocsp));
			return CertificateValidation.validateCertificate(system, TestPki.E(certificate));
		}

		[Fact]
		public void A_Chain_Of_Root_SubCA_And_User_Validates_With_CRLs()
		{
			using (TestPki pki = new TestPki())
			{
				CertificateStatusInfo info = Validate(pki, pki.Ee, false);
				Assert.Equal(CertificateStatus.VALID, info.getCertificateStatus());
				Assert.Equal(CertificateStatus.VALID, info.getSigningCertficateInfo().getCertificateStatus());
				Assert.Equal(CertificateStatus.VALID, info.getSigningCertficateInfo().getSigningCertficateInfo().getCertificateStatus());
				Assert.Null(info.getSigningCertficateInfo().getSigningCertficateInfo().getSigningCertficateInfo());
				Assert.True(pki.Server.Hits("crl/sub.crl") > 0);
				Assert.True(pki.Server.Hits("cert/sub.crt") > 0);
			}
		}

		[Fact]
		public void A_User_Certificate_On_Its_CAs_CRL_Is_Revoked()
		{
			using (TestPki pki = new TestPki())
			{
				pki.Server.Revoke(pki.Ee, DateTime.UtcNow.AddHours(-1), 1);
				CertificateStatusInfo info = Validate(pki, pki.Ee, false);
				Assert.Equal(CertificateStatus.REVOKED, info.getCertificateStatus());
				Assert.Equal(1, info.getRevocationInfo().getRevocationCause());
			}
		}

		[Fact]
		public void A_Revoked_SubCA_Makes_The_User_Certificate_Fail()
		{
			using (TestPki pki = new TestPki())
			{
				pki.Server.Revoke(pki.Sub, DateTime.UtcNow.AddHours(-1), 2);
				CertificateStatusInfo info = Validate(pki, pki.Ee, false);
				Assert.NotEqual(CertificateStatus.VALID, info.getCertificateStatus());
				Assert.Equal(CertificateStatus.REVOKED, info.getSigningCertficateInfo().getCertificateStatus());
			}
		}

		[Fact]
		public void A_Chain_Validates_With_OCSP_And_A_Revoked_User_Is_Revoked()
		{
			using (TestPki pki = new TestPki())
			{
				Assert.Equal(CertificateStatus.VALID, Validate(pki, pki.Ee, true).getCertificateStatus());
				pki.Server.Revoke(pki.Ee, DateTime.UtcNow.AddHours(-1), 4);
				CertificateStatusInfo info = Validate(pki, pki.Ee, true);
				Assert.Equal(CertificateStatus.REVOKED, info.getCertificateStatus());
				Assert.True(pki.Server.Hits("ocsp") >= 2);
			}
		}

		[Fact]
		public void Without_A_Revocation_Answer_The_Status_Is_A_Revocation_Check_Failure()
		{
			using (TestPki pki = new TestPki())
			{
				ValidationSystem system = CertificateValidation.createValidationSystem(Policy(pki, false));
				system.setUserInitialCertificateSet(List(TestPki.E(pki.Sub)));
				pki.Server.Dispose();
				CertificateStatusInfo info = CertificateValidation.validateCertificate(system, TestPki.E(pki.Ee));
				Assert.Equal(CertificateStatus.PATH_VALIDATION_FAILURE, info.getCertificateStatus());
				Assert.Equal(CertificateStatus.REVOCATION_CHECK_FAILURE, info.getSigningCertficateInfo().getCertificateStatus());
			}
		}

		[Fact]
		public void An_Expired_User_Certificate_Fails_Its_Self_Check()
		{
			using (TestPki pki = new TestPki(eeExpired: true))
			{
				CertificateStatusInfo info = Validate(pki, pki.Ee, false);
				Assert.Equal(CertificateStatus.CERTIFICATE_SELF_CHECK_FAILURE, info.getCertificateStatus());
			}
		}

		[Fact]
		public void A_Certificate_With_A_Broken_Signature_Does_Not_Validate()
		{
			using (TestPki pki = new TestPki())
			{
				byte[] encoded = pki.Ee.GetEncoded();
				encoded[encoded.Length - 5] ^= 0x5A;
				ValidationSystem system = CertificateValidation.createValidationSystem(Policy(pki, false));
				CertificateStatusInfo info = CertificateValidation.validateCertificate(system, new ECertificate(encoded));
				Assert.Equal(CertificateStatus.PATH_VALIDATION_FAILURE, info.getCertificateStatus());
			}
		}

		/// <summary>The map checker (a signature's referenced revocation data, with the signature's certificates handed in) decides from the CRLs recorded per certificate only.</summary>
		[Fact]
		public void RevocationCheckerFromMap_Decides_From_The_CRLs_Recorded_For_Each_Certificate()
		{
			using (TestPki pki = new TestPki())
			{
				pki.Server.Revoke(pki.Ee, DateTime.UtcNow.AddHours(-1), 1);
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationInfoMap map = new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationInfoMap();
				using (System.Net.WebClient client = new System.Net.WebClient())
				{
					map.appendCRL(TestPki.E(pki.Sub), new ECRL(client.DownloadData(pki.Server.CrlUrl("root"))));
					map.appendCRL(TestPki.E(pki.Ee), new ECRL(client.DownloadData(pki.Server.CrlUrl("sub"))));
				}
				ValidationSystem system = CertificateValidation.createValidationSystem(Policy(pki, false));
				system.setUserInitialCertificateSet(List(TestPki.E(pki.Sub)));
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationCheckerFromMap checker = new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation.RevocationCheckerFromMap(map);
				checker.setParentSystem(system);
				system.getCheckSystem().setRevocationCheckers(List(checker));
				int hits = pki.Server.Hits("crl/sub.crl");
				CertificateStatusInfo info = CertificateValidation.validateCertificate(system, TestPki.E(pki.Ee));
				Assert.Equal(CertificateStatus.REVOKED, info.getCertificateStatus());
				Assert.Equal(CertificateStatus.VALID, info.getSigningCertficateInfo().getCertificateStatus());
				Assert.Equal(hits, pki.Server.Hits("crl/sub.crl"));
			}
		}

		[Fact]
		public void CertificateFinderFromFile_Gives_The_Certificate_Of_Its_File()
		{
			using (TestPki pki = new TestPki())
			{
				CertificateFinderFromFile finder = new CertificateFinderFromFile();
				ParameterList parameters = new ParameterList();
				parameters.addParameter(HiddenKey(typeof(CertificateFinderFromFile), "texts", 0), pki.SubFile);
				finder.setParameters(parameters);
				java.util.List found = finder.findCertificate(TestPki.E(pki.Ee));
				Assert.Equal(1, found.size());
				Assert.Equal(pki.Sub.GetEncoded(), ((ECertificate)found.get(0)).getEncoded());
			}
		}

		[Fact]
		public void CertificateFinderFromHTTP_Fetches_The_Issuer_From_The_AIA_Address()
		{
			using (TestPki pki = new TestPki())
			{
				java.util.List found = new CertificateFinderFromHTTP().findCertificate(TestPki.E(pki.Ee));
				Assert.Equal(1, found.size());
				Assert.Equal(pki.Sub.GetEncoded(), ((ECertificate)found.get(0)).getEncoded());
			}
		}
	
		/// <summary>
		/// A policy document built from PolicyReader's own tag and attribute names (read at run time from its
		/// string table, never written here): a CRL finder with one parameter under the find element.
		/// </summary>
		[Fact]
		public void PolicyReader_Reads_The_Finders_Of_A_Policy()
		{
			Func<string, string> tag = name => (string)typeof(PolicyReader).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			System.Xml.XmlElement root = document.CreateElement("policy");
			document.AppendChild(root);
			System.Xml.XmlElement find = document.CreateElement(tag("FindTag"));
			root.AppendChild(find);
			System.Xml.XmlElement crl = document.CreateElement(tag("CrlTag"));
			find.AppendChild(crl);
			System.Xml.XmlElement finder = document.CreateElement(tag("ClassTag"));
			finder.SetAttribute(tag("NameAttribute"), typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.CRLFinderFromHTTP).FullName);
			crl.AppendChild(finder);
			System.Xml.XmlElement parameter = document.CreateElement(tag("ParameterTag"));
			parameter.SetAttribute(tag("NameAttribute"), "p1");
			parameter.SetAttribute(tag("ValueAttribute"), "v1");
			finder.AppendChild(parameter);
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(document.OuterXml);
			ValidationPolicy policy = PolicyReader.readValidationPolicy(new java.io.ByteArrayInputStream(bytes));
			java.util.List finders = policy.getFindingPolicy().getCRLFinders();
			Assert.Equal(1, finders.size());
			PolicyClassInfo info = (PolicyClassInfo)finders.get(0);
			Assert.Equal(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.CRLFinderFromHTTP).FullName, info.getClassName());
			Assert.Equal("v1", info.getParameters().getParameterAsString("p1"));
			Assert.Equal(1, CertificateValidation.createValidationSystem(policy).getFindSystem().getCRLFinders().size());
		}

		[Fact]
		public void PolicyReader_Refuses_A_Document_That_Is_Not_XML()
		{
			Assert.Throws<tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException>(() => PolicyReader.readValidationPolicy(new java.io.ByteArrayInputStream(System.Text.Encoding.UTF8.GetBytes("not a policy"))));
		}
	}
}
