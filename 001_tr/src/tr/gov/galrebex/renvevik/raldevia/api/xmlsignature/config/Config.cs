using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.xml;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.config
{
	/// <summary>
	/// Settings of the XML signature engine: namespace prefixes, algorithms, parameters, and (in the other parts of
	/// this class) HTTP, locale, resolver, timestamp and validation settings.
	/// </summary>
	public partial class Config : java.lang.Object
	{
		private NamespacePrefixMap mNsPrefixMap = new NamespacePrefixMap();

		/// <summary>Default settings: default prefixes and parameters.</summary>
		public Config()
		{
			this.initDefaults();
			this.initAlgorithms();
		}

		/// <summary>Default values of the parts kept in the other files of this class.</summary>
		partial void initDefaults();

		partial void initAlgorithms();

		private Config(bool aEmpty)
		{
		}

		/// <summary>Settings with nothing but the default prefixes; the caller sets each part.</summary>
		public static Config noInit()
		{
			return new Config(true);
		}

		public virtual NamespacePrefixMap getNsPrefixMap() { return this.mNsPrefixMap; }
		public virtual void setNsPrefixMap(NamespacePrefixMap aMap) { this.mNsPrefixMap = aMap; }
	}
}
