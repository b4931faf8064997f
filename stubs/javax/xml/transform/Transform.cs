// Stand-in for javax.xml.transform: the identity Transformer (DOM to stream) over System.Xml.XmlWriter
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using IKVM.Attributes;

namespace javax.xml.transform
{
	public interface Source
	{
		void setSystemId(string systemId);
		string getSystemId();
	}

	public interface Result
	{
		void setSystemId(string systemId);
		string getSystemId();
	}

	public class OutputKeys : java.lang.Object
	{
		public const string METHOD = "method";
		public const string VERSION = "version";
		public const string ENCODING = "encoding";
		public const string OMIT_XML_DECLARATION = "omit-xml-declaration";
		public const string STANDALONE = "standalone";
		public const string DOCTYPE_PUBLIC = "doctype-public";
		public const string DOCTYPE_SYSTEM = "doctype-system";
		public const string CDATA_SECTION_ELEMENTS = "cdata-section-elements";
		public const string INDENT = "indent";
		public const string MEDIA_TYPE = "media-type";
	}

	[global::System.Serializable]
	public class TransformerException : java.lang.Exception
	{
		public TransformerException(string message) : base(message) { }
		public TransformerException(global::System.Exception e) : base(e) { }
		public TransformerException(string message, global::System.Exception e) : base(message, e) { }
		[HideFromJava] protected TransformerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class TransformerConfigurationException : TransformerException
	{
		public TransformerConfigurationException(string message) : base(message) { }
		public TransformerConfigurationException(global::System.Exception e) : base(e) { }
		[HideFromJava] protected TransformerConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public class TransformerFactory : java.lang.Object
	{
		protected TransformerFactory() { }
		public static TransformerFactory newInstance() { return new TransformerFactory(); }
		public virtual void setAttribute(string name, object value) { }
		public virtual void setFeature(string name, bool value) { }

		[Throws(new string[] { "javax.xml.transform.TransformerConfigurationException" })]
		public virtual Transformer newTransformer() { return new Transformer(); }
	}

	/// <summary>The identity transform only (no stylesheets): writes a DOM source to a stream result.</summary>
	public class Transformer : java.lang.Object
	{
		private readonly Dictionary<string, string> output = new Dictionary<string, string>();

		internal Transformer() { }

		public virtual void setOutputProperty(string name, string value) { this.output[name] = value; }
		public virtual string getOutputProperty(string name) { string v; return this.output.TryGetValue(name, out v) ? v : null; }
		public virtual void setParameter(string name, object value) { }

		private bool yes(string key) { string v = this.getOutputProperty(key); return v != null && v.Trim() == "yes"; }

		[Throws(new string[] { "javax.xml.transform.TransformerException" })]
		public virtual void transform(Source xmlSource, Result outputTarget)
		{
			dom.DOMSource source = xmlSource as dom.DOMSource;
			stream.StreamResult result = outputTarget as stream.StreamResult;
			if (source == null || result == null) throw new TransformerException("only DOMSource to StreamResult is supported");
			XmlNode node = (XmlNode)source.getNode();
			string encodingName = this.getOutputProperty(OutputKeys.ENCODING) ?? "UTF-8";
			System.Text.Encoding encoding;
			try { encoding = System.Text.Encoding.GetEncoding(encodingName); }
			catch (System.ArgumentException ex) { throw new TransformerException(ex); }
			if (encoding is System.Text.UTF8Encoding) encoding = new System.Text.UTF8Encoding(false);
			try
			{
				System.IO.TextWriter writer;
				bool close = false;
				if (result.getWriter() != null)
				{
					writer = new org.xml.sax.helpers.JavaTextWriter(result.getWriter());
				}
				else if (result.getOutputStream() != null)
				{
					writer = new System.IO.StreamWriter(new org.xml.sax.helpers.JavaOutputStream(result.getOutputStream()), encoding);
				}
				else if (result.getSystemId() != null)
				{
					writer = new System.IO.StreamWriter(org.xml.sax.helpers.JavaXmlIO.location(result.getSystemId()), false, encoding);
					close = true;
				}
				else
				{
					throw new TransformerException("StreamResult has no output");
				}
				if (!this.yes(OutputKeys.OMIT_XML_DECLARATION))
				{
					writer.Write("<?xml version=\"1.0\" encoding=\"" + encodingName + "\"" + (this.yes(OutputKeys.STANDALONE) ? "" : " standalone=\"no\"") + "?>");
				}
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.OmitXmlDeclaration = true;
				settings.ConformanceLevel = ConformanceLevel.Fragment;
				settings.Indent = this.yes(OutputKeys.INDENT);
				settings.NewLineHandling = NewLineHandling.None;
				settings.CloseOutput = false;
				using (XmlWriter xw = XmlWriter.Create(writer, settings))
				{
					if (node.NodeType == XmlNodeType.Document)
					{
						foreach (XmlNode child in node.ChildNodes)
						{
							if (child.NodeType != XmlNodeType.XmlDeclaration) child.WriteTo(xw);
						}
					}
					else
					{
						node.WriteTo(xw);
					}
				}
				writer.Flush();
				if (close) writer.Close();
			}
			catch (System.IO.IOException ex)
			{
				throw new TransformerException(ex);
			}
		}
	}
}

namespace javax.xml.transform.dom
{
	public class DOMSource : java.lang.Object, Source
	{
		private org.w3c.dom.Node node;
		private string systemId;

		public DOMSource() { }
		public DOMSource(org.w3c.dom.Node n) { this.node = n; }
		public DOMSource(org.w3c.dom.Node node, string systemID) { this.node = node; this.systemId = systemID; }
		public virtual void setNode(org.w3c.dom.Node node) { this.node = node; }
		public virtual org.w3c.dom.Node getNode() { return this.node; }
		public virtual void setSystemId(string systemID) { this.systemId = systemID; }
		public virtual string getSystemId() { return this.systemId; }
	}
}

namespace javax.xml.transform.stream
{
	public class StreamResult : java.lang.Object, Result
	{
		private java.io.Writer writer;
		private java.io.OutputStream outputStream;
		private string systemId;

		public StreamResult() { }
		public StreamResult(java.io.OutputStream outputStream) { this.outputStream = outputStream; }
		public StreamResult(java.io.Writer writer) { this.writer = writer; }
		public StreamResult(string systemId) { this.systemId = systemId; }
		public StreamResult(java.io.File f) { this.systemId = new System.Uri(System.IO.Path.GetFullPath(f.getPath())).AbsoluteUri; }
		public virtual void setOutputStream(java.io.OutputStream outputStream) { this.outputStream = outputStream; }
		public virtual java.io.OutputStream getOutputStream() { return this.outputStream; }
		public virtual void setWriter(java.io.Writer writer) { this.writer = writer; }
		public virtual java.io.Writer getWriter() { return this.writer; }
		public virtual void setSystemId(string systemId) { this.systemId = systemId; }
		public virtual string getSystemId() { return this.systemId; }
	}
}
