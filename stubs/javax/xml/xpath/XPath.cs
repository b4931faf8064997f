// Stand-in for javax.xml.xpath over System.Xml.XPath (namespace context and extension functions through an XsltContext)
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using IKVM.Attributes;
using javax.xml.@namespace;

namespace javax.xml.xpath
{
	[global::System.Serializable]
	public class XPathException : java.lang.Exception
	{
		public XPathException(string message) : base(message) { }
		public XPathException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected XPathException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class XPathExpressionException : XPathException
	{
		public XPathExpressionException(string message) : base(message) { }
		public XPathExpressionException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected XPathExpressionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class XPathFunctionException : XPathExpressionException
	{
		public XPathFunctionException(string message) : base(message) { }
		public XPathFunctionException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected XPathFunctionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public interface XPathFunction
	{
		object evaluate(java.util.List args);
	}

	public interface XPathFunctionResolver
	{
		XPathFunction resolveFunction(QName functionName, int arity);
	}

	public class XPathConstants : java.lang.Object
	{
		private const string XSD = "http://www.w3.org/1999/XSL/Transform";
		public static readonly QName NUMBER = new QName(XSD, "NUMBER");
		public static readonly QName STRING = new QName(XSD, "STRING");
		public static readonly QName BOOLEAN = new QName(XSD, "BOOLEAN");
		public static readonly QName NODESET = new QName(XSD, "NODESET");
		public static readonly QName NODE = new QName(XSD, "NODE");
		public const string DOM_OBJECT_MODEL = "http://java.sun.com/jaxp/xpath/dom";
	}

	public class XPathFactory : java.lang.Object
	{
		protected XPathFactory() { }
		public static XPathFactory newInstance() { return new XPathFactory(); }
		public static XPathFactory newInstance(string uri) { return new XPathFactory(); }
		public virtual XPath newXPath() { return new XPath(); }
	}

	public class XPath : java.lang.Object
	{
		private NamespaceContext namespaceContext;
		private XPathFunctionResolver functionResolver;

		internal XPath() { }

		public virtual void reset() { this.namespaceContext = null; this.functionResolver = null; }
		public virtual void setNamespaceContext(NamespaceContext nsContext) { this.namespaceContext = nsContext; }
		public virtual NamespaceContext getNamespaceContext() { return this.namespaceContext; }
		public virtual void setXPathFunctionResolver(XPathFunctionResolver resolver) { this.functionResolver = resolver; }
		public virtual XPathFunctionResolver getXPathFunctionResolver() { return this.functionResolver; }

		[Throws(new string[] { "javax.xml.xpath.XPathExpressionException" })]
		public virtual XPathExpression compile(string expression)
		{
			try
			{
				return new XPathExpression(System.Xml.XPath.XPathExpression.Compile(expression), this.namespaceContext, this.functionResolver);
			}
			catch (XPathException) { throw; }
			catch (global::System.Exception ex) when (ex is System.Xml.XPath.XPathException || ex is XsltException || ex is XmlException)
			{
				throw new XPathExpressionException(ex);
			}
		}

		[Throws(new string[] { "javax.xml.xpath.XPathExpressionException" })]
		public virtual object evaluate(string expression, object item, QName returnType) { return this.compile(expression).evaluate(item, returnType); }

		[Throws(new string[] { "javax.xml.xpath.XPathExpressionException" })]
		public virtual string evaluate(string expression, object item) { return this.compile(expression).evaluate(item); }
	}

	public class XPathExpression : java.lang.Object
	{
		private readonly System.Xml.XPath.XPathExpression compiled;
		private readonly NamespaceContext namespaceContext;
		private readonly XPathFunctionResolver functionResolver;

		internal XPathExpression(System.Xml.XPath.XPathExpression compiled, NamespaceContext nsContext, XPathFunctionResolver resolver)
		{
			this.compiled = compiled;
			this.namespaceContext = nsContext;
			this.functionResolver = resolver;
		}

		[Throws(new string[] { "javax.xml.xpath.XPathExpressionException" })]
		public virtual string evaluate(object item) { return (string)this.evaluate(item, XPathConstants.STRING); }

		[Throws(new string[] { "javax.xml.xpath.XPathExpressionException" })]
		public virtual object evaluate(object item, QName returnType)
		{
			XmlNode node = item as XmlNode;
			if (node == null && item != null) throw new XPathExpressionException("XPath context item is not a DOM node");
			try
			{
				XPathNavigator nav = node == null ? new XmlDocument().CreateNavigator() : node.CreateNavigator();
				System.Xml.XPath.XPathExpression expr = this.compiled.Clone();
				expr.SetContext(new JavaXsltContext(this.namespaceContext, this.functionResolver, node));
				object result = nav.Evaluate(expr);
				return convert(result, returnType);
			}
			catch (XPathException) { throw; }
			catch (global::System.Exception ex) when (ex is System.Xml.XPath.XPathException || ex is XsltException || ex is System.InvalidCastException)
			{
				throw new XPathExpressionException(ex);
			}
		}

		internal static List<XmlNode> nodes(XPathNodeIterator it)
		{
			List<XmlNode> list = new List<XmlNode>();
			while (it.MoveNext())
			{
				IHasXmlNode has = it.Current as IHasXmlNode;
				XmlNode n = has == null ? null : has.GetNode();
				if (n != null && !list.Contains(n)) list.Add(n);
			}
			return list;
		}

		private static object convert(object result, QName type)
		{
			if (type.equals(XPathConstants.NODESET))
			{
				XPathNodeIterator it = result as XPathNodeIterator;
				if (it == null) throw new XPathExpressionException("XPath result is not a node set");
				return new org.w3c.dom.DomNodeList(nodes(it));
			}
			if (type.equals(XPathConstants.NODE))
			{
				XPathNodeIterator it = result as XPathNodeIterator;
				if (it == null) throw new XPathExpressionException("XPath result is not a node set");
				List<XmlNode> list = nodes(it);
				return list.Count == 0 ? null : list[0] as org.w3c.dom.Node;
			}
			if (type.equals(XPathConstants.BOOLEAN))
			{
				return java.lang.Boolean.valueOf(toBoolean(result));
			}
			if (type.equals(XPathConstants.NUMBER))
			{
				return java.lang.Double.valueOf(toNumber(result));
			}
			if (type.equals(XPathConstants.STRING))
			{
				return toStr(result);
			}
			throw new java.lang.IllegalArgumentException("unknown XPath return type " + type.toString());
		}

		private static bool toBoolean(object r)
		{
			if (r is bool) return (bool)r;
			if (r is double) { double d = (double)r; return d != 0 && !double.IsNaN(d); }
			if (r is string) return ((string)r).Length > 0;
			XPathNodeIterator it = r as XPathNodeIterator;
			return it != null && it.MoveNext();
		}

		private static double toNumber(object r)
		{
			if (r is double) return (double)r;
			if (r is bool) return (bool)r ? 1 : 0;
			string s = toStr(r).Trim();
			double d;
			return double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : double.NaN;
		}

		private static string toStr(object r)
		{
			if (r is string) return (string)r;
			if (r is bool) return (bool)r ? "true" : "false";
			if (r is double) return XmlConvert.ToString((double)r);
			XPathNodeIterator it = r as XPathNodeIterator;
			if (it != null) return it.MoveNext() ? it.Current.Value : "";
			return r == null ? "" : r.ToString();
		}
	}

	/// <summary>Resolves prefixes through the Java NamespaceContext and extension functions through the Java XPathFunctionResolver.</summary>
	internal sealed class JavaXsltContext : XsltContext
	{
		private readonly NamespaceContext namespaces;
		private readonly XPathFunctionResolver functions;

		internal JavaXsltContext(NamespaceContext namespaces, XPathFunctionResolver functions, XmlNode node) : base(new NameTable())
		{
			this.namespaces = namespaces;
			this.functions = functions;
		}

		public override string LookupNamespace(string prefix)
		{
			if (prefix == null || prefix.Length == 0) return "";
			if (prefix == "xml") return "http://www.w3.org/XML/1998/namespace";
			string ns = this.namespaces == null ? null : this.namespaces.getNamespaceURI(prefix);
			if (ns == null || ns.Length == 0) throw new XsltException("undeclared XPath namespace prefix " + prefix);
			return ns;
		}

		public override bool Whitespace { get { return true; } }
		public override bool PreserveWhitespace(XPathNavigator node) { return true; }
		public override int CompareDocument(string baseUri, string nextbaseUri) { return string.CompareOrdinal(baseUri, nextbaseUri); }

		public override IXsltContextFunction ResolveFunction(string prefix, string name, XPathResultType[] argTypes)
		{
			if (this.functions == null) return null;
			string ns = prefix == null || prefix.Length == 0 ? "" : this.LookupNamespace(prefix);
			XPathFunction f = this.functions.resolveFunction(new QName(ns, name, prefix ?? ""), argTypes.Length);
			return f == null ? null : new Function(f, argTypes.Length);
		}

		public override IXsltContextVariable ResolveVariable(string prefix, string name) { return null; }

		private sealed class Function : IXsltContextFunction
		{
			private readonly XPathFunction function;
			private readonly int arity;

			internal Function(XPathFunction function, int arity) { this.function = function; this.arity = arity; }

			public int Minargs { get { return this.arity; } }
			public int Maxargs { get { return this.arity; } }
			public XPathResultType ReturnType { get { return XPathResultType.Any; } }
			public XPathResultType[] ArgTypes
			{
				get
				{
					XPathResultType[] t = new XPathResultType[this.arity];
					for (int i = 0; i < t.Length; i++) t[i] = XPathResultType.Any;
					return t;
				}
			}

			public object Invoke(XsltContext xsltContext, object[] args, XPathNavigator docContext)
			{
				java.util.ArrayList list = new java.util.ArrayList();
				foreach (object a in args)
				{
					XPathNodeIterator it = a as XPathNodeIterator;
					list.add(it != null ? (object)new org.w3c.dom.DomNodeList(XPathExpression.nodes(it)) : a);
				}
				object r = this.function.evaluate(list);
				return toXPath(r);
			}

			private static object toXPath(object r)
			{
				if (r is java.lang.Boolean) return ((java.lang.Boolean)r).booleanValue();
				if (r is java.lang.Number) return ((java.lang.Number)r).doubleValue();
				XmlNode n = r as XmlNode;
				if (n != null) return n.CreateNavigator().Select(".");
				org.w3c.dom.NodeList nl = r as org.w3c.dom.NodeList;
				if (nl != null)
				{
					XmlDocument holder = null;
					List<XPathNavigator> navs = new List<XPathNavigator>();
					for (int i = 0; i < nl.getLength(); i++) navs.Add(((XmlNode)nl.item(i)).CreateNavigator());
					return new NavigatorList(navs);
				}
				return r;
			}
		}

		private sealed class NavigatorList : XPathNodeIterator
		{
			private readonly List<XPathNavigator> navs;
			private int pos = -1;
			internal NavigatorList(List<XPathNavigator> navs) { this.navs = navs; }
			public override XPathNodeIterator Clone() { NavigatorList c = new NavigatorList(this.navs); c.pos = this.pos; return c; }
			public override XPathNavigator Current { get { return this.pos < 0 || this.pos >= this.navs.Count ? null : this.navs[this.pos]; } }
			public override int CurrentPosition { get { return this.pos + 1; } }
			public override bool MoveNext() { if (this.pos + 1 >= this.navs.Count) return false; this.pos++; return true; }
		}
	}
}
