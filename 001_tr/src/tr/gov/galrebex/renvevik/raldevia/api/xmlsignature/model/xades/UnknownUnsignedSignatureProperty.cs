/*
 * Wraps an unsigned signature property element whose name and namespace are read from the element
 * itself rather than from a fixed table. Because its namespace check does nothing, it can stand
 * for any such child. It is built only from an existing DOM element and keeps no state of its own
 * beyond what BaseElement holds.
 */
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	using XMLSignatureException = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException;

	[Implements(new string[]
	{
		"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement"
	})]
	public class UnknownUnsignedSignatureProperty : BaseElement, UnsignedSignaturePropertyElement
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void PrimeUnknownUnsignedSignatureProperty() { }

		// Construction goes entirely through BaseElement; no children are parsed or wrapped here.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public UnknownUnsignedSignatureProperty(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext) {
		}

		// Returns the wrapped element's DOM local name, which DOM gives as null for an element
		// created without namespace support.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getLocalName() {
			return ((global::org.w3c.dom.Node)this.mElement).getLocalName();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string getNamespace() {
			return ((global::org.w3c.dom.Node)this.mElement).getNamespaceURI();
		}

		// This empty override rejects no namespace, which is what lets the class accept any
		// element.
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		protected internal override void checkNamespace() {
		}

        // Runs only BaseElement's static setup, because this class has no name table to build.
        [HideFromJava]
        static UnknownUnsignedSignatureProperty() { tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement.InitializeStatics();  }
    }
}
