/*
 * Keeps a two-way map between id strings and DOM elements, so Register can find and drop an
 * element's earlier id, and get looks an element up by id.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core
{
	public class IdRegistry : java.lang.Object
	{
		[Signature("Ljava/util/Map<Ljava/lang/String;Lorg/w3c/dom/Element;>;")]
		private java.util.Map idToElement;

		[Signature("Ljava/util/Map<Lorg/w3c/dom/Element;Ljava/lang/String;>;")]
		private java.util.Map elementToId;

		public static bool IsStrict;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdRegistry()
		{
			idToElement = new java.util.HashMap();
			elementToId = new java.util.HashMap();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Register(string aId, org.w3c.dom.Element aElement)
		{
			// A null element only clears the id's entry when IsStrict is false.
			if (aElement == null)
			{
				idToElement.remove(aId);
				if (!IsStrict)
					return;
			}
			// Re-registering an element drops its old id only if that id still points to it.
			// Example: after Register("a",e1) and Register("a",e2), calling Register("b",e1) finds
			// "a" mapped to e2, so "a" stays with e2.
			if (elementToId.containsKey(aElement))
			{
				string text = (string)elementToId.get(aElement);
				if (idToElement.get(text) == aElement)
				{
					idToElement.remove(text);
				}
				elementToId.remove(aElement);
			}
			idToElement.put(aId, aElement);
			elementToId.put(aElement, aId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual org.w3c.dom.Element get(string aId)
		{
			// Unknown ids give null, since the map has no entry for them.
			return (org.w3c.dom.Element)idToElement.get(aId);
		}
	}
}
