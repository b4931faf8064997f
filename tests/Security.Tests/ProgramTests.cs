using System;
using System.IO;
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
	}
}
