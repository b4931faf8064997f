using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>Canonicalization algorithms (inclusive and exclusive C14N, with and without comments).</summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class C14nMethod : java.lang.Enum
	{
		public static readonly C14nMethod INCLUSIVE = new C14nMethod("INCLUSIVE", 0, "http://www.w3.org/TR/2001/REC-xml-c14n-20010315", false, false);
		public static readonly C14nMethod INCLUSIVE_WITH_COMMENTS = new C14nMethod("INCLUSIVE_WITH_COMMENTS", 1, "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments", false, true);
		public static readonly C14nMethod EXCLUSIVE = new C14nMethod("EXCLUSIVE", 2, "http://www.w3.org/2001/10/xml-exc-c14n#", true, false);
		public static readonly C14nMethod EXCLUSIVE_WITH_COMMENTS = new C14nMethod("EXCLUSIVE_WITH_COMMENTS", 3, "http://www.w3.org/2001/10/xml-exc-c14n#WithComments", true, true);
		public static readonly C14nMethod INCLUSIVE_11 = new C14nMethod("INCLUSIVE_11", 4, "http://www.w3.org/2006/12/xml-c14n11", false, false);
		public static readonly C14nMethod INCLUSIVE_11_WITH_COMMENTS = new C14nMethod("INCLUSIVE_11_WITH_COMMENTS", 5, "http://www.w3.org/2006/12/xml-c14n11#WithComments", false, true);
		private static readonly C14nMethod[] allValues = new C14nMethod[] { INCLUSIVE, INCLUSIVE_WITH_COMMENTS, EXCLUSIVE, EXCLUSIVE_WITH_COMMENTS, INCLUSIVE_11, INCLUSIVE_11_WITH_COMMENTS };

		/// <summary>The default for turning a node set into octets (inclusive, no comments).</summary>
		public static C14nMethod rea { get { return INCLUSIVE; } }
		/// <summary>The alternate one that keeps comments.</summary>
		public static C14nMethod reb { get { return INCLUSIVE_WITH_COMMENTS; } }

		private readonly string mUrl;
		private readonly bool mExclusive;
		private readonly bool mWithComments;

		private C14nMethod(string name, int ordinal, string aUrl, bool aExclusive, bool aWithComments) : base(name, ordinal)
		{
			this.mUrl = aUrl;
			this.mExclusive = aExclusive;
			this.mWithComments = aWithComments;
		}

		public static C14nMethod[] values() { return (C14nMethod[])allValues.Clone(); }

		public string getURL() { return this.mUrl; }
		public string getUrl() { return this.mUrl; }
		public bool isExclusive() { return this.mExclusive; }
		public bool isWithComments() { return this.mWithComments; }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.UnknownAlgorithmException" })]
		public static C14nMethod resolve(string aUrl)
		{
			foreach (C14nMethod m in allValues)
			{
				if (m.mUrl.Equals(aUrl)) return m;
			}
			throw new UnknownAlgorithmException(null, "unknown canonicalization algorithm", aUrl);
		}
	}
}
