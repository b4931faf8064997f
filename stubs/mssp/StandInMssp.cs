// Stand-in for an operator's mobile-signature service (MSSP, ETSI TS 102 204 over SOAP): a small HTTP server on 127.0.0.1 that signs with a test key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.Oiw;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;

namespace mssp
{
    /// <summary>
    /// Answers MSS_Signature, MSS_StatusQuery and MSS_ProfileQuery (document/literal, wrapped in
    /// the operation's element) for one mobile user. The data to be signed is taken as a
    /// base64 hash; its length picks the digest (20 SHA-1, 32 SHA-256, 48 SHA-384, 64 SHA-512),
    /// and the answer is the RSA PKCS#1 v1.5 signature of its DigestInfo, made with the key it
    /// is handed. Unknown phone numbers get status 105 UNKNOWN_CLIENT. In the asynchronous
    /// client-server mode the request is answered 100 REQUEST_OK with an MSSP transaction id;
    /// the first status query on it gives 504 OUTSTANDING_TRANSACTION, the next 500 SIGNATURE.
    /// </summary>
    public sealed class StandInMssp : IDisposable
    {
        public const string Ns = "http://uri.etsi.org/TS102204/v1.1.2#";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly AsymmetricKeyParameter privateKey;
        private readonly string phoneNumber;
        private readonly string signatureProfile;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, PendingSignature> pending = new Dictionary<string, PendingSignature>();
        private Thread thread;
        private int transCounter;

        private sealed class PendingSignature
        {
            public byte[] Signature;
            public int Queries;
        }

        public StandInMssp(AsymmetricKeyParameter aPrivateKey, string aPhoneNumber, string aSignatureProfile)
        {
            privateKey = aPrivateKey;
            phoneNumber = aPhoneNumber;
            signatureProfile = aSignatureProfile;
        }

        /// <summary>Base address, e.g. http://127.0.0.1:40123/mssp/ (set by Start).</summary>
        public string Url { get; private set; }

        /// <summary>Requests seen, by operation name (MSS_Signature...).</summary>
        public readonly List<string> Operations = new List<string>();

        public void Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/mssp/";
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "stand-in MSSP" };
            thread.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception e)
                {
                    try { Write(ctx, 500, Fault(e.Message)); } catch (Exception) { }
                }
            }
        }

        private static void Write(HttpListenerContext ctx, int status, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        private static string Fault(string message)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Server</faultcode><faultstring>" + SecurityElementEscape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
        }

        private static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        private void Handle(HttpListenerContext ctx)
        {
            var doc = new XmlDocument();
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                doc.LoadXml(reader.ReadToEnd());
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", SoapNs);
            ns.AddNamespace("mss", Ns);
            XmlElement operation = null;
            foreach (XmlNode n in doc.SelectSingleNode("/soap:Envelope/soap:Body", ns).ChildNodes)
                if (n is XmlElement) { operation = (XmlElement)n; break; }
            if (operation == null)
                throw new InvalidOperationException("empty SOAP body");
            XmlElement request = null;
            foreach (XmlNode n in operation.ChildNodes)
                if (n is XmlElement) { request = (XmlElement)n; break; }
            lock (Operations)
                Operations.Add(operation.LocalName);
            string body;
            switch (operation.LocalName)
            {
                case "MSS_Signature": body = Signature(request, ns); break;
                case "MSS_StatusQuery": body = StatusQuery(request, ns); break;
                case "MSS_ProfileQuery": body = ProfileQuery(request, ns); break;
                default: throw new InvalidOperationException("unsupported operation " + operation.LocalName);
            }
            Write(ctx, 200, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
        }

        private static string Text(XmlElement e, string path, XmlNamespaceManager ns)
        {
            XmlNode n = e == null ? null : e.SelectSingleNode(path, ns);
            return n == null ? null : n.InnerText;
        }

        /// <summary>The reply's common header: versions, the request's AP_Info echoed, the MSSP's id.</summary>
        private static string Header(XmlElement request, XmlNamespaceManager ns, string extraAttributes)
        {
            var sb = new StringBuilder();
            sb.Append(" MajorVersion=\"1\" MinorVersion=\"1\"").Append(extraAttributes).Append(">");
            XmlElement ap = request == null ? null : (XmlElement)request.SelectSingleNode("mss:AP_Info", ns);
            if (ap != null)
            {
                sb.Append("<AP_Info");
                foreach (string a in new[] { "AP_ID", "AP_TransID", "AP_PWD", "Instant" })
                    if (ap.HasAttribute(a))
                        sb.Append(' ').Append(a).Append("=\"").Append(SecurityElementEscape(ap.GetAttribute(a))).Append('"');
                sb.Append("/>");
            }
            sb.Append("<MSSP_Info Instant=\"").Append(XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)).Append("\"><MSSP_ID><URI>http://127.0.0.1/mssp</URI></MSSP_ID></MSSP_Info>");
            return sb.ToString();
        }

        private static string StatusXml(string code, string message)
        {
            return "<Status><StatusCode Value=\"" + code + "\"/><StatusMessage>" + message + "</StatusMessage></Status>";
        }

        private string Signature(XmlElement request, XmlNamespaceManager ns)
        {
            string phone = Text(request, "mss:MobileUser/mss:MobileUserID", ns);
            string mode = request.GetAttribute("MessagingMode");
            string transId = "_" + Interlocked.Increment(ref transCounter);
            var sb = new StringBuilder("<MSS_SignatureResponse xmlns=\"" + Ns + "\"><MSS_SignatureResp");
            sb.Append(Header(request, ns, " MSSP_TransID=\"" + transId + "\""));
            sb.Append("<MobileUser><MobileUserID>").Append(SecurityElementEscape(phone)).Append("</MobileUserID></MobileUser>");
            if (phone != phoneNumber)
            {
                sb.Append(StatusXml("105", "UNKNOWN_CLIENT"));
            }
            else
            {
                byte[] signature = SignHash(Convert.FromBase64String(Text(request, "mss:DataToBeSigned", ns).Trim()));
                if (mode == "asynchClientServer")
                {
                    lock (pending)
                        pending[transId] = new PendingSignature { Signature = signature };
                    sb.Append(StatusXml("100", "REQUEST_OK"));
                }
                else
                {
                    sb.Append("<MSS_Signature><Base64Signature>").Append(Convert.ToBase64String(signature)).Append("</Base64Signature></MSS_Signature>");
                    sb.Append("<SignatureProfile><mssURI>").Append(SecurityElementEscape(signatureProfile)).Append("</mssURI></SignatureProfile>");
                    sb.Append(StatusXml("500", "SIGNATURE"));
                }
            }
            sb.Append("</MSS_SignatureResp></MSS_SignatureResponse>");
            return sb.ToString();
        }

        private string StatusQuery(XmlElement request, XmlNamespaceManager ns)
        {
            string transId = request.GetAttribute("MSSP_TransID");
            PendingSignature p;
            lock (pending)
            {
                pending.TryGetValue(transId, out p);
                if (p != null)
                    p.Queries++;
            }
            var sb = new StringBuilder("<MSS_StatusQueryResponse xmlns=\"" + Ns + "\"><MSS_StatusResp");
            sb.Append(Header(request, ns, ""));
            if (p == null)
            {
                sb.Append(StatusXml("101", "WRONG_PARAM"));
            }
            else if (p.Queries < 2)
            {
                sb.Append(StatusXml("504", "OUTSTANDING_TRANSACTION"));
            }
            else
            {
                sb.Append("<MobileUser><MobileUserID>").Append(SecurityElementEscape(phoneNumber)).Append("</MobileUserID></MobileUser>");
                sb.Append("<MSS_Signature><Base64Signature>").Append(Convert.ToBase64String(p.Signature)).Append("</Base64Signature></MSS_Signature>");
                sb.Append(StatusXml("500", "SIGNATURE"));
            }
            sb.Append("</MSS_StatusResp></MSS_StatusQueryResponse>");
            return sb.ToString();
        }

        private string ProfileQuery(XmlElement request, XmlNamespaceManager ns)
        {
            string phone = Text(request, "mss:MobileUser/mss:MobileUserID", ns);
            var sb = new StringBuilder("<MSS_ProfileQueryResponse xmlns=\"" + Ns + "\"><MSS_ProfileResp");
            sb.Append(Header(request, ns, ""));
            if (phone != phoneNumber)
            {
                sb.Append(StatusXml("105", "UNKNOWN_CLIENT"));
            }
            else
            {
                sb.Append("<SignatureProfile><mssURI>").Append(SecurityElementEscape(signatureProfile)).Append("</mssURI></SignatureProfile>");
                sb.Append(StatusXml("100", "REQUEST_OK"));
            }
            sb.Append("</MSS_ProfileResp></MSS_ProfileQueryResponse>");
            return sb.ToString();
        }

        private byte[] SignHash(byte[] hash)
        {
            DerObjectIdentifier oid;
            switch (hash.Length)
            {
                case 20: oid = OiwObjectIdentifiers.IdSha1; break;
                case 32: oid = NistObjectIdentifiers.IdSha256; break;
                case 48: oid = NistObjectIdentifiers.IdSha384; break;
                case 64: oid = NistObjectIdentifiers.IdSha512; break;
                default: throw new ArgumentException("unexpected hash length " + hash.Length);
            }
            byte[] digestInfo = new DigestInfo(new AlgorithmIdentifier(oid, DerNull.Instance), hash).GetDerEncoded();
            var rsa = new Pkcs1Encoding(new RsaBlindedEngine());
            rsa.Init(true, privateKey);
            return rsa.ProcessBlock(digestInfo, 0, digestInfo.Length);
        }
    }
}
