// Stand-in for javax.xml.namespace (QName, NamespaceContext)
namespace javax.xml.@namespace
{
	public interface NamespaceContext
	{
		string getNamespaceURI(string prefix);
		string getPrefix(string namespaceURI);
		java.util.Iterator getPrefixes(string namespaceURI);
	}

	public class QName : java.lang.Object
	{
		private readonly string namespaceURI;
		private readonly string localPart;
		private readonly string prefix;

		public QName(string localPart) : this("", localPart, "") { }
		public QName(string namespaceURI, string localPart) : this(namespaceURI, localPart, "") { }
		public QName(string namespaceURI, string localPart, string prefix)
		{
			if (localPart == null) throw new java.lang.IllegalArgumentException("local part cannot be \"null\" when creating a QName");
			if (prefix == null) throw new java.lang.IllegalArgumentException("prefix cannot be \"null\" when creating a QName");
			this.namespaceURI = namespaceURI ?? "";
			this.localPart = localPart;
			this.prefix = prefix;
		}

		public virtual string getNamespaceURI() { return this.namespaceURI; }
		public virtual string getLocalPart() { return this.localPart; }
		public virtual string getPrefix() { return this.prefix; }

		public override bool equals(object obj)
		{
			QName q = obj as QName;
			return q != null && q.namespaceURI == this.namespaceURI && q.localPart == this.localPart;
		}

		public override int hashCode() { return this.namespaceURI.GetHashCode() ^ this.localPart.GetHashCode(); }
		public override string toString() { return this.namespaceURI.Length == 0 ? this.localPart : "{" + this.namespaceURI + "}" + this.localPart; }
	}
}
