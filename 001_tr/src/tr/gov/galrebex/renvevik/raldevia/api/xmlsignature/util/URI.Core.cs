using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	/// <summary>
	/// A URI reference per RFC 2396: built from an absolute URI string, or from a base URI and a (possibly relative)
	/// reference resolved against it. Parsing and resolution are done by System.Uri.
	/// </summary>
	public partial class URI
	{
		private static string saw;
		private static string sba;
		private static string saz;
		private static string sbb;
		/// <summary>Sample arguments of main.</summary>
		public static string[] DefaultArguments;
		private static bool l;

		private System.Uri m_uri;

		/// <summary>An absolute URI.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI$MalformedURIException" })]
		public URI(string p_uriSpec) : this((URI)null, p_uriSpec)
		{
		}

		/// <summary>A reference resolved against a base (the base may be null when the reference is absolute).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI$MalformedURIException" })]
		public URI(URI p_base, string p_uriSpec)
		{
			if (p_uriSpec == null)
			{
				throw new MalformedURIException("Cannot initialize URI with empty parameters.");
			}
			string spec = p_uriSpec.Trim();
			System.Uri absolute;
			if (System.Uri.TryCreate(spec, System.UriKind.Absolute, out absolute) && hasScheme(spec))
			{
				this.m_uri = absolute;
				return;
			}
			if (p_base == null)
			{
				throw new MalformedURIException("No scheme found in URI: " + p_uriSpec);
			}
			try
			{
				this.m_uri = new System.Uri(p_base.m_uri, spec);
			}
			catch (System.UriFormatException ex)
			{
				throw new MalformedURIException(ex.Message);
			}
		}

		/// <summary>A copy of another URI.</summary>
		public URI(URI p_other)
		{
			this.m_uri = p_other.m_uri;
		}

		/// <summary>Replaces the fragment (null removes it).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI$MalformedURIException" })]
		public virtual void setFragment(string p_fragment)
		{
			System.UriBuilder builder = new System.UriBuilder(this.m_uri);
			builder.Fragment = p_fragment ?? "";
			this.m_uri = builder.Uri;
		}

		/// <summary>A scheme is letters, digits, '+', '-', '.' before the first ':', and longer than one character (so "C:\..." is a path).</summary>
		private static bool hasScheme(string spec)
		{
			int colon = spec.IndexOf(':');
			if (colon < 2) return false;
			for (int i = 0; i < colon; i++)
			{
				char c = spec[i];
				if (!(char.IsLetterOrDigit(c) || c == '+' || c == '-' || c == '.')) return false;
			}
			return char.IsLetter(spec[0]);
		}

		public virtual string getScheme() { return this.m_uri.Scheme; }

		public virtual string getUserinfo() { return this.m_uri.UserInfo.Length == 0 ? null : this.m_uri.UserInfo; }

		public virtual string getHost() { return this.m_uri.Host.Length == 0 ? null : this.m_uri.Host; }

		public virtual int getPort() { return this.m_uri.IsDefaultPort ? -1 : this.m_uri.Port; }

		/// <summary>The path, percent-escapes decoded.</summary>
		public virtual string getPath() { return System.Uri.UnescapeDataString(this.m_uri.AbsolutePath); }

		public virtual string getQueryString() { return this.m_uri.Query.Length == 0 ? null : this.m_uri.Query.Substring(1); }

		public virtual string getFragment() { return this.m_uri.Fragment.Length == 0 ? null : this.m_uri.Fragment.Substring(1); }

		public virtual bool isAbsoluteURI() { return true; }

		/// <summary>Everything after the scheme's colon (and before the fragment).</summary>
		public virtual string getSchemeSpecificPart()
		{
			string text = this.toString();
			int colon = text.IndexOf(':');
			int hash = text.IndexOf('#');
			string part = hash < 0 ? text.Substring(colon + 1) : text.Substring(colon + 1, hash - colon - 1);
			return System.Uri.UnescapeDataString(part);
		}

		public override string toString() { return this.m_uri.OriginalString.Length > 0 && hasScheme(this.m_uri.OriginalString) ? this.m_uri.OriginalString : this.m_uri.AbsoluteUri; }

		public override bool equals(object obj)
		{
			URI other = obj as URI;
			return other != null && other.m_uri.Equals(this.m_uri) && other.m_uri.Fragment == this.m_uri.Fragment;
		}

		public override int hashCode() { return this.m_uri.GetHashCode(); }
	}
}
