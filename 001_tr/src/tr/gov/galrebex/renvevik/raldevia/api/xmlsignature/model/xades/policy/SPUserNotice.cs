/*
 * Models a user-notice element of a signature policy, which holds notice references and explicit
 * text strings. One constructor builds the XML from given objects: it appends each NoticeReference
 * element, then inserts one text element per explicit text, so references always come before
 * texts. The other constructor reads an existing element back into the same two lists. Element
 * names come from the Names table, which the static constructor fills through Decode.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy
{
	
	public class SPUserNotice:XAdESBaseElement
	{
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/policy/NoticeReferen" + "ce;>;")]
		private java.util.List mNoticeReferences;
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private java.util.List mExplicitTexts;
		/// <summary>
		/// Index 0 is the local name, 1 selects notice-reference children, 2 selects text children,
		/// and 3 is the first argument of every child lookup or insert.
		/// </summary>
		private static readonly string[] Names;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void RunStaticInit()
		{
		}
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/Context;Ljava/util/List<Ltr/gov/tu" + "bitak/renvevik/raldevia/api/xmlsignature/model/xades/policy/NoticeReference;>;Ljav" + "a/util/List<Ljava/lang/String;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SPUserNotice(Context aContext, java.util.List aNoticeReferences, java.util.List aExplicitTexts):base(aContext)
		{
			this.mNoticeReferences = new java.util.ArrayList(0);
			this.mExplicitTexts = new java.util.ArrayList(0);
			// A line break goes before the first child and after each appended notice reference;
			// none are added after explicit texts.
			addLineBreak();
			if (aNoticeReferences != null)
			{
				// The entries are copied into this object's own list, so later changes to the
				// caller's list do not show up here; a null argument leaves the list empty.
				this.mNoticeReferences.addAll((java.util.Collection) aNoticeReferences);
				java.util.Iterator enumeration = aNoticeReferences.iterator();
				while (enumeration.hasNext())
				{
					NoticeReference noticeReference = (NoticeReference) enumeration.next();
					((org.w3c.dom.Node) mElement).appendChild((org.w3c.dom.Node) noticeReference.getElement());
					this.addLineBreak();
				}
			}
			if (aExplicitTexts != null)
			{
				this.mExplicitTexts.addAll((java.util.Collection) aExplicitTexts);
				java.util.Iterator enumeration2 = aExplicitTexts.iterator();
				while (enumeration2.hasNext())
				{
					string text = (string) enumeration2.next();
					// Each string becomes one child element with that string as its text, placed
					// after all notice references.
					insertTextElement(Names[3], Names[2], text);
				}
			}
		}
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SPUserNotice(org.w3c.dom.Element aElement, Context aContext):base(aElement, aContext)
		{
			this.mNoticeReferences = new java.util.ArrayList(0);
			this.mExplicitTexts = new java.util.ArrayList(0);
			// Each matching child becomes a NoticeReference that shares this context; the element
			// itself is not changed.
			org.w3c.dom.Element[] array = selectChildren(Names[3], Names[1]);
			for (int i = 0; i < array.Length; i++)
			{
				this.mNoticeReferences.add(new NoticeReference(array[i], this.mContext));
			}
			org.w3c.dom.Element[] array2 = selectChildren(Names[3], Names[2]);
			for (int j = 0; j < array2.Length; j++)
			{
				// Only the text content of each text child is kept.
				this.mExplicitTexts.add(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(array2[j]));
			}
		}
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/policy/NoticeR" + "eference;>;")]
		public virtual java.util.List getNoticeReferences()
		{
			// Returns the live list, not a copy, so edits by the caller change this object's
			// state.
			return this.mNoticeReferences;
		}
		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getExplicitTexts()
		{
			return this.mExplicitTexts;
		}
		public override string getLocalName()
		{
			return Names[0];
		}
		static SPUserNotice()
		{
			Names = new string[]
			{
				Decode(""),
				Decode(",\u0005VI\t\u00078GF"),
				Decode(""),
				Decode("")
			};
		}
		/// <summary>
		/// Each character is XORed with a key chosen by its index modulo 5; for example, index 7
		/// gives 7 % 5 = 2 and key 34. The result is interned, so equal names share one instance.
		/// </summary>
		private static string Decode(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 98;
					break;
				case 1:
					mask = 106;
					break;
				case 2:
					mask = 34;
					break;
				case 3:
					mask = 32;
					break;
				default:
					mask = 106;
					break;
				}
				chars[i] = (char) (chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
