using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using tr.gov.galrebex.renvevik.raldevia.api.infra.directory;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.reader;
using Xunit;

namespace Security.Tests
{
	/// <summary>A slapd of its own on a free 127.0.0.1 port, with an empty dc=test,dc=local tree (Debian's slapd).</summary>
	public sealed class SlapdFixture : IDisposable
	{
		public const string Suffix = "dc=test,dc=local";
		public const string Admin = "cn=admin,dc=test,dc=local";
		public const string Password = "secret";
		private readonly Process process;
		private readonly string folder;

		public int Port { get; private set; }

		public SlapdFixture()
		{
			folder = Path.Combine(Path.GetTempPath(), "slapd-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "db"));
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string conf = Path.Combine(folder, "slapd.conf");
			File.WriteAllText(conf, string.Join("\n", new[]
			{
				"include /etc/ldap/schema/core.schema",
				"include /etc/ldap/schema/cosine.schema",
				"include /etc/ldap/schema/inetorgperson.schema",
				"pidfile " + Path.Combine(folder, "slapd.pid"),
				"modulepath /usr/lib/ldap",
				"moduleload back_mdb",
				"database mdb",
				"maxsize 10485760",
				"suffix \"" + Suffix + "\"",
				"rootdn \"" + Admin + "\"",
				"rootpw " + Password,
				"directory " + Path.Combine(folder, "db"),
				""
			}));
			ProcessStartInfo start = new ProcessStartInfo("/usr/sbin/slapd", "-f " + conf + " -h ldap://127.0.0.1:" + Port + "/ -d 0")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			process = Process.Start(start);
			process.OutputDataReceived += delegate { };
			process.ErrorDataReceived += delegate { };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using (TcpClient client = new TcpClient())
					{
						client.Connect(IPAddress.Loopback, Port);
						break;
					}
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			AddEntry root = new AddEntry(Info());
			root.addAttribute("objectClass", "dcObject");
			root.addAttribute("objectClass", "organization");
			root.addAttribute("dc", "test");
			root.addAttribute("o", "Test");
			if (!root.write(Suffix)) throw new InvalidOperationException("slapd on port " + Port + " refused the base entry");
		}

		public tr.gov.galrebex.renvevik.raldevia.api.infra.directory.DirectoryInfo Info()
		{
			return new StaticDirectoryInfo("127.0.0.1", Port, "", Admin, Password);
		}

		public void Dispose()
		{
			try
			{
				if (!process.HasExited) process.Kill();
				process.WaitForExit(5000);
			}
			catch (Exception)
			{
			}
			try { Directory.Delete(folder, true); } catch (Exception) { }
		}
	}

	public class LdapDirectoryTests : IClassFixture<SlapdFixture>
	{
		private readonly SlapdFixture slapd;

		public LdapDirectoryTests(SlapdFixture slapd)
		{
			this.slapd = slapd;
		}

		private string AddPerson(string cn, string mail)
		{
			string dn = "cn=" + cn + "," + SlapdFixture.Suffix;
			AddEntry entry = new AddEntry(slapd.Info());
			entry.addAttribute(new[] { "objectClass", "cn", "sn", "mail" }, new object[] { "inetOrgPerson", cn, "Test", mail });
			Assert.True(entry.write(dn));
			return dn;
		}

		[Fact]
		public void AddEntry_Writes_An_Entry_That_SearchDirectory_Finds()
		{
			string dn = AddPerson("Ayse Kaya", "ayse@test.local");
			SearchDirectory search = new SearchDirectory(slapd.Info(), SlapdFixture.Suffix);
			java.util.Enumeration found = search.search("(mail=ayse@test.local)");
			Assert.True(found.hasMoreElements());
			javax.naming.directory.SearchResult result = (javax.naming.directory.SearchResult)found.nextElement();
			Assert.Equal("cn=Ayse Kaya", result.getName());
			Assert.False(found.hasMoreElements());
			Assert.True(search.isTKAPresent(dn));
			object[][] values = search.getAttributes(dn, new[] { "sn", "mail" });
			Assert.Equal("Test", values[0][0]);
			Assert.Equal("ayse@test.local", values[1][0]);
		}

		[Fact]
		public void AddEntry_Refuses_An_Entry_That_Exists()
		{
			string dn = AddPerson("Can Demir", "can@test.local");
			AddEntry again = new AddEntry(slapd.Info());
			again.addAttribute(new[] { "objectClass", "cn", "sn" }, new object[] { "inetOrgPerson", "Can Demir", "Other" });
			Assert.False(again.write(dn));
			object[][] values = new SearchDirectory(slapd.Info(), SlapdFixture.Suffix).getAttributes(dn, "sn");
			Assert.Equal("Test", values[0][0]);
		}

		[Fact]
		public void Update_Replaces_And_Adds_Attribute_Values()
		{
			string dn = AddPerson("Ece Yilmaz", "ece@test.local");
			Update update = new Update(slapd.Info());
			update.guncellemeEkle(Update.DEGER_TUMDENDEGISIR, "mail", "ece.yilmaz@test.local");
			update.guncellemeEkle(Update.DEGER_EKLE, "telephoneNumber", "+90 312 000 00 00");
			Assert.True(update.dizindeGuncelle(dn));
			object[][] values = new SearchDirectory(slapd.Info(), SlapdFixture.Suffix).getAttributes(dn, new[] { "mail", "telephoneNumber" });
			Assert.Equal(new object[] { "ece.yilmaz@test.local" }, values[0]);
			Assert.Equal(new object[] { "+90 312 000 00 00" }, values[1]);
		}

		[Fact]
		public void Update_Of_A_Missing_Entry_Returns_False()
		{
			Update update = new Update(slapd.Info());
			update.guncellemeEkle(Update.DEGER_TUMDENDEGISIR, "mail", "nobody@test.local");
			Assert.False(update.dizindeGuncelle("cn=Nobody," + SlapdFixture.Suffix));
		}

		[Fact]
		public void DeleteEntry_Removes_The_Entry()
		{
			string dn = AddPerson("Mert Arslan", "mert@test.local");
			SearchDirectory search = new SearchDirectory(slapd.Info(), SlapdFixture.Suffix);
			Assert.True(search.isTKAPresent(dn));
			Assert.True(new DeleteEntry(slapd.Info()).deleteFromDirectory(dn));
			Assert.False(search.isTKAPresent(dn));
		}

		[Fact]
		public void DeleteEntry_Refuses_An_Entry_With_Children()
		{
			AddPerson("Oya Sen", "oya@test.local");
			Assert.False(new DeleteEntry(slapd.Info()).deleteFromDirectory(SlapdFixture.Suffix));
		}

		[Fact]
		public void CertificateFinderFromLDAP_Reads_The_Issuer_From_The_Directory()
		{
			string caDn = "cn=SubCA," + SlapdFixture.Suffix;
			using (TestPki pki = new TestPki(ldapIssuerUrl: "ldap://127.0.0.1:" + slapd.Port + "/" + caDn + "?cACertificate;binary"))
			{
				AddEntry entry = new AddEntry(slapd.Info());
				entry.addAttribute("objectClass", "organizationalRole");
				entry.addAttribute("objectClass", "pkiCA");
				entry.addAttribute("cn", "SubCA");
				entry.addAttribute("cACertificate;binary", pki.Sub.GetEncoded());
				Assert.True(entry.write(caDn));
				java.util.List found = new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.CertificateFinderFromLDAP().findCertificate(TestPki.E(pki.Ee));
				Assert.Equal(1, found.size());
				Assert.Equal(pki.Sub.GetEncoded(), ((tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)found.get(0)).getEncoded());
			}
		}

		[Fact]
		public void A_Wrong_Password_Leaves_The_Tool_Unconnected()
		{
			SearchDirectory search = new SearchDirectory(new StaticDirectoryInfo("127.0.0.1", slapd.Port, "", SlapdFixture.Admin, "wrong"), SlapdFixture.Suffix);
			Assert.False(search.isConnected());
		}
	}

	public class TimestampTests
	{
		/// <summary>A TSA certificate of the test root for the key; with a CRL address, it names where its CRL is.</summary>
		internal static Org.BouncyCastle.X509.X509Certificate TsaCertificate(TestPki pki, Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair key, string crlUrl = null)
		{
			Org.BouncyCastle.X509.X509V3CertificateGenerator generator = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
			generator.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.UtcNow.Ticks));
			generator.SetSubjectDN(new Org.BouncyCastle.Asn1.X509.X509Name("CN=Test TSA,O=Test,C=TR"));
			generator.SetIssuerDN(pki.Root.SubjectDN);
			generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
			generator.SetNotAfter(DateTime.UtcNow.AddYears(1));
			generator.SetPublicKey(key.Public);
			generator.AddExtension(Org.BouncyCastle.Asn1.X509.X509Extensions.ExtendedKeyUsage, true, new Org.BouncyCastle.Asn1.X509.ExtendedKeyUsage(Org.BouncyCastle.Asn1.X509.KeyPurposeID.id_kp_timeStamping));
			if (crlUrl != null)
				generator.AddExtension(Org.BouncyCastle.Asn1.X509.X509Extensions.CrlDistributionPoints, false, new Org.BouncyCastle.Asn1.X509.CrlDistPoint(new[] { new Org.BouncyCastle.Asn1.X509.DistributionPoint(new Org.BouncyCastle.Asn1.X509.DistributionPointName(new Org.BouncyCastle.Asn1.X509.GeneralNames(new Org.BouncyCastle.Asn1.X509.GeneralName(Org.BouncyCastle.Asn1.X509.GeneralName.UniformResourceIdentifier, crlUrl))), null, null) }));
			return generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.RootKey.Private));
		}

		private static byte[] Post(string url, byte[] body)
		{
			using (System.Net.WebClient client = new System.Net.WebClient())
			{
				client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/timestamp-query";
				return client.UploadData(url, body);
			}
		}

		[Fact]
		public void A_Timestamp_From_The_TSA_Matches_The_Request_And_Its_Signature_Holds()
		{
			using (TestPki pki = new TestPki())
			{
				Org.BouncyCastle.Crypto.AsymmetricCipherKeyPair key = TestPki.NewKey();
				pki.Server.SetTsa(TsaCertificate(pki, key), key.Private, "1.2.3.4.5", pki.Root);
				byte[] digest = System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("document"));
				tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings settings = new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSSettings(pki.Server.TsaUrl, tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.SHA256);
				tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TimeStampRequestBuilder request = new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TimeStampRequestBuilder(digest, settings);
				tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETimeStampResponse response = new tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETimeStampResponse(Post(settings.getHostUrl(), request.encode()));
				Assert.Equal(0L, response.getStatus());
				tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo info = new tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient.TSCms(response).getTSTInfo();
				Assert.Equal(digest, info.getHashedMessage());
				Assert.True(request.getRequest().nonce.value.equals(info.getNonce()));
			}
		}
	}

	public class OcspConfigurationTests
	{
		/// <summary>
		/// The configuration elements write the name and address into a document under the configuration tag;
		/// a signer entry is added under its tags (names read from OcspConfigTags at run time); the local reader
		/// reads all three back. (The creator itself cannot start: its root tag's name is lost.)
		/// </summary>
		[Fact]
		public void The_Local_Reader_Reads_Back_What_The_Elements_Wrote()
		{
			org.w3c.dom.Document document = javax.xml.parsers.DocumentBuilderFactory.newInstance().newDocumentBuilder().newDocument();
			org.w3c.dom.Element root = document.createElement("root");
			document.appendChild(root);
			root.appendChild(document.createElement(OcspConfigTags.OCSPCONFIG.getTagName()));
			new ConfigNameElement("responder-1").constructElement(document);
			new URLConfigElement("http://127.0.0.1:1/ocsp").constructElement(document);
			org.w3c.dom.Element signer = document.createElement(OcspConfigTags.SIGNER.getTagName());
			tr.gov.galrebex.renvevik.raldevia.api.common.util.XmlUtil.addElement(signer, OcspConfigTags.KEYLABEL.getTagName(), "ocsp-key");
			tr.gov.galrebex.renvevik.raldevia.api.common.util.XmlUtil.addElement(signer, OcspConfigTags.SLOTNO.getTagName(), "3");
			root.getFirstChild().appendChild(signer);
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			javax.xml.transform.TransformerFactory.newInstance().newTransformer().transform(new javax.xml.transform.dom.DOMSource(document), new javax.xml.transform.stream.StreamResult(output));

			OcspConfigurationReaderLocal reader = new OcspConfigurationReaderLocal();
			reader.read(new java.io.ByteArrayInputStream(output.toByteArray()));
			Assert.Equal("responder-1", reader.getConfigName());
			Assert.Equal("http://127.0.0.1:1/ocsp", reader.getUrl());
			Assert.Equal(1, reader.getSigners().size());
			SignerConfigElement read = (SignerConfigElement)reader.getSigners().get(0);
			Assert.Equal("ocsp-key", read.getKeyLabel());
			Assert.Equal(3L, read.getSlotNo());
			Assert.Null(reader.getDecryptor());
		}
		/// <summary>A configuration with no sign certificate entry gives an empty list of sign certificates.</summary>
		[Fact]
		public void The_Local_Reader_Gives_No_Sign_Certificates_When_None_Are_Configured()
		{
			org.w3c.dom.Document document = javax.xml.parsers.DocumentBuilderFactory.newInstance().newDocumentBuilder().newDocument();
			org.w3c.dom.Element root = document.createElement("root");
			document.appendChild(root);
			root.appendChild(document.createElement(OcspConfigTags.OCSPCONFIG.getTagName()));
			new ConfigNameElement("responder-1").constructElement(document);
			new URLConfigElement("http://127.0.0.1:1/ocsp").constructElement(document);
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			javax.xml.transform.TransformerFactory.newInstance().newTransformer().transform(new javax.xml.transform.dom.DOMSource(document), new javax.xml.transform.stream.StreamResult(output));

			OcspConfigurationReaderLocal reader = new OcspConfigurationReaderLocal();
			reader.read(new java.io.ByteArrayInputStream(output.toByteArray()));
			Assert.Equal("http://127.0.0.1:1/ocsp", reader.getUrl());
			Assert.Equal(0, reader.getOcspSignCertificates().size());
		}
	}

	public class CrlReaderTests
	{
		/// <summary>The sub-CA's CRL, listing the user certificate, saved to a file.</summary>
		private static string SavedCrl(TestPki pki, DateTime revocationTime)
		{
			pki.Server.Revoke(pki.Ee, revocationTime, 1);
			string path = Path.Combine(pki.Folder, "sub.crl");
			using (WebClient client = new WebClient())
			{
				File.WriteAllBytes(path, client.DownloadData(pki.Server.CrlUrl("sub")));
			}
			return path;
		}

		[Fact]
		public void SilOkuyucu_Finds_A_Listed_Serial_And_Checks_The_CRL_Signature()
		{
			using (TestPki pki = new TestPki())
			{
				DateTime revoked = new DateTime(DateTime.UtcNow.Year, 1, 2, 3, 4, 5, DateTimeKind.Utc);
				tr.gov.galrebex.renvevik.raldevia.api.infra.crl.SilOkuyucu reader = new tr.gov.galrebex.renvevik.raldevia.api.infra.crl.SilOkuyucu(SavedCrl(pki, revoked));
				Assert.True(reader.sildeVarMi(TestPki.E(pki.Ee)));
				Assert.Equal(new DateTimeOffset(revoked).ToUnixTimeMilliseconds(), reader.silinmeTarihiAl().getTime());
				Assert.False(reader.sildeVarMi(TestPki.E(pki.Sub)));
				Assert.Null(reader.silinmeTarihiAl());
				Assert.True(reader.silImzasiGecerliMi(TestPki.E(pki.Sub).getPublicKey()));
				Assert.False(reader.silImzasiGecerliMi(TestPki.E(pki.Root).getPublicKey()));
			}
		}

		/// <summary>A CRL whose next update lies past 2049 carries it as GeneralizedTime (RFC 5280); its listed serial is still found.</summary>
		[Fact]
		public void SilOkuyucu_Finds_A_Listed_Serial_When_Next_Update_Is_A_GeneralizedTime()
		{
			using (TestPki pki = new TestPki())
			{
				DateTime revoked = new DateTime(DateTime.UtcNow.Year, 1, 2, 3, 4, 5, DateTimeKind.Utc);
				Org.BouncyCastle.X509.X509V2CrlGenerator generator = new Org.BouncyCastle.X509.X509V2CrlGenerator();
				generator.SetIssuerDN(pki.Sub.SubjectDN);
				generator.SetThisUpdate(DateTime.UtcNow.AddHours(-1));
				generator.SetNextUpdate(new DateTime(2051, 1, 1, 0, 0, 0, DateTimeKind.Utc));
				generator.AddCrlEntry(pki.Ee.SerialNumber, revoked, 1);
				string path = Path.Combine(pki.Folder, "sub-2051.crl");
				File.WriteAllBytes(path, generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.SubKey.Private)).GetEncoded());
				tr.gov.galrebex.renvevik.raldevia.api.infra.crl.SilOkuyucu reader = new tr.gov.galrebex.renvevik.raldevia.api.infra.crl.SilOkuyucu(path);
				Assert.True(reader.sildeVarMi(TestPki.E(pki.Ee)));
				Assert.Equal(new DateTimeOffset(revoked).ToUnixTimeMilliseconds(), reader.silinmeTarihiAl().getTime());
				Assert.True(reader.silImzasiGecerliMi(TestPki.E(pki.Sub).getPublicKey()));
			}
		}

		/// <summary>A file that is not DER is refused, and the refusal leaves the shared SEQUENCE tag as it was for every later decoder.</summary>
		[Fact]
		public void SilOkuyucu_Refuses_A_PEM_CRL_And_DER_Decoding_Goes_On()
		{
			using (TestPki pki = new TestPki())
			{
				string der = SavedCrl(pki, DateTime.UtcNow.AddHours(-1));
				string pem = Path.Combine(pki.Folder, "sub.pem.crl");
				File.WriteAllText(pem, "-----BEGIN X509 CRL-----\n" + Convert.ToBase64String(File.ReadAllBytes(der), Base64FormattingOptions.InsertLineBreaks) + "\n-----END X509 CRL-----\n");
				Assert.ThrowsAny<Exception>(() => new tr.gov.galrebex.renvevik.raldevia.api.infra.crl.SilOkuyucu(pem).sildeVarMi(TestPki.E(pki.Ee)));

				Assert.True(new tr.gov.galrebex.renvevik.raldevia.api.infra.crl.SilOkuyucu(der).sildeVarMi(TestPki.E(pki.Ee)));
				Assert.Equal(0, new tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL(File.ReadAllBytes(der)).indexOf(TestPki.E(pki.Ee).getSerialNumber()));
			}
		}

		[Fact]
		public void CrlInCache_Answers_For_The_Certificates_Of_Its_Signer()
		{
			using (TestPki pki = new TestPki())
			{
				string path = SavedCrl(pki, DateTime.UtcNow.AddHours(-1));
				tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate signer = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)TestPki.E(pki.Sub).getObject();
				tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache.CrlInCache cache = new tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache.CrlInCache(new java.io.FileInputStream(path), signer);
				// A list of the same issuer signed with another key is refused and leaves the cache as it was.
				Org.BouncyCastle.X509.X509V2CrlGenerator generator = new Org.BouncyCastle.X509.X509V2CrlGenerator();
				generator.SetIssuerDN(pki.Sub.SubjectDN);
				generator.SetThisUpdate(DateTime.UtcNow);
				generator.SetNextUpdate(DateTime.UtcNow.AddDays(1));
				generator.AddCrlEntry(pki.Sub.SerialNumber, DateTime.UtcNow, 1);
				string forged = Path.Combine(pki.Folder, "forged.crl");
				File.WriteAllBytes(forged, generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pki.RootKey.Private)).GetEncoded());
				tr.gov.galrebex.renvevik.raldevia.asn.x509.Time before = cache.getThisUpdate();
				Assert.ThrowsAny<Exception>(() => cache.feedCrlCache(new java.io.FileInputStream(forged)));
				Assert.Same(before, cache.getThisUpdate());
				Assert.Equal(1, cache.getCacheSize());
				Assert.NotNull(cache.checkCertificate((tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)TestPki.E(pki.Ee).getObject()));
				Assert.Null(cache.checkCertificate(pki.Sub.SerialNumber.ToByteArray()));
				Assert.ThrowsAny<Exception>(() => cache.checkCertificate(signer));
			}
		}
	}

	public class XmlDepotTests
	{
		/// <summary>
		/// An XML depot laid out along XMLStore's own certificate path (taken from its string table at run time,
		/// never written here; a plain location path of element names), each entry holding its certificate
		/// under the value element that XmlStoreUtil fills XmlDepoSertifika's value from.
		/// </summary>
		[Fact]
		public void XMLStore_Reads_The_Certificates_Of_A_Depot()
		{
			using (TestPki pki = new TestPki())
			{
				string path = ((string[])typeof(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml.XMLStore).GetField("texts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))[7];
				string[] steps = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
				System.Xml.XmlDocument document = new System.Xml.XmlDocument();
				System.Xml.XmlNode parent = document;
				for (int i = 0; i < steps.Length - 1; i++)
				{
					parent = parent.AppendChild(document.CreateElement(steps[i]));
				}
				foreach (Org.BouncyCastle.X509.X509Certificate certificate in new[] { pki.Root, pki.Sub })
				{
					System.Xml.XmlElement entry = document.CreateElement(steps[steps.Length - 1]);
					entry.AppendChild(document.CreateElement("value")).InnerText = Convert.ToBase64String(certificate.GetEncoded());
					parent.AppendChild(entry);
				}
				tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml.XMLStore store = new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml.XMLStore(new java.io.ByteArrayInputStream(System.Text.Encoding.UTF8.GetBytes(document.OuterXml)));
				java.util.List certificates = store.getCertificates();
				Assert.Equal(2, certificates.size());
				Assert.Equal(pki.Sub.GetEncoded(), ((tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)certificates.get(1)).getEncoded());
			}
		}
	}

	public class CertStoreTests
	{
		/// <summary>
		/// The store's constructors check the licence first: here it refuses, so no store file is made, and a
		/// store finder of a validation gives no certificates instead of failing the validation.
		/// </summary>
		[Fact]
		public void The_Licence_Refuses_The_Store_Before_It_Touches_The_Disk()
		{
			using (TestPki pki = new TestPki())
			{
				string path = Path.Combine(pki.Folder, "store", "certs.db");
				Assert.Throws<tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException>(() => new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore(path, null, null));
				Assert.False(Directory.Exists(Path.GetDirectoryName(path)));
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.ValidationSystem system = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateValidation.createValidationSystem(new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy.ValidationPolicy());
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.CertificateFinderFromECertStore finder = new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.CertificateFinderFromECertStore();
				finder.setParentSystem(system);
				tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.ParameterList parameters = new tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.ParameterList();
				parameters.addParameter(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.StoreFinder.PARAM_STOREPATH, path);
				finder.setParameters(parameters);
				Assert.Null(finder.findCertificate(TestPki.E(pki.Ee)));
				Assert.False(File.Exists(path));
			}
		}
	}
}
