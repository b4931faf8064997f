using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace Security.Tests
{
	/// <summary>005's jobs that run here.</summary>
	[Collection("CommonSerial")]
	public class ProgramTests
	{
		[Fact]
		public void UpdateSertifikaDeposuDownloadsTheDepotFromTheConfiguredAddressIntoItsFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "depo-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "sertifika deposu", ".sertifikadeposu"));
			string old = Environment.CurrentDirectory;
			byte[] depot = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><depo/>");
			using (var listener = new HttpListener())
			{
				listener.Prefixes.Add("http://127.0.0.1:18080/depo/");
				listener.Start();
				string asked = null;
				var server = new Thread(() =>
				{
					HttpListenerContext context = listener.GetContext();
					asked = context.Request.Url.AbsolutePath;
					context.Response.OutputStream.Write(depot, 0, depot.Length);
					context.Response.Close();
				});
				server.Start();
				try
				{
					Environment.CurrentDirectory = dir;
					PdfSignerCoreLibrary.FileUpdater.UpdateSertifikaDeposu();
				}
				finally
				{
					Environment.CurrentDirectory = old;
				}
				server.Join(10000);
				Assert.Equal("/depo/SertifikaDeposu.xml", asked);
			}
			Assert.Equal(depot, File.ReadAllBytes(Path.Combine(dir, "sertifika deposu", ".sertifikadeposu", "SertifikaDeposu.xml")));
		}

		private static void Set(object target, string field, object value)
		{
			typeof(PdfSignerCoreLibrary.Signer.PAdES.Upgrade).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
		}

		/// <summary>
		/// 005's Upgrade signs the shipped sample PDF through the PAdES container. The test begins behind the
		/// constructor (its licence load and its card manager): it hands Upgrade the settings, context, certificate and
		/// signer that the constructor would have set, with a PFX key of the test PKI in place of the card.
		/// </summary>
		[Fact]
		public void UpgradeSignsTheInputPdfWithTheCertificateItWasGiven()
		{
			using (TestPki pki = new TestPki())
			{
				byte[] input = File.ReadAllBytes(Path.Combine(PadesTests.RepositoryRoot(), "005_PdfSignerCoreLibrary", "testdata", "sample.pdf"));
				var upgrade = (PdfSignerCoreLibrary.Signer.PAdES.Upgrade)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PdfSignerCoreLibrary.Signer.PAdES.Upgrade));
				var context = new tr.gov.galrebex.renvevik.raldevia.api.pades.PAdESContext();
				context.getConfig().getCertificateValidationConfig().setValidateCertificateBeforeSigning(false);
				Set(upgrade, "_app", new PdfSignerCoreLibrary.DataTransferObjects.App { INPUT_FILE = input }.TransferToJava());
				Set(null, "_pAdESContext", context);
				Set(upgrade, "_eCertificate", TestPki.E(pki.Ee));
				Set(upgrade, "_signer", PadesTests.Pfx(pki.EeKey, pki.Ee));

				byte[] signed = upgrade.SignAndReturnByteArray();

				Assert.Equal(input, signed.Take(input.Length).ToArray());
				var read = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFactory.readContainer(tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat.PAdES, new java.io.ByteArrayInputStream(signed), context);
				Assert.Equal(1, read.getSignatures().size());
				Assert.Equal(pki.Ee.SerialNumber.ToString(), ((tr.gov.galrebex.renvevik.raldevia.api.signature.Signature)read.getSignatures().get(0)).getSignerCertificate().getSerialNumber().ToString());
			}
		}
	}
}
