/*
 * Two XAdES element wrappers that keep cached values in step with their DOM nodes.
 * DigestAlgAndValue pairs a digest method with a digest value, each held in its own child element.
 * EncapsulatedPKIData is an abstract base that holds the base64-decoded text of its own element
 * and an encoding attribute. Each type can be built from a Context alone, creating a fresh
 * element, or from an existing Element, whose contents are parsed at once. Every setter writes
 * both the DOM and the cached field, so getters return the field without reparsing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using XmlUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.c14n.core.utils;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public class DigestAlgAndValue : XAdESBaseElement
	{
		private DigestMethod mDigestMethod;
		private byte[] mDigestValue;
		/// <summary>
		/// The two child elements are kept as fields so setters can write to them without searching
		/// the tree.
		/// </summary>
		private Element mDigestMethodElement;
		private Element mDigestValueElement;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] Literals;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DigestAlgAndValue()
		{
			XAdESBaseElement.EnsureBaseInitialized();
			string[] literals = new string[6];
			literals[0] = Reveal("b7!&FJ/.$");
			literals[1] = Reveal("g2!,GW\r'%AF");
			literals[2] = Reveal("K/29\u000E\u000Ct1>C\r,ug[Q<i{\u0004\u0013kiy\r\u000C#+%PP2!j");
			literals[3] = Reveal("g2!,GW\u0016#=\\L?");
			literals[4] = Reveal("\u0003af");
			literals[5] = Reveal("g2!,GW\u001A*.uM?\u0010(XV>");
			Literals = literals;
		}

		/// <summary>
		/// XORs each character with one of five keys picked by position modulo 5, so index 7 uses
		/// key 70. The result is interned, so repeated calls share one string instance.
		/// </summary>
		private static string Reveal(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 35;
					break;
				case 1:
					key = 91;
					break;
				case 2:
					key = 70;
					break;
				case 3:
					key = 73;
					break;
				default:
					key = 52;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DigestAlgAndValue(Context aContext) : base(aContext)
		{
			// The method child is inserted before the value child, and the parsing constructor
			// relies on that order.
			this.addLineBreak();
			this.mDigestMethodElement = this.insertElement(Literals[2], Literals[3]);
			// mDigestMethod and mDigestValue stay null until their setters run, and toString
			// dereferences both.
			this.mDigestValueElement = this.insertElement(Literals[2], Literals[1]);
		}

		[Throws(new [] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DigestAlgAndValue(Element aElement, Context aContext) : base(aElement, aContext)
		{
			// Children are taken by position, not by name: the first element child is the method
			// and the next element sibling is the value.
			this.mDigestMethodElement = XmlUtil.getNextElement(this.mElement.getFirstChild());
			this.mDigestValueElement = XmlUtil.getNextElement(this.mDigestMethodElement.getNextSibling());
			// A null namespace means the attribute is read unqualified, matching the way
			// setDigestMethod writes it.
			string attributeNS = this.mDigestMethodElement.getAttributeNS(null, Literals[0]);
			this.mDigestMethod = DigestMethod.resolve(attributeNS);
			this.mDigestValue = XmlUtil.getBase64DecodedText(this.mDigestValueElement);
		}

		public virtual DigestMethod getDigestMethod()
		{
			return this.mDigestMethod;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDigestMethod(DigestMethod aDigestMethod)
		{
			this.mDigestMethodElement.setAttributeNS(null, Literals[0], aDigestMethod.getUrl());
			this.mDigestMethod = aDigestMethod;
		}

		public virtual byte[] getDigestValue()
		{
			return this.mDigestValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setDigestValue(byte[] aDigestValue)
		{
			this.mDigestValueElement.setTextContent(Base64.encode(aDigestValue));
			this.mDigestValue = aDigestValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Output is the algorithm, then the separator literal, then the digest value
			// re-encoded as base64.
			stringBuilder.append(this.mDigestMethod.getAlgorithm()).append(Literals[4]).append(Base64.encode(this.mDigestValue));
			return stringBuilder.toString();
		}

		public override string getLocalName()
		{
			return Literals[5];
		}
	}

	public abstract class EncapsulatedPKIData : XAdESBaseElement
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string EncodingAttribute;
		protected internal PKIEncodingType mEncoding;

		protected internal byte[] mValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EncapsulatedPKIData()
		{
			XAdESBaseElement.EnsureBaseInitialized();
			char[] chars = "Ht\u001D&ldt\u0019".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 13;
					break;
				case 1:
					key = 26;
					break;
				case 2:
					key = 126;
					break;
				case 3:
					key = 73;
					break;
				default:
					key = 8;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			EncodingAttribute = string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected internal static void InitStatics()
		{
		}

		/// <summary>
		/// A new instance leaves mValue and mEncoding null until setValue and setEncoding are
		/// called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncapsulatedPKIData(Context aContext) : base(aContext)
		{
		}

		[Throws(new [] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EncapsulatedPKIData(Element aElement, Context aContext) : base(aElement, aContext)
		{
			// The element's own text content, not a child's, holds the base64 payload.
			this.mValue = XmlUtil.getBase64DecodedText(this.mElement);
			// Read without a namespace, which addresses the same unqualified attribute that
			// setEncoding writes with a null namespace.
			string attribute = this.mElement.getAttribute(EncodingAttribute);
			this.mEncoding = PKIEncodingType.resolve(attribute);
		}

		public virtual PKIEncodingType getEncoding()
		{
			return this.mEncoding;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setEncoding(PKIEncodingType aEncoding)
		{
			this.mEncoding = aEncoding;
			this.mElement.setAttributeNS(null, EncodingAttribute, aEncoding.getURI());
		}

		public virtual byte[] getValue()
		{
			return this.mValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setValue(byte[] aValue)
		{
			this.mValue = aValue;
			// Replaces the element's text with the base64 form of the bytes, keeping it in step
			// with mValue.
			XmlUtil.setBase64EncodedText(this.mElement, aValue);
		}
	}
}
