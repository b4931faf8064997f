/*
 * Wraps a DOM node list as signature data of node-set type and turns it into bytes on demand.
 * getBytes looks up the type's ordinal in DataTypeSwitchMap to choose a branch. A node set is
 * serialized through XmlUtil.outputDOM with one of two C14nMethod values, picked by
 * mUseAlternateC14n; the other mapped type is read from getStream. The bytes are kept in
 * mBytesCached, so later calls reuse the first non-null result. The static constructor initializes
 * the base class statics first, then builds a string table and the logger.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
	[global::IKVM.Attributes.SourceFile("DOMDocument.java")]
	public partial class DOMDocument : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.slf4j.Logger logger;

		/// <summary>
		/// The nodes this document stands for, set by the four-argument constructor and returned as
		/// is by getNodeList.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
		private global::org.w3c.dom.NodeList mNodeList;

		/// <summary>
		/// Chooses between C14nMethod.reb (true) and C14nMethod.rea (false) when getBytes
		/// serializes the node list.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private)]
		private bool mUseAlternateC14n;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] strings;

		/// <summary>
		/// Always reports NodeSetType, which DataTypeSwitchMap maps to case 1 in getBytes.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(62)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DataType getType()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DataType.NodeSetType;
		}

		[global::IKVM.Attributes.LineNumberTable(229)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override global::org.w3c.dom.NodeList getNodeList()
		{
			return this.mNodeList;
		}

		/// <summary>
		/// Passes false as the third argument, so this constructor does not ask for the alternate
		/// canonicalization.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(96)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DOMDocument(global::org.w3c.dom.Node aNode, string aURI)
			: this(aNode, aURI, false)
		{
		}

		[global::IKVM.Attributes.LineNumberTable(65)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DOMDocument(global::org.w3c.dom.NodeList aNodeList, string aURI, string aMIMEType, string aEncoding)
			: base(aURI, aMIMEType, aEncoding)
		{
			this.mNodeList = aNodeList;
		}

		/// <summary>
		/// Serializes lazily and caches the result, so changes made to the nodes after the first
		/// successful call do not show up in the returned bytes.
		/// </summary>
		[global::ikvm.lang.Property("Bytes")]
		[global::IKVM.Attributes.LineNumberTable(245)]
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override byte[] getBytes()
		{
			// The work runs only while the cache is empty, so a branch that leaves it null is
			// retried on every call.
			if (this.mBytesCached == null)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.C14nMethod c14nMethod;
				// The enum ordinal is translated through the map rather than switched on directly.
				// A type with no map entry reads as 0, matches no case and leaves the result null.
				switch (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DataTypeSwitchMap.OrdinalMap[this.getType().ordinal()])
				{
				case 1:
					c14nMethod = this.mUseAlternateC14n
						? global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.C14nMethod.reb
						: global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.C14nMethod.rea;
					// The getNodeList result is canonicalized and written out as bytes with the
					// chosen method.
					this.mBytesCached = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(this.getNodeList(), c14nMethod);
					break;
				case 2:
					// This branch reads the whole stream into an array instead of serializing DOM
					// nodes.
					this.mBytesCached = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document.toByteArray(this.getStream());
					break;
				}
			}
			return this.mBytesCached;
		}

		[global::IKVM.Attributes.LineNumberTable(49)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void RunStaticInit()
		{
		}

		/// <summary>
		/// Undoes a repeating five-step XOR over each character. For example, index 7 gives 7 % 5 =
		/// 2, so it is XORed with 24. The result is interned.
		/// </summary>
		private static string DecodeString(string text)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 78;
					break;
				case 1:
					key = 16;
					break;
				case 2:
					key = 24;
					break;
				case 3:
					key = 21;
					break;
				default:
					key = 3;
					break;
				}
				// XOR is its own inverse, so applying the same key cycle again restores the input.
				chars[i] = (char)(chars[i] ^ key);
			}
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}

		[global::IKVM.Attributes.LineNumberTable(270)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static)]
		static DOMDocument()
		{
			// The base class statics are set up before this class's own table and logger are
			// built.
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document.InitializeStatics();
			string[] array = new string[5];
			array[0] = DecodeString("\u0003yupW7`}");
			array[1] = DecodeString("'~nto't6tq)eupm:");
			array[2] = DecodeString("\r\u007Fvfw<e{aj w8Ql#Twvv#uva#(bwx# \u007F|p#t0");
			array[3] = DecodeString("\u000B~{zg'~\u007F");
			array[4] = DecodeString(":u`a,6}t");
			// The table is published only after all five entries are decoded.
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DOMDocument.strings = array;
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DOMDocument.logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DOMDocument>.Value);
		}
	}
}
