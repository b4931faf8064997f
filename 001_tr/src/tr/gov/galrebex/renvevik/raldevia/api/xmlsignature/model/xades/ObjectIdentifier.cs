/*
 * Models an XML signature element in two directions: one constructor builds its DOM children from
 * an identifier, an optional description and optional reference strings, and the other reads those
 * values back out of an existing element. Every element and namespace name it uses comes from a
 * static table. That table is decoded once when the class is initialized, and the getters return
 * whatever the active constructor stored.
 */
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using IKVM.Attributes;
using org.w3c.dom;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public class ObjectIdentifier : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.XAdESBaseElement
	{
		/// <summary>
		/// Left null when a parsed element has no matching child.
		/// </summary>
		private tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.Identifier identifier;
		private global::System.String description;
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private global::java.util.List documentationReferences;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::System.String[] names;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Noop()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/Context;Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/Identifier;Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;)V"
			)]
		public ObjectIdentifier(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aBaglam, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.Identifier
			 aIdentifier, global::System.String aDescription, global::java.util.List
			 aDocumentationReferences) : base(aBaglam)
		{
			documentationReferences = new global::java.util.ArrayList();
			identifier = aIdentifier;
			description = aDescription;
			documentationReferences = aDocumentationReferences;
			addLineBreak();
			// The identifier element is appended first and dereferenced directly, so a null
			// aIdentifier throws here.
			mElement.appendChild((global::org.w3c.dom.Node)aIdentifier.getElement());
			addLineBreak();
			if (aDescription != null)
			{
				insertTextElement(names[1], names[2], description);
			}
			// A null or empty list writes no container element at all.
			if (aDocumentationReferences != null && aDocumentationReferences.size() > 0)
			{
				global::org.w3c.dom.Element
					 element = insertElement(names[1], names[3]);
				// Adds a break after the container opens and after each reference child; for two
				// references that is three breaks.
				addLineBreak(element);
				for (int i = 0; i < aDocumentationReferences.size(); i++)
				{
					global::org.w3c.dom.Element
						 element2 = createElement(names[1], names[4]);
					element2.setTextContent((global::System.String)aDocumentationReferences.get(i));
					element.appendChild((global::org.w3c.dom.Node)element2);
					addLineBreak(element);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new global::System.String[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
			 })]
		public ObjectIdentifier(global::org.w3c.dom.Element aElement, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context
			 aContext) : base(aElement, aContext)
		{
			documentationReferences = new global::java.util.ArrayList();
			// If this child is missing, identifier stays null.
			global::org.w3c.dom.Element element = this.selectChildElement(names[1], names[5]);
			if (element != null)
			{
				identifier = new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.Identifier(element, mContext);
			}
			description = getChildText(names[1], names[2]);
			global::org.w3c.dom.Element element2 = this.selectChildElement(names[1], names[3]);
			global::org.w3c.dom.Element[] array = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectNodes(element2
				, names[1], names[4]);
			// Reference texts are added in document order.
			for (int i = 0; i < array.Length; i++)
			{
				documentationReferences.add((object)tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(array[i])
					);
			}
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.Identifier getIdentifier
			()
		{
			return identifier;
		}

		public virtual global::System.String getDescription()
		{
			return description;
		}

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual global::java.util.List getDocumentationReferences
			()
		{
			return documentationReferences;
		}

		public override global::System.String getLocalName()
		{
			return names[0];
		}

		/// <summary>
		/// Each character is XORed with a key picked by its position modulo 5; for example, index 7
		/// gives 7 % 5 = 2 and key 73. Applying the same keys again restores the input, and the
		/// result is interned.
		/// </summary>
		private static global::System.String Decode(global::System.String encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 93;
					break;
				case 1:
					key = 67;
					break;
				case 2:
					key = 73;
					break;
				case 3:
					key = 85;
					break;
				default:
					key = 55;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return global::System.String.Intern(new global::System.String(chars));
		}

		static ObjectIdentifier()
		{
			// Base class setup runs before the name table is built.
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.XAdESBaseElement
				.EnsureBaseInitialized();
			names = new global::System.String[]
			{
				Decode("\u0012!#0T)\n-0Y)*/<R/"),
				Decode("57=%\rrl<'^s&=&^s,;2\u0018mrpe\u0004r5x{\u0004sqj"),
				Decode("\u0019&:6E43=<X3"),
				Decode("\u0019,* Z8-=4C4,'\u0007R;&;0Y>&:"),
				Decode("\u0019,* Z8-=4C4,'\u0007R;&;0Y>&"),
				Decode("\u0014',;C4% 0E")
			};
		}
	}
}
