// Host of the stand-in TSA/OCSP/CRL server (stubs/pkiserver, compiled into tr.dll) for a run of the programs:
// built and started by ready-run.sh, not part of any project.
using System;
using System.IO;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

internal static class PkiHost
{
	// PkiHost DIR: serves the CA DIR/ca.crt (key DIR/ca.key, PKCS#8 DER) as "ca" and stamps with DIR/tsa.crt / DIR/tsa.key;
	// writes its base URL to DIR/server-url and runs until killed.
	private static void Main(string[] args)
	{
		string dir = args[0];
		X509CertificateParser parser = new X509CertificateParser();
		X509Certificate ca = parser.ReadCertificate(File.ReadAllBytes(Path.Combine(dir, "ca.crt")));
		X509Certificate tsa = parser.ReadCertificate(File.ReadAllBytes(Path.Combine(dir, "tsa.crt")));
		pkiserver.PkiServer server = new pkiserver.PkiServer();
		server.AddCa("ca", ca, PrivateKeyFactory.CreateKey(File.ReadAllBytes(Path.Combine(dir, "ca.key"))));
		server.SetTsa(tsa, PrivateKeyFactory.CreateKey(File.ReadAllBytes(Path.Combine(dir, "tsa.key"))), null, ca);
		File.WriteAllText(Path.Combine(dir, "server-url"), server.BaseUrl);
		Console.WriteLine(server.BaseUrl);
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
	}
}
