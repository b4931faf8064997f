// Stand-in for java.net (URI, URL, URLConnection, HttpURLConnection, InetAddress, URLEncoder/Decoder), over System.Uri and System.Net.
using java.lang;

namespace java.net
{
	/// <summary>java.net.URI over System.Uri (relative references kept as text).</summary>
	[global::System.Serializable]
	public sealed class URI : java.lang.Object, Comparable, java.io.Serializable.__Interface
	{
		private readonly string str;
		private readonly string scheme, authority, userInfo, host, path, query, fragment, schemeSpecific;
		private readonly int port = -1;

		public URI(string s)
		{
			if (s == null) throw new NullPointerException();
			str = s;
			// RFC 3986 appendix B
			var m = global::System.Text.RegularExpressions.Regex.Match(s, @"^(([^:/?#]+):)?(//([^/?#]*))?([^?#]*)(\?([^#]*))?(#(.*))?$");
			if (!m.Success || s.IndexOf(' ') >= 0) throw new URISyntaxException(s, "Illegal character in path", s.IndexOf(' '));
			scheme = m.Groups[2].Success ? m.Groups[2].Value : null;
			if (scheme != null && !global::System.Text.RegularExpressions.Regex.IsMatch(scheme, "^[A-Za-z][A-Za-z0-9+.-]*$")) throw new URISyntaxException(s, "Illegal character in scheme name", 0);
			authority = m.Groups[3].Success ? m.Groups[4].Value : null;
			path = m.Groups[5].Value;
			query = m.Groups[6].Success ? m.Groups[7].Value : null;
			fragment = m.Groups[8].Success ? m.Groups[9].Value : null;
			int hashAt = s.IndexOf('#');
			schemeSpecific = scheme == null ? (hashAt >= 0 ? s.Substring(0, hashAt) : s) : (hashAt >= 0 ? s.Substring(scheme.Length + 1, hashAt - scheme.Length - 1) : s.Substring(scheme.Length + 1));
			if (authority != null)
			{
				string a = authority;
				int at = a.LastIndexOf('@');
				if (at >= 0) { userInfo = a.Substring(0, at); a = a.Substring(at + 1); }
				int colon = a.LastIndexOf(':');
				if (colon >= 0 && a.IndexOf(']') < colon)
				{
					int pt;
					if (int.TryParse(a.Substring(colon + 1), out pt)) port = pt;
					a = a.Substring(0, colon);
				}
				host = a.Length > 0 ? a : null;
			}
			if (scheme != null && authority == null && path.Length == 0 && schemeSpecific.Length == 0) throw new URISyntaxException(s, "Expected scheme-specific part", scheme.Length + 1);
		}
		public URI(string scheme, string ssp, string fragment) : this(build(scheme, null, null, ssp, null, fragment)) { }
		public URI(string scheme, string host, string path, string fragment) : this(build(scheme, host == null ? null : "//" + host, path, null, null, fragment)) { }
		public URI(string scheme, string authority, string path, string query, string fragment) : this(build(scheme, authority == null ? null : "//" + authority, path, null, query, fragment)) { }
		public URI(string scheme, string userInfo, string host, int port, string path, string query, string fragment)
			: this(build(scheme, host == null ? null : "//" + (userInfo != null ? userInfo + "@" : "") + host + (port >= 0 ? ":" + port : ""), path, null, query, fragment)) { }

		private static string build(string scheme, string auth, string path, string ssp, string query, string fragment)
		{
			var sb = new global::System.Text.StringBuilder();
			if (scheme != null) sb.Append(scheme).Append(':');
			if (ssp != null) sb.Append(quote(ssp, true));
			else
			{
				if (auth != null) sb.Append(auth);
				if (path != null) sb.Append(quote(path, false));
				if (query != null) sb.Append('?').Append(quote(query, true));
			}
			if (fragment != null) sb.Append('#').Append(quote(fragment, true));
			return sb.ToString();
		}

		private static string quote(string s, bool allowQ)
		{
			var sb = new global::System.Text.StringBuilder();
			foreach (char c in s)
			{
				if (c <= ' ' || c == '"' || c == '<' || c == '>' || c == '\\' || c == '^' || c == '`' || c == '{' || c == '|' || c == '}' || c == '%' && false || (!allowQ && c == '?'))
				{
					foreach (byte b in global::System.Text.Encoding.UTF8.GetBytes(c.ToString())) sb.Append('%').Append(b.ToString("X2"));
				}
				else if (c > 0x7f) { foreach (byte b in global::System.Text.Encoding.UTF8.GetBytes(c.ToString())) sb.Append('%').Append(b.ToString("X2")); }
				else sb.Append(c);
			}
			return sb.ToString();
		}

		public static URI create(string s)
		{
			try { return new URI(s); }
			catch (URISyntaxException e) { throw new IllegalArgumentException(e.getMessage(), e); }
		}

		public string getScheme() { return scheme; }
		public string getSchemeSpecificPart() { return decode(schemeSpecific); }
		public string getRawSchemeSpecificPart() { return schemeSpecific; }
		public string getAuthority() { return decode(authority); }
		public string getRawAuthority() { return authority; }
		public string getUserInfo() { return decode(userInfo); }
		public string getHost() { return host; }
		public int getPort() { return port; }
		public string getPath() { return scheme != null && authority == null && !path.StartsWith("/") ? null : decode(path); }
		public string getRawPath() { return path; }
		public string getQuery() { return decode(query); }
		public string getRawQuery() { return query; }
		public string getFragment() { return decode(fragment); }
		public string getRawFragment() { return fragment; }
		public bool isAbsolute() { return scheme != null; }
		public bool isOpaque() { return scheme != null && !schemeSpecific.StartsWith("/"); }

		private static string decode(string s) { return s == null ? null : global::System.Uri.UnescapeDataString(s); }

		public URI normalize()
		{
			if (isOpaque() || path.Length == 0) return this;
			string np = removeDots(path);
			if (np == path) return this;
			return new URI(build(scheme, authority == null ? null : "//" + authority, null, null, null, null) + np + (query != null ? "?" + query : "") + (fragment != null ? "#" + fragment : ""));
		}

		private static string removeDots(string p)
		{
			var segs = new global::System.Collections.Generic.List<string>(p.Split('/'));
			var outp = new global::System.Collections.Generic.List<string>();
			bool abs = p.StartsWith("/");
			for (int i = 0; i < segs.Count; i++)
			{
				string s = segs[i];
				if (s == ".") { if (i == segs.Count - 1) outp.Add(""); continue; }
				if (s == "..")
				{
					if (outp.Count > (abs ? 1 : 0) && outp[outp.Count - 1] != "..") { outp.RemoveAt(outp.Count - 1); if (i == segs.Count - 1) outp.Add(""); }
					else if (!abs) outp.Add("..");
					continue;
				}
				outp.Add(s);
			}
			return string.Join("/", outp);
		}

		public URI resolve(string s) { return resolve(create(s)); }
		public URI resolve(URI r)
		{
			if (r.scheme != null || isOpaque()) return r;
			if (r.scheme == null && r.authority == null && r.path.Length == 0 && r.fragment != null && r.query == null)
				return new URI(str.Split('#')[0] + "#" + r.fragment);
			string rs = build(scheme, null, null, null, null, null);
			if (r.authority != null) return new URI(rs + "//" + r.authority + r.path + (r.query != null ? "?" + r.query : "") + (r.fragment != null ? "#" + r.fragment : ""));
			string np;
			if (r.path.StartsWith("/")) np = r.path;
			else if (r.path.Length == 0) np = path;
			else
			{
				int i = path.LastIndexOf('/');
				np = (i >= 0 ? path.Substring(0, i + 1) : (authority != null ? "/" : "")) + r.path;
			}
			string q = r.path.Length == 0 && r.query == null ? query : r.query;
			return new URI(rs + (authority != null ? "//" + authority : "") + removeDots(np) + (q != null ? "?" + q : "") + (r.fragment != null ? "#" + r.fragment : ""));
		}

		public URI relativize(URI u)
		{
			if (isOpaque() || u.isOpaque()) return u;
			if (!string.Equals(scheme, u.scheme, global::System.StringComparison.OrdinalIgnoreCase) || authority != u.authority) return u;
			string bp = path.EndsWith("/") ? path : path + "/";
			if (!u.path.StartsWith(bp) && u.path != path) return u;
			string rp = u.path == path ? "" : u.path.Substring(bp.Length);
			return new URI(rp + (u.query != null ? "?" + u.query : "") + (u.fragment != null ? "#" + u.fragment : ""));
		}

		public URL toURL()
		{
			if (!isAbsolute()) throw new IllegalArgumentException("URI is not absolute");
			return new URL(toString());
		}
		public string toASCIIString() { return str; }
		public override string toString() { return str; }
		public override bool equals(object o) { return o is URI u && u.str == str; }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(str); }
		public int compareTo(object o) { return string.CompareOrdinal(str, ((URI)o).str); }
	}

	/// <summary>java.net.URL: a parsed absolute URL that opens connections through System.Net.</summary>
	[global::System.Serializable]
	public sealed class URL : java.lang.Object, java.io.Serializable.__Interface
	{
		private readonly string spec;
		private readonly string protocol, host, file, path, query, @ref, authority, userInfo;
		private readonly int port = -1;

		public URL(string spec) : this(null, spec) { }
		public URL(URL context, string spec)
		{
			if (spec == null) throw new MalformedURLException("null");
			string s = spec.Trim();
			if (context != null && !global::System.Text.RegularExpressions.Regex.IsMatch(s, "^[A-Za-z][A-Za-z0-9+.-]*:"))
				s = context.toURI0().resolve(URI.create(s.Replace(" ", "%20"))).toString();
			int colon = s.IndexOf(':');
			if (colon <= 0) throw new MalformedURLException("no protocol: " + spec);
			protocol = s.Substring(0, colon).ToLowerInvariant();
			if (!known(protocol)) throw new MalformedURLException("unknown protocol: " + protocol);
			string rest = s.Substring(colon + 1);
			int hash = rest.IndexOf('#');
			if (hash >= 0) { @ref = rest.Substring(hash + 1); rest = rest.Substring(0, hash); }
			if (rest.StartsWith("//"))
			{
				int slash = rest.IndexOfAny(new[] { '/', '?' }, 2);
				authority = slash < 0 ? rest.Substring(2) : rest.Substring(2, slash - 2);
				rest = slash < 0 ? "" : rest.Substring(slash);
				string a = authority;
				int at = a.LastIndexOf('@');
				if (at >= 0) { userInfo = a.Substring(0, at); a = a.Substring(at + 1); }
				int pc = a.LastIndexOf(':');
				if (pc >= 0 && a.IndexOf(']') < pc)
				{
					string ps = a.Substring(pc + 1);
					if (ps.Length > 0)
					{
						if (!int.TryParse(ps, out port)) throw new MalformedURLException("For input string: \"" + ps + "\"");
					}
					a = a.Substring(0, pc);
				}
				host = a;
			}
			else host = "";
			file = rest;
			int q = rest.IndexOf('?');
			path = q >= 0 ? rest.Substring(0, q) : rest;
			query = q >= 0 ? rest.Substring(q + 1) : null;
			this.spec = protocol + ":" + (authority != null ? "//" + authority : "") + file + (@ref != null ? "#" + @ref : "");
		}
		public URL(string protocol, string host, int port, string file) : this(protocol + "://" + host + (port >= 0 ? ":" + port : "") + file) { }
		public URL(string protocol, string host, string file) : this(protocol, host, -1, file) { }

		private static bool known(string p) { return p == "http" || p == "https" || p == "file" || p == "ftp" || p == "jar" || p == "ldap" || p == "mailto"; }

		public string getProtocol() { return protocol; }
		public string getHost() { return host; }
		public int getPort() { return port; }
		public int getDefaultPort() { return protocol == "http" ? 80 : protocol == "https" ? 443 : protocol == "ftp" ? 21 : protocol == "ldap" ? 389 : -1; }
		public string getFile() { return file; }
		public string getPath() { return path; }
		public string getQuery() { return query; }
		public string getRef() { return @ref; }
		public string getAuthority() { return authority; }
		public string getUserInfo() { return userInfo; }
		public string toExternalForm() { return spec; }
		public override string toString() { return spec; }
		private URI toURI0() { return URI.create(spec.Replace(" ", "%20")); }
		public URI toURI() { return new URI(spec); }
		public override bool equals(object o) { return o is URL u && u.spec == spec; }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(spec); }

		public URLConnection openConnection()
		{
			if (protocol == "http" || protocol == "https") return new HttpURLConnectionImpl(this);
			if (protocol == "file") return new FileURLConnection(this);
			throw new java.io.IOException("unsupported protocol: " + protocol);
		}
		public URLConnection openConnection(Proxy proxy) { return openConnection(); }
		public java.io.InputStream openStream() { return openConnection().getInputStream(); }
	}

	public class Proxy : java.lang.Object
	{
		public static readonly Proxy NO_PROXY = new Proxy();
	}

	/// <summary>java.net.URLConnection base: request properties, timeouts, content-type guessing.</summary>
	public abstract class URLConnection : java.lang.Object
	{
		protected internal URL url;
		protected internal bool doInput = true, doOutput, useCaches = true, allowUserInteraction, connected;
		protected internal int connectTimeout, readTimeout;
		protected internal readonly java.util.LinkedHashMap requestProperties = new java.util.LinkedHashMap();

		protected URLConnection(URL url) { this.url = url; }
		public abstract void connect();
		public virtual URL getURL() { return url; }
		public virtual void setDoInput(bool v) { doInput = v; }
		public virtual bool getDoInput() { return doInput; }
		public virtual void setDoOutput(bool v) { doOutput = v; }
		public virtual bool getDoOutput() { return doOutput; }
		public virtual void setUseCaches(bool v) { useCaches = v; }
		public virtual void setAllowUserInteraction(bool v) { allowUserInteraction = v; }
		public virtual void setConnectTimeout(int t) { if (t < 0) throw new IllegalArgumentException("timeout can not be negative"); connectTimeout = t; }
		public virtual int getConnectTimeout() { return connectTimeout; }
		public virtual void setReadTimeout(int t) { if (t < 0) throw new IllegalArgumentException("timeout can not be negative"); readTimeout = t; }
		public virtual int getReadTimeout() { return readTimeout; }
		public virtual void setRequestProperty(string key, string value)
		{
			if (connected) throw new IllegalStateException("Already connected");
			if (key == null) throw new NullPointerException("key is null");
			requestProperties.put(key, value);
		}
		public virtual void addRequestProperty(string key, string value) { setRequestProperty(key, value); }
		public virtual string getRequestProperty(string key) { return (string)requestProperties.get(key); }
		public virtual java.io.InputStream getInputStream() { throw new UnknownServiceException("protocol doesn't support input"); }
		public virtual java.io.OutputStream getOutputStream() { throw new UnknownServiceException("protocol doesn't support output"); }
		public virtual string getHeaderField(string name) { return null; }
		public virtual string getHeaderField(int n) { return null; }
		public virtual string getHeaderFieldKey(int n) { return null; }
		public virtual string getContentType() { return getHeaderField("content-type"); }
		public virtual int getContentLength() { string v = getHeaderField("content-length"); int n; return v != null && int.TryParse(v, out n) ? n : -1; }
		public virtual long getContentLengthLong() { return getContentLength(); }
		public virtual string getContentEncoding() { return getHeaderField("content-encoding"); }

		public static string guessContentTypeFromName(string fname)
		{
			if (fname == null) return null;
			int dot = fname.LastIndexOf('.');
			string ext = dot >= 0 ? fname.Substring(dot + 1).ToLowerInvariant() : "";
			switch (ext)
			{
				case "xml": return "application/xml";
				case "txt": case "text": case "java": case "c": case "h": return "text/plain";
				case "htm": case "html": return "text/html";
				case "pdf": return "application/pdf";
				case "gif": return "image/gif";
				case "jpg": case "jpeg": case "jpe": return "image/jpeg";
				case "png": return "image/png";
				case "zip": return "application/zip";
				case "json": return "application/json";
				case "bmp": return "image/bmp";
				case "tif": case "tiff": return "image/tiff";
				case "doc": return "application/msword";
				case "rtf": return "application/rtf";
			}
			return null;
		}

		public static string guessContentTypeFromStream(java.io.InputStream @is)
		{
			if (!@is.markSupported()) return null;
			@is.mark(16);
			int[] c = new int[12];
			for (int i = 0; i < c.Length; i++) c[i] = @is.read();
			@is.reset();
			if (c[0] == 0xCA && c[1] == 0xFE && c[2] == 0xBA && c[3] == 0xBE) return "application/java-vm";
			if (c[0] == 0xAC && c[1] == 0xED) return "application/x-java-serialized-object";
			if (c[0] == '<')
			{
				if (c[1] == '!' || (c[1] == 'h' && c[2] == 't' && c[3] == 'm' && c[4] == 'l') || (c[1] == 'H' && c[2] == 'T' && c[3] == 'M' && c[4] == 'L')
					|| (c[1] == 'h' && c[2] == 'e' && c[3] == 'a' && c[4] == 'd') || (c[1] == 'b' && c[2] == 'o' && c[3] == 'd' && c[4] == 'y')) return "text/html";
				if (c[1] == '?' && c[2] == 'x' && c[3] == 'm' && c[4] == 'l' && c[5] == ' ') return "application/xml";
			}
			if (c[0] == 0xef && c[1] == 0xbb && c[2] == 0xbf && c[3] == '<' && c[4] == '?' && c[5] == 'x') return "application/xml";
			if (c[0] == 0xfe && c[1] == 0xff && c[2] == 0 && c[3] == '<' && c[4] == 0 && c[5] == '?' && c[6] == 0 && c[7] == 'x') return "application/xml";
			if (c[0] == 0xff && c[1] == 0xfe && c[2] == '<' && c[3] == 0 && c[4] == '?' && c[5] == 0 && c[6] == 'x') return "application/xml";
			if (c[0] == 'G' && c[1] == 'I' && c[2] == 'F' && c[3] == '8') return "image/gif";
			if (c[0] == '#' && c[1] == 'd' && c[2] == 'e' && c[3] == 'f') return "image/x-bitmap";
			if (c[0] == '!' && c[1] == ' ' && c[2] == 'X' && c[3] == 'P' && c[4] == 'M' && c[5] == '2') return "image/x-pixmap";
			if (c[0] == 137 && c[1] == 80 && c[2] == 78 && c[3] == 71 && c[4] == 13 && c[5] == 10 && c[6] == 26 && c[7] == 10) return "image/png";
			if (c[0] == 0xFF && c[1] == 0xD8 && c[2] == 0xFF) return "image/jpeg";
			if (c[0] == 0x2E && c[1] == 0x73 && c[2] == 0x6E && c[3] == 0x64) return "audio/basic";
			if (c[0] == 'R' && c[1] == 'I' && c[2] == 'F' && c[3] == 'F') return "audio/x-wav";
			return null;
		}
	}

	public abstract class HttpURLConnection : URLConnection
	{
		public const int HTTP_OK = 200, HTTP_CREATED = 201, HTTP_ACCEPTED = 202, HTTP_NO_CONTENT = 204, HTTP_MOVED_PERM = 301, HTTP_MOVED_TEMP = 302,
			HTTP_NOT_MODIFIED = 304, HTTP_BAD_REQUEST = 400, HTTP_UNAUTHORIZED = 401, HTTP_FORBIDDEN = 403, HTTP_NOT_FOUND = 404,
			HTTP_PROXY_AUTH = 407, HTTP_INTERNAL_ERROR = 500, HTTP_UNAVAILABLE = 503;
		protected internal string method = "GET";
		protected internal bool instanceFollowRedirects = true;
		protected HttpURLConnection(URL u) : base(u) { }
		public virtual void setRequestMethod(string m)
		{
			if (connected) throw new ProtocolException("Can't reset method: already connected");
			switch (m) { case "GET": case "POST": case "HEAD": case "OPTIONS": case "PUT": case "DELETE": case "TRACE": method = m; return; }
			throw new ProtocolException("Invalid HTTP method: " + m);
		}
		public virtual string getRequestMethod() { return method; }
		public virtual void setInstanceFollowRedirects(bool f) { instanceFollowRedirects = f; }
		public abstract int getResponseCode();
		public abstract string getResponseMessage();
		public abstract java.io.InputStream getErrorStream();
		public abstract void disconnect();
		public abstract bool usingProxy();
	}

	/// <summary>HTTP through System.Net.HttpWebRequest; the request body is buffered until the response is asked for.</summary>
	internal sealed class HttpURLConnectionImpl : HttpURLConnection
	{
		private java.io.ByteArrayOutputStream body;
		private global::System.Net.HttpWebResponse response;
		private byte[] responseBytes;
		private int code = -1;
		private string message;

		internal HttpURLConnectionImpl(URL u) : base(u) { }

		public override void connect() { connected = true; }

		public override java.io.OutputStream getOutputStream()
		{
			if (!doOutput) throw new ProtocolException("cannot write to a URLConnection if doOutput=false - call setDoOutput(true)");
			if (response != null) throw new ProtocolException("Cannot write output after reading input.");
			if (method == "GET") method = "POST";
			connected = true;
			return body ?? (body = new java.io.ByteArrayOutputStream());
		}

		private void send()
		{
			if (response != null || code >= 0) return;
			connected = true;
			global::System.Net.HttpWebRequest req;
			try { req = (global::System.Net.HttpWebRequest)global::System.Net.WebRequest.Create(url.toExternalForm()); }
			catch (global::System.UriFormatException e) { throw new MalformedURLException(e.Message); }
			req.Method = method;
			req.AllowAutoRedirect = instanceFollowRedirects;
			if (connectTimeout > 0) req.Timeout = connectTimeout;
			if (readTimeout > 0) req.ReadWriteTimeout = readTimeout;
			req.KeepAlive = false;
			for (var i = requestProperties.entrySet().iterator(); i.hasNext();)
			{
				var e = (java.util.Map.Entry)i.next();
				string k = (string)e.getKey(), v = (string)e.getValue();
				if (k.Trim().Length == 0) continue; // a header without a name cannot go on the wire here
				switch (k.ToLowerInvariant())
				{
					case "content-type": req.ContentType = v; break;
					case "accept": req.Accept = v; break;
					case "user-agent": req.UserAgent = v; break;
					case "content-length": break;
					case "connection": if (v.Equals("keep-alive", global::System.StringComparison.OrdinalIgnoreCase)) req.KeepAlive = true; break;
					case "host": req.Host = v; break;
					case "referer": req.Referer = v; break;
					case "expect": break;
					default: req.Headers[k] = v; break;
				}
			}
			try
			{
				if (body != null)
				{
					byte[] b = body.toByteArray();
					req.ContentLength = b.Length;
					using (var s = req.GetRequestStream()) s.Write(b, 0, b.Length);
				}
				response = (global::System.Net.HttpWebResponse)req.GetResponse();
			}
			catch (global::System.Net.WebException e)
			{
				response = e.Response as global::System.Net.HttpWebResponse;
				if (response == null)
				{
					if (e.Status == global::System.Net.WebExceptionStatus.Timeout) throw new SocketTimeoutException(e.Message);
					if (e.Status == global::System.Net.WebExceptionStatus.NameResolutionFailure) throw new UnknownHostException(url.getHost());
					if (e.Status == global::System.Net.WebExceptionStatus.ConnectFailure) throw new ConnectException("Connection refused: " + e.Message);
					throw new java.io.IOException(e.Message, e);
				}
			}
			code = (int)response.StatusCode;
			message = response.StatusDescription;
			using (var rs = response.GetResponseStream())
			{
				var ms = new global::System.IO.MemoryStream();
				if (rs != null) rs.CopyTo(ms);
				responseBytes = ms.ToArray();
			}
		}

		public override java.io.InputStream getInputStream()
		{
			if (!doInput) throw new ProtocolException("Cannot read from URLConnection if doInput=false (call setDoInput(true))");
			send();
			if (code >= 400)
			{
				if (code == 404 || code == 410) throw new java.io.FileNotFoundException(url.toExternalForm());
				throw new java.io.IOException("Server returned HTTP response code: " + code + " for URL: " + url.toExternalForm());
			}
			return new java.io.ByteArrayInputStream(responseBytes);
		}
		public override java.io.InputStream getErrorStream() { return code >= 400 && responseBytes != null && responseBytes.Length > 0 ? new java.io.ByteArrayInputStream(responseBytes) : null; }
		public override int getResponseCode() { send(); return code; }
		public override string getResponseMessage() { send(); return message; }
		public override string getHeaderField(string name)
		{
			try { send(); } catch (java.io.IOException) { return null; }
			return response?.Headers[name];
		}
		public override string getHeaderField(int n)
		{
			try { send(); } catch (java.io.IOException) { return null; }
			if (n == 0) return "HTTP/" + response.ProtocolVersion + " " + code + " " + message;
			return n - 1 < response.Headers.Count ? response.Headers[n - 1] : null;
		}
		public override string getHeaderFieldKey(int n)
		{
			try { send(); } catch (java.io.IOException) { return null; }
			return n >= 1 && n - 1 < response.Headers.Count ? response.Headers.GetKey(n - 1) : null;
		}
		public override string getContentType() { return getHeaderField("Content-Type"); }
		public override void disconnect() { response?.Close(); }
		public override bool usingProxy() { return false; }
	}

	internal sealed class FileURLConnection : URLConnection
	{
		internal FileURLConnection(URL u) : base(u) { }
		private string local() { return global::System.Uri.UnescapeDataString(url.getPath()); }
		public override void connect() { connected = true; }
		public override java.io.InputStream getInputStream() { connect(); return new java.io.FileInputStream(local()); }
		public override java.io.OutputStream getOutputStream() { connect(); return new java.io.FileOutputStream(local()); }
		public override string getHeaderField(string name)
		{
			if (string.Equals(name, "content-length", global::System.StringComparison.OrdinalIgnoreCase)) return new java.io.File(local()).length().ToString();
			if (string.Equals(name, "content-type", global::System.StringComparison.OrdinalIgnoreCase)) return guessContentTypeFromName(local()) ?? "content/unknown";
			return null;
		}
	}

	[global::System.Serializable]
	public class InetAddress : java.lang.Object, java.io.Serializable.__Interface
	{
		private readonly global::System.Net.IPAddress addr;
		private string hostName;
		internal InetAddress(string host, global::System.Net.IPAddress a) { hostName = host; addr = a; }

		public static InetAddress getLocalHost()
		{
			string h = global::System.Net.Dns.GetHostName();
			try
			{
				foreach (var a in global::System.Net.Dns.GetHostAddresses(h))
					if (a.AddressFamily == global::System.Net.Sockets.AddressFamily.InterNetwork) return new InetAddress(h, a);
			}
			catch (global::System.Exception) { }
			return new InetAddress(h, global::System.Net.IPAddress.Loopback);
		}
		public static InetAddress getLoopbackAddress() { return new InetAddress("localhost", global::System.Net.IPAddress.Loopback); }
		public static InetAddress getByName(string host)
		{
			if (string.IsNullOrEmpty(host)) return getLoopbackAddress();
			global::System.Net.IPAddress ip;
			if (global::System.Net.IPAddress.TryParse(host, out ip)) return new InetAddress(null, ip);
			try { return new InetAddress(host, global::System.Net.Dns.GetHostAddresses(host)[0]); }
			catch (global::System.Exception) { throw new UnknownHostException(host); }
		}
		public static InetAddress[] getAllByName(string host)
		{
			try
			{
				var a = global::System.Net.Dns.GetHostAddresses(host);
				var r = new InetAddress[a.Length];
				for (int i = 0; i < a.Length; i++) r[i] = new InetAddress(host, a[i]);
				return r;
			}
			catch (global::System.Exception) { throw new UnknownHostException(host); }
		}
		public virtual string getHostName()
		{
			if (hostName == null) { try { hostName = global::System.Net.Dns.GetHostEntry(addr).HostName; } catch (global::System.Exception) { hostName = addr.ToString(); } }
			return hostName;
		}
		public virtual string getCanonicalHostName() { return getHostName(); }
		public virtual string getHostAddress() { return addr.ToString(); }
		public virtual byte[] getAddress() { return addr.GetAddressBytes(); }
		public virtual bool isLoopbackAddress() { return global::System.Net.IPAddress.IsLoopback(addr); }
		public override string toString() { return (hostName ?? "") + "/" + addr; }
		public override bool equals(object o) { return o is InetAddress i && i.addr.Equals(addr); }
		public override int hashCode() { return addr.GetHashCode(); }
	}

	public static class URLEncoder
	{
		public static string encode(string s) { return encode(s, "UTF-8"); }
		public static string encode(string s, string enc)
		{
			var e = java.nio.charset.Charset.forName(enc).encoding();
			var sb = new global::System.Text.StringBuilder();
			foreach (byte b in e.GetBytes(s))
			{
				char c = (char)b;
				if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '.' || c == '-' || c == '*' || c == '_') sb.Append(c);
				else if (c == ' ') sb.Append('+');
				else sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}
	}

	public static class URLDecoder
	{
		public static string decode(string s) { return decode(s, "UTF-8"); }
		public static string decode(string s, string enc)
		{
			var e = java.nio.charset.Charset.forName(enc).encoding();
			var bytes = new global::System.Collections.Generic.List<byte>();
			var sb = new global::System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '%')
				{
					if (i + 2 >= s.Length) throw new IllegalArgumentException("URLDecoder: Incomplete trailing escape (%) pattern");
					bytes.Add(global::System.Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; continue;
				}
				if (bytes.Count > 0) { sb.Append(e.GetString(bytes.ToArray())); bytes.Clear(); }
				sb.Append(c == '+' ? ' ' : c);
			}
			if (bytes.Count > 0) sb.Append(e.GetString(bytes.ToArray()));
			return sb.ToString();
		}
	}
}
