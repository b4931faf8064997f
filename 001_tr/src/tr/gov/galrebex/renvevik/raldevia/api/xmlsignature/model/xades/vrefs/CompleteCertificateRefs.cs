/*
 * Keeps an ordered list of CertID entries alongside a DOM container element that holds their XML.
 * One constructor builds a new, empty container, and addCertificateReference then appends to both
 * the list and the container. The other constructor reads an existing element, finds the container
 * child and wraps each matching element under it in a CertID. The count and indexed getters read
 * only the list.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;

#pragma warning disable 1591
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	[Implements(new string[]
	{
		"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement"
	})]
	public class CompleteCertificateRefs : XAdESBaseElement, UnsignedSignaturePropertyElement
	{

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CertID;>;")]
		private List c;
		private org.w3c.dom.Element d;
		public static int parseFlag;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		[MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getCertificateReferenceCount()
		{
			return c.size();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual CertID getCertificateReference(int aIndex)
		{
			// An index outside zero to count minus one fails in the list's get.
			return (CertID)c.get(aIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CompleteCertificateRefs(Context aContext) : base(aContext)
		{
			c = new ArrayList(0);
			addLineBreak();
			// The container is created here so that later addCertificateReference calls have a
			// parent to append to.
			d = insertElement(z[2], z[1]);
			addLineBreak(d);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addCertificateReference(CertID aCertificateReference)
		{
			c.add(aCertificateReference);
			// The list and the DOM take the same order, so index i matches the i-th appended
			// element.
			d.appendChild(aCertificateReference.getElement());
			addLineBreak(d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public CompleteCertificateRefs(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			// The flag is read once, before parsing starts.
			int flag = parseFlag;
			c = new ArrayList(0);
			d = selectChildElement(z[2], z[1]);
			org.w3c.dom.Element[] certIdElements = util.XmlUtil.selectNodes(d.getFirstChild(), z[2], z[3]);
			int count = certIdElements.Length;
			int index = 0;

			// The bounds check comes first, so no matches means no entries. The loop repeats only
			// while the flag read above is zero; otherwise at most one CertID is parsed.
			do {
				if (index >= count) {
					break;
				}

				org.w3c.dom.Element element = certIdElements[index];
				CertID certId = new CertID(element, aContext);
				c.add(certId);
				index++;
			} while (flag == 0);
		}
		
		public override string getLocalName()
		{
			return z[0];
		}
	}
}
