/*
 * Writes tags, namespace declarations and hex digits through the encoder it was built with,
 * deciding where each piece of markup goes. A start tag is left open (TermStart) so attributes can
 * follow, and a later start or empty element closes it with '>'. XmlState records what was last
 * written, and only state 3, set after an end or empty element, makes an end tag begin on a new
 * indented line. Namespaces queued by encodeNamespace are written on the next start tag and then
 * dropped.
 */
using java.lang;
using java.util;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1XmlEncodeHelper : Object
	{
		internal Asn1XmlEncoder Encoder;
		internal bool TermStart;
		internal bool MixedContent;
		internal int XmlState;
		internal Asn1XmlNamespaceCtxt NamespaceContext;
		/// <summary>
		/// Namespaces queued for the next start tag.
		/// </summary>
		private List PendingNamespaces;

		public Asn1XmlEncodeHelper(Asn1XmlEncoder encoder)
		{
			this.XmlState = 0;
			this.PendingNamespaces = new ArrayList();
			this.Encoder = encoder;
			this.TermStart = false;
		}

		public virtual void encodeNamespace(Asn1XmlNamespace nspace)
		{
			this.PendingNamespaces.add(nspace);
		}

		public virtual void setXMLState(int state)
		{
			this.XmlState = state;
		}

		public virtual void encodeEmptyElement(string elemName, string nsPrefix)
		{
			if (elemName != null && elemName.Length > 0)
			{
				// Closes a start tag still open from an earlier call before this element is
				// written, unless mixed content is set.
				if (this.TermStart && !this.MixedContent)
					((Asn1XmlXerEncoder)this.Encoder).copy(">");
				this.TermStart = false;
				((Asn1XmlXerEncoder)this.Encoder).copy("<");
				if (nsPrefix != null && nsPrefix.Length > 0)
				{
					((Asn1XmlXerEncoder)this.Encoder).copy(nsPrefix);
					((Asn1XmlXerEncoder)this.Encoder).copy(":");
				}
				((Asn1XmlXerEncoder)this.Encoder).copy(elemName);
				((Asn1XmlXerEncoder)this.Encoder).copy("/>");
				// Level is not changed here, because no end tag follows an empty element.
				this.XmlState = 3;
			}
		}

		public virtual void encodeEndElement(string elemName, string nsPrefix)
		{
			if (elemName != null && elemName.Length > 0 && elemName != ">")
			{
				// Level is lowered before indenting so the end tag lines up with its start tag.
				// For example, a start tag written at Level 1 raised Level to 2, and its end tag
				// is indented at Level 1 again.
				this.Encoder.decrLevel();
				if (this.XmlState == 3)
					this.Encoder.indent();
				((Asn1XmlXerEncoder)this.Encoder).copy("</");
				if (nsPrefix != null && nsPrefix.Length > 0)
				{
					((Asn1XmlXerEncoder)this.Encoder).copy(nsPrefix);
					((Asn1XmlXerEncoder)this.Encoder).copy(":");
				}
				((Asn1XmlXerEncoder)this.Encoder).copy(elemName);
				((Asn1XmlXerEncoder)this.Encoder).copy(">");
				this.XmlState = 3;
			}
		}

		/// <summary>
		/// Writes the high nibble first and then the low nibble, as uppercase hex. For example,
		/// 0x3C gives '3' (3 + 48) and 'C' (12 - 10 + 65).
		/// </summary>
		public virtual void encodeByte(byte b)
		{
			var flag = false;
			var num = (b & 255) >> 4;
			if (num <= 9)
				((Asn1XmlXerEncoder)this.Encoder).copy((byte)(num + 48));
			if (num > 9 || flag)
				((Asn1XmlXerEncoder)this.Encoder).copy((byte)(num - 10 + 65));
			num = b & 15;
			if (num <= 9)
				((Asn1XmlXerEncoder)this.Encoder).copy((byte)(num + 48));
			if (num > 9 || flag)
				((Asn1XmlXerEncoder)this.Encoder).copy((byte)(num - 10 + 65));
		}

		public virtual void encodeStartElement(string elemName, string nsPrefix, bool term)
		{
			if (elemName != null && elemName.Length > 0)
			{
				Log("encodeStartElement: " + elemName);
				Log("mbTermStart: " + (this.TermStart ? "true" : "false"));
				// The name ">" writes no new tag and only closes the pending one when term is
				// true, so encodeEndElement skips that name too.
				if (elemName != ">")
				{
					if (this.TermStart && !this.MixedContent)
					{
						Log("copy terminator (>) to encode buffer (1)..");
						((Asn1XmlXerEncoder)this.Encoder).copy(">");
					}
					// The indent comes after the previous tag's '>' so that the new element starts
					// its own line at the current Level.
					this.Encoder.indent();
					((Asn1XmlXerEncoder)this.Encoder).copy("<");
					this.TermStart = true;
					if (nsPrefix != null && nsPrefix.Length > 0)
					{
						((Asn1XmlXerEncoder)this.Encoder).copy(nsPrefix);
						((Asn1XmlXerEncoder)this.Encoder).copy(":");
					}
					((Asn1XmlXerEncoder)this.Encoder).copy(elemName);
					// Declarations become attributes inside the still-open tag, ahead of any
					// closing '>' below.
					WritePendingNamespaces();
					this.PendingNamespaces.clear();
					// Raised after the tag is written so that child elements indent one step
					// deeper.
					this.Encoder.incrLevel();
				}
				// When term is false, the tag stays open for attributes written by the buffer's
				// encodeAttr.
				if (term && this.TermStart)
				{
					Log("copy terminator (>) to encode buffer (2)..");
					((Asn1XmlXerEncoder)this.Encoder).copy(">");
					this.TermStart = false;
				}
			}
			// Set even when the name is null or empty.
			this.XmlState = 1;
		}

		private void WritePendingNamespaces()
		{
			var flag = false;
			var enumerator = this.PendingNamespaces.iterator();
			while (true)
			{
				if (!enumerator.hasNext())
					break;
				var asn1XmlNamespace = (Asn1XmlNamespace)enumerator.next();
				var prefix = asn1XmlNamespace.getPrefix();
				var url = asn1XmlNamespace.getURI();
				// An empty prefix declares the default namespace (xmlns=), and any other prefix
				// declares a named one (xmlns:p=).
				if (prefix == "")
				{
					((Asn1XmlXerEncoder)this.Encoder).copy(" xmlns=\"");
					((Asn1XmlXerEncoder)this.Encoder).copy(url);
					((Asn1XmlXerEncoder)this.Encoder).copy("\"");
				}
				if (prefix != "" || flag)
				{
					((Asn1XmlXerEncoder)this.Encoder).copy(" xmlns:");
					((Asn1XmlXerEncoder)this.Encoder).copy(prefix);
					((Asn1XmlXerEncoder)this.Encoder).copy("=\"");
					((Asn1XmlXerEncoder)this.Encoder).copy(url);
					((Asn1XmlXerEncoder)this.Encoder).copy("\"");
				}
				if (flag)
					break;
			}
		}

		/// <summary>
		/// Writes a declaration for each prefix in the context whose URI is non-empty, and writes
		/// nothing when no context is set.
		/// </summary>
		public virtual void encodeNSAttrs()
		{
			var flag = false;
			if (this.NamespaceContext == null)
				return;
			var enumerator = this.NamespaceContext.prefixes().iterator();
			while (true)
			{
				if (!enumerator.hasNext())
					break;
				var text = (string)enumerator.next();
				var namespaceUri = this.NamespaceContext.getNamespaceURI(text);
				if (namespaceUri.Length > 0)
				{
					if (text == "")
						((Asn1XmlXerEncoder)this.Encoder).copy(" xmlns=\"");
					if (text != "" || flag)
					{
						((Asn1XmlXerEncoder)this.Encoder).copy(" xmlns:");
						((Asn1XmlXerEncoder)this.Encoder).copy(text);
						((Asn1XmlXerEncoder)this.Encoder).copy("=\"");
					}
					((Asn1XmlXerEncoder)this.Encoder).copy(namespaceUri);
					((Asn1XmlXerEncoder)this.Encoder).copy("\"");
				}
				if (flag)
					break;
			}
		}

		public virtual Asn1XmlNamespaceCtxt getNamespaceCtxt()
		{
			return this.NamespaceContext;
		}

		/// <summary>
		/// The first context is accepted, but a later one replaces it only when force is true.
		/// </summary>
		public virtual void setNamespaceCtxt(Asn1XmlNamespaceCtxt nsctxt, bool force)
		{
			if (this.NamespaceContext == null || force)
				this.NamespaceContext = nsctxt;
		}

		public virtual void setMixedContent(bool mcf)
		{
			this.MixedContent = mcf;
		}

		public virtual void setTermStart(bool itf)
		{
			this.TermStart = itf;
		}

		private void Log(string str)
		{
			Diag.instance().println(str);
		}
	}
}
