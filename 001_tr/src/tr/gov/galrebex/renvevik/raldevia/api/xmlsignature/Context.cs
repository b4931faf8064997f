using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>
	/// Everything one signing or validation run shares: the DOM document signatures live in, the base URI relative
	/// references resolve against, the configuration, the Id registry, extra resolvers and the validation switches.
	/// </summary>
	public partial class Context : java.lang.Object, java.lang.Cloneable.__Interface
	{
		private org.w3c.dom.Document mDocument;
		private tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI mBaseURI;
		private string mBaseURIStr;
		private Config mConfig;
		private IdRegistry mIdRegistry;
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/resolver/IResolver;>;")]
		private java.util.List mResolvers;
		private bool mValidateCertificates = true;
		private bool mValidateCertificateBeforeSign;
		private bool mValidateTimeStamps = true;
		private object mData;

		/// <summary>A context whose base is the working directory.</summary>
		public Context() : this(new java.io.File(System.IO.Directory.GetCurrentDirectory()))
		{
		}

		/// <summary>A context whose base is a folder (or the folder of a file).</summary>
		public Context(java.io.File aBaseDir)
		{
			string path = aBaseDir == null ? System.IO.Directory.GetCurrentDirectory() : aBaseDir.getPath();
			this.init(path, toURI(path));
		}

		/// <summary>A context whose base is a folder path or a URI string.</summary>
		public Context(string aBaseURI)
		{
			this.init(aBaseURI, toURI(aBaseURI));
		}

		public Context(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI aBaseURI)
		{
			this.init(aBaseURI == null ? null : aBaseURI.toString(), aBaseURI);
		}

		private static tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI toURI(string aBase)
		{
			if (aBase == null) return null;
			try
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI(aBase);
			}
			catch (System.Exception)
			{
				try
				{
					return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI(new System.Uri(System.IO.Path.GetFullPath(aBase) + System.IO.Path.DirectorySeparatorChar).AbsoluteUri);
				}
				catch (System.Exception)
				{
					return null;
				}
			}
		}

		private void init(string aBaseStr, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI aBaseURI)
		{
			this.mBaseURIStr = aBaseStr;
			this.mBaseURI = aBaseURI;
			this.mIdRegistry = new IdRegistry();
			this.mResolvers = new java.util.ArrayList();
			this.mConfig = new Config();
		}

		public virtual org.w3c.dom.Document getDocument()
		{
			if (this.mDocument == null)
			{
				this.mDocument = new org.w3c.dom.DomDocument();
			}
			return this.mDocument;
		}

		public virtual void setDocument(org.w3c.dom.Document aDocument) { this.mDocument = aDocument; }
		public virtual tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI getBaseURI() { return this.mBaseURI; }
		public virtual string getBaseURIStr() { return this.mBaseURIStr; }
		public virtual void setBaseURI(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.URI aBaseURI) { this.mBaseURI = aBaseURI; this.mBaseURIStr = aBaseURI == null ? null : aBaseURI.toString(); }
		public virtual Config getConfig() { return this.mConfig; }
		public virtual void setConfig(Config aConfig) { this.mConfig = aConfig; }
		public virtual IdRegistry getIdRegistry() { return this.mIdRegistry; }

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/resolver/IResolver;>;")]
		public virtual java.util.List getResolvers() { return this.mResolvers; }
		public virtual void addExternalResolver(IResolver aResolver) { this.mResolvers.add(aResolver); }

		public virtual bool isValidateCertificates() { return this.mValidateCertificates; }
		public virtual void setValidateCertificates(bool aValidate) { this.mValidateCertificates = aValidate; }
		public virtual bool isValidateCertificateBeforeSign() { return this.mValidateCertificateBeforeSign; }
		public virtual void setValidateCertificateBeforeSign(bool aValidate) { this.mValidateCertificateBeforeSign = aValidate; }
		public virtual bool isValidateTimeStamps() { return this.mValidateTimeStamps; }
		public virtual void setValidateTimeStamps(bool aValidate) { this.mValidateTimeStamps = aValidate; }

		/// <summary>Data a caller attaches to the run (the provider layer puts its signable here).</summary>
		public virtual object getData() { return this.mData; }
		public virtual void setData(object aData) { this.mData = aData; }

		/// <summary>A copy sharing configuration, base and resolvers, with its own Id registry (for a signature in another document).</summary>
		public override object clone()
		{
			Context c = (Context)this.MemberwiseClone();
			c.mIdRegistry = new IdRegistry();
			c.mResolvers = new java.util.ArrayList(this.mResolvers);
			c.cloneValidationState(this);
			return c;
		}

		partial void cloneValidationState(Context aSource);
	}
}
