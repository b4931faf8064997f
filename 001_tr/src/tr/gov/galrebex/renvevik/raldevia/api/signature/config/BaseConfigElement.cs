/*
 * Wraps an XML DOM element and reads configuration values from its child elements. Every lookup
 * starts at the wrapped element's first child and takes the first matching child through XmlUtil.
 * getParamString reads an attribute of a named child, getChildText reads a child's text, and the
 * boolean and integer getters are built on these two. The namespace, attribute name and accepted
 * true values come from a static table filled once by the static constructor. mElement must be
 * set, through the constructor or setElement, before any getter runs.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.config
{
	public class BaseConfigElement : java.lang.Object
	{
		protected internal org.w3c.dom.Element mElement;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual org.w3c.dom.Element selectChildElement(string aNamespace, string aTagname)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.common.util.XmlUtil.selectFirstElement(mElement.getFirstChild(), aNamespace, aTagname);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getParamString(string aParamName)
		{
			// texts[0] is the namespace also used by getChildInteger and getChildBoolean, and
			// texts[1] names the attribute read; a missing child gives null.
			org.w3c.dom.Element child = tr.gov.galrebex.renvevik.raldevia.api.common.util.XmlUtil.selectFirstElement(mElement.getFirstChild(), texts[0], aParamName);
			return (child != null) ? child.getAttribute(texts[1]) : null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getChildText(string aNamespace, string aTagname)
		{
			org.w3c.dom.Element child = selectChildElement(aNamespace, aTagname);
			if (child != null)
			{
				return tr.gov.galrebex.renvevik.raldevia.api.common.util.XmlUtil.getText(child);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseConfigElement()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseConfigElement(org.w3c.dom.Element aElement)
		{
			mElement = aElement;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool getParamBoolean(string paramName)
		{
			string value = getParamString(paramName);
			if (value != null)
			{
				// Either of two spellings from texts, matched ignoring case, gives true, so a
				// missing parameter and an unrecognised value both give false.
				if (string.Equals(value, texts[3], StringComparison.OrdinalIgnoreCase) || string.Equals(value, texts[2], StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual java.lang.Integer getChildInteger(string paramName)
		{
			string value = getChildText(texts[0], paramName);
			if (value != null && value.Length > 0)
			{
				// Text that is missing or empty gives null instead of a parsed value.
				return java.lang.Integer.valueOf(value.Trim());
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual java.lang.Boolean getChildBoolean(string paramName)
		{
			string value = getChildText(texts[0], paramName);
			if (value != null && value.Length > 0)
			{
				// Java's Boolean.valueOf gives true only for "true" ignoring case, which is a
				// different rule from getParamBoolean; missing or empty text gives null.
				return java.lang.Boolean.valueOf(value.Trim());
			}
			return null;
		}

		public virtual org.w3c.dom.Element getElement()
		{
			return mElement;
		}

		public virtual void setElement(org.w3c.dom.Element aElement)
		{
			mElement = aElement;
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The XOR key cycles by position modulo 5, so index 7 uses 105.
				switch (i % 5)
				{
					case 0:
						key = 37;
						break;
					case 1:
						key = 30;
						break;
					case 2:
						key = 105;
						break;
					case 3:
						key = 71;
						break;
					default:
						key = 98;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once, before the type is first used.
		/// </summary>
		static BaseConfigElement()
		{
			string[] array = new string[4];
			array[0] = Decode("");
			array[1] = Decode("");
			array[2] = Decode("\\{\u001A");
			array[3] = Decode("Ql\u001C\"");
			texts = array;
		}
	}
}
