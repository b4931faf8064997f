/*
 * Holds one mutable XML namespace binding, a prefix and its URI. The constructor sets both parts
 * and the setters can change them later. The equality checks compare each part using Java string
 * equality.
 */
namespace com.garlabex.asn1j.runtime
{
	using System;

	public class Asn1XmlNamespace : global::java.lang.Object
	{

		internal string Prefix;

		internal string Uri;

		public Asn1XmlNamespace(string str1, string str2)
			: base()
		{
			this.Prefix = str1;
			this.Uri = str2;
		}

		public virtual string getPrefix()
		{
			return this.Prefix;
		}

		public virtual string getURI()
		{
			return this.Uri;
		}

		public virtual bool isPrefixEqual(string str)
		{
			return global::java.lang.String.instancehelper_equals(this.Prefix, str);
		}

		public virtual bool isURIEqual(string str)
		{
			return global::java.lang.String.instancehelper_equals(this.Uri, str);
		}

		public virtual void setPrefix(string str)
		{
			this.Prefix = str;
		}

		public virtual void setURI(string str)
		{
			this.Uri = str;
		}
	}
}
