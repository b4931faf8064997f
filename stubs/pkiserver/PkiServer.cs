// Stand-in for the outside timestamp server (RFC 3161), OCSP responder and CRL/certificate download servers: one HttpListener on 127.0.0.1 answering with BouncyCastle for a test PKI it is handed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Ocsp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Ocsp;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.Utilities.Collections;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;

namespace pkiserver
{
	/// <summary>
	/// A small HTTP server on 127.0.0.1 (free port) for a test PKI:
	///   GET  /cert/{name}.crt  the CA certificate (DER)
	///   GET  /crl/{name}.crl   a CRL of that CA, signed now, listing the certificates revoked so far
	///   POST /ocsp             an OCSP response for every certificate asked, from the CA that issued it
	///   POST /tsa              an RFC 3161 timestamp response from the TSA key
	/// </summary>
	public sealed class PkiServer : IDisposable
	{
		private sealed class Ca
		{
			public X509Certificate Cert;
			public AsymmetricKeyParameter Key;
			public readonly List<Tuple<BigInteger, DateTime, int>> Revoked = new List<Tuple<BigInteger, DateTime, int>>();
			public int CrlNumber;
		}

		private readonly HttpListener listener;
		private readonly Thread thread;
		private readonly object sync = new object();
		private readonly Dictionary<string, Ca> cas = new Dictionary<string, Ca>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, int> hits = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		private X509Certificate tsaCert;
		private AsymmetricKeyParameter tsaKey;
		private X509Certificate[] tsaChain;
		private string tsaPolicy = "1.2.3.4.1";
		private long tsaSerial = 1;
		private volatile bool running = true;

		/// <summary>Signature algorithm of CRLs, OCSP responses and timestamps.</summary>
		private const string SignatureAlgorithm = "SHA256WithRSA";


		public PkiServer()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			BaseUrl = "http://127.0.0.1:" + Port + "/";
			listener = new HttpListener();
			listener.Prefixes.Add(BaseUrl);
			listener.Start();
			thread = new Thread(Loop) { IsBackground = true, Name = "pkiserver" };
			thread.Start();
		}

		public int Port { get; private set; }

		/// <summary>http://127.0.0.1:port/</summary>
		public string BaseUrl { get; private set; }

		public string CertUrl(string caName) { return BaseUrl + "cert/" + caName + ".crt"; }

		public string CrlUrl(string caName) { return BaseUrl + "crl/" + caName + ".crl"; }

		public string OcspUrl { get { return BaseUrl + "ocsp"; } }

		public string TsaUrl { get { return BaseUrl + "tsa"; } }

		/// <summary>Hands the server a CA: its certificate is served, its CRLs and OCSP answers are signed with its key.</summary>
		public void AddCa(string name, X509Certificate cert, AsymmetricKeyParameter key)
		{
			lock (sync) { cas[name] = new Ca { Cert = cert, Key = key }; }
		}

		/// <summary>Marks a certificate revoked on its issuer's CRL and OCSP answers.</summary>
		public void Revoke(X509Certificate cert, DateTime revocationTime, int reason)
		{
			lock (sync)
			{
				Ca ca = FindIssuer(cert);
				if (ca == null) throw new ArgumentException("issuer of the certificate was not handed to the server");
				ca.Revoked.Add(Tuple.Create(cert.SerialNumber, revocationTime.ToUniversalTime(), reason));
			}
		}

		/// <summary>Hands the server the TSA's key and certificate (which must carry the critical timeStamping extended key usage).</summary>
		public void SetTsa(X509Certificate cert, AsymmetricKeyParameter key, string policyOid, params X509Certificate[] chain)
		{
			lock (sync)
			{
				tsaCert = cert;
				tsaKey = key;
				if (policyOid != null) tsaPolicy = policyOid;
				tsaChain = chain;
			}
		}

		/// <summary>How many requests reached a path ("ocsp", "crl/ca.crl"...).</summary>
		public int Hits(string path)
		{
			lock (sync) { int n; return hits.TryGetValue(Normalize(path), out n) ? n : 0; }
		}

		private static string Normalize(string path)
		{
			return path.Trim('/');
		}

		private DateTime Clock()
		{
			return DateTime.UtcNow;
		}

		private void Loop()
		{
			while (running)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					if (!running) return;
					continue;
				}
				ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
			}
		}

		private void Serve(HttpListenerContext context)
		{
			HttpListenerResponse response = context.Response;
			try
			{
				string path = Normalize(Uri.UnescapeDataString(context.Request.Url.AbsolutePath));
				byte[] request = ReadAll(context.Request.InputStream);
				lock (sync)
				{
					int n;
					hits.TryGetValue(path, out n);
					hits[path] = n + 1;
				}
				byte[] body;
				string type;
				if (!Answer(context.Request.HttpMethod, path, request, out body, out type))
				{
					response.StatusCode = 404;
					response.Close();
					return;
				}
				response.StatusCode = 200;
				response.ContentType = type;
				response.ContentLength64 = body.Length;
				response.OutputStream.Write(body, 0, body.Length);
				response.Close();
			}
			catch (Exception e)
			{
				try
				{
					byte[] message = System.Text.Encoding.UTF8.GetBytes(e.ToString());
					response.StatusCode = 500;
					response.ContentType = "text/plain";
					response.OutputStream.Write(message, 0, message.Length);
					response.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		private static byte[] ReadAll(Stream input)
		{
			MemoryStream memory = new MemoryStream();
			input.CopyTo(memory);
			return memory.ToArray();
		}

		private bool Answer(string method, string path, byte[] request, out byte[] body, out string type)
		{
			body = null;
			type = null;
			lock (sync)
			{
				if (path.StartsWith("cert/", StringComparison.OrdinalIgnoreCase) && path.EndsWith(".crt", StringComparison.OrdinalIgnoreCase))
				{
					Ca ca;
					if (!cas.TryGetValue(path.Substring(5, path.Length - 9), out ca)) return false;
					body = ca.Cert.GetEncoded();
					type = "application/pkix-cert";
					return true;
				}
				if (path.StartsWith("crl/", StringComparison.OrdinalIgnoreCase) && path.EndsWith(".crl", StringComparison.OrdinalIgnoreCase))
				{
					Ca ca;
					if (!cas.TryGetValue(path.Substring(4, path.Length - 8), out ca)) return false;
					body = MakeCrl(ca).GetEncoded();
					type = "application/pkix-crl";
					return true;
				}
				if (path.Equals("ocsp", StringComparison.OrdinalIgnoreCase) && method == "POST")
				{
					body = AnswerOcsp(request);
					type = "application/ocsp-response";
					return true;
				}
				if (path.Equals("tsa", StringComparison.OrdinalIgnoreCase) && method == "POST")
				{
					body = AnswerTimestamp(request);
					type = "application/timestamp-reply";
					return true;
				}
			}
			return false;
		}

		private Ca FindIssuer(X509Certificate cert)
		{
			foreach (Ca ca in cas.Values)
			{
				if (!ca.Cert.SubjectDN.Equivalent(cert.IssuerDN)) continue;
				try
				{
					cert.Verify(ca.Cert.GetPublicKey());
					return ca;
				}
				catch (Exception)
				{
				}
			}
			return null;
		}

		/// <summary>A CRL of the CA as of now: this update now, next update a day later.</summary>
		private X509Crl MakeCrl(Ca ca)
		{
			DateTime now = Clock();
			X509V2CrlGenerator generator = new X509V2CrlGenerator();
			generator.SetIssuerDN(ca.Cert.SubjectDN);
			generator.SetThisUpdate(now);
			generator.SetNextUpdate(now.AddDays(1));
			foreach (Tuple<BigInteger, DateTime, int> entry in ca.Revoked)
			{
				generator.AddCrlEntry(entry.Item1, entry.Item2, entry.Item3);
			}
			generator.AddExtension(X509Extensions.AuthorityKeyIdentifier, false, new AuthorityKeyIdentifierStructure(ca.Cert));
			ca.CrlNumber++;
			generator.AddExtension(X509Extensions.CrlNumber, false, new CrlNumber(BigInteger.ValueOf(ca.CrlNumber)));
			return generator.Generate(new Asn1SignatureFactory(SignatureAlgorithm, ca.Key));
		}

		private byte[] AnswerOcsp(byte[] encoded)
		{
			OcspReq request;
			try
			{
				request = new OcspReq(encoded);
			}
			catch (Exception)
			{
				return new OCSPRespGenerator().Generate(OcspRespStatus.MalformedRequest, null).GetEncoded();
			}
			Req[] list = request.GetRequestList();
			Ca signer = null;
			List<Tuple<CertificateID, CertificateStatus>> answers = new List<Tuple<CertificateID, CertificateStatus>>();
			foreach (Req one in list)
			{
				CertificateID id = one.GetCertID();
				Ca issuer = null;
				foreach (Ca ca in cas.Values)
				{
					if (id.MatchesIssuer(ca.Cert))
					{
						issuer = ca;
						break;
					}
				}
				if (issuer == null)
				{
					answers.Add(Tuple.Create(id, (CertificateStatus)new UnknownStatus()));
					continue;
				}
				signer = signer ?? issuer;
				CertificateStatus status = CertificateStatus.Good;
				foreach (Tuple<BigInteger, DateTime, int> entry in issuer.Revoked)
				{
					if (entry.Item1.Equals(id.SerialNumber))
					{
						status = new RevokedStatus(entry.Item2, entry.Item3);
						break;
					}
				}
				answers.Add(Tuple.Create(id, status));
			}
			if (signer == null)
			{
				return new OCSPRespGenerator().Generate(OcspRespStatus.Unauthorized, null).GetEncoded();
			}
			DateTime now = Clock();
			BasicOcspRespGenerator generator = new BasicOcspRespGenerator(new RespID(signer.Cert.SubjectDN));
			foreach (Tuple<CertificateID, CertificateStatus> answer in answers)
			{
				generator.AddResponse(answer.Item1, answer.Item2, now, now.AddDays(1), null);
			}
			X509Extensions requestExtensions = request.RequestExtensions;
			if (requestExtensions != null)
			{
				X509Extension nonce = requestExtensions.GetExtension(OcspObjectIdentifiers.PkixOcspNonce);
				if (nonce != null)
				{
					Dictionary<DerObjectIdentifier, X509Extension> extensions = new Dictionary<DerObjectIdentifier, X509Extension>();
					extensions[OcspObjectIdentifiers.PkixOcspNonce] = nonce;
					generator.SetResponseExtensions(new X509Extensions(extensions));
				}
			}
			BasicOcspResp basic = generator.Generate(new Asn1SignatureFactory(SignatureAlgorithm, signer.Key), new X509Certificate[] { signer.Cert }, now);
			return new OCSPRespGenerator().Generate(OcspRespStatus.Successful, basic).GetEncoded();
		}

		private byte[] AnswerTimestamp(byte[] encoded)
		{
			TimeStampRequest request = new TimeStampRequest(encoded);
			if (tsaKey == null)
			{
				throw new InvalidOperationException("no TSA key handed to the server");
			}
			TimeStampTokenGenerator tokens = new TimeStampTokenGenerator(tsaKey, tsaCert, TspAlgorithms.Sha256, tsaPolicy);
			List<X509Certificate> certificates = new List<X509Certificate> { tsaCert };
			if (tsaChain != null) certificates.AddRange(tsaChain);
			tokens.SetCertificates(CollectionUtilities.CreateStore(certificates));
			TimeStampResponseGenerator responses = new TimeStampResponseGenerator(tokens, TspAlgorithms.Allowed);
			TimeStampResponse response = responses.Generate(request, BigInteger.ValueOf(Interlocked.Increment(ref tsaSerial)), Clock());
			return response.GetEncoded();
		}

		public void Dispose()
		{
			running = false;
			try
			{
				listener.Stop();
				listener.Close();
			}
			catch (Exception)
			{
			}
		}
	}
}
