/*
 * Adapts an X509Data entry to the X509DataElement model. The base class is built over one DOM
 * element, but the reported local name is read from a second node that is passed in separately.
 * The owning X509Data is kept alongside, and the base statics are initialised first through the
 * static constructor.
 */
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	internal class X509DataElementWrapper : X509DataElement
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal global::org.w3c.dom.Element ElementNode;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
		internal X509Data X509Source;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::System.Runtime.CompilerServices.SpecialName]
public static void InitWrapperStatics()
		{}

		/// <summary>
		/// aElement and aContext go to the base, while aNode only feeds getLocalName, so the two
		/// elements may differ.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal X509DataElementWrapper(X509Data aX509Data, global::org.w3c.dom.Element aElement, Context aContext, global::org.w3c.dom.Element aNode) : base(aElement, aContext)
		{
			X509Source = aX509Data;
			ElementNode = aNode;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string getLocalName()
		{
			return ElementNode.getLocalName();
		}

		[global::IKVM.Attributes.HideFromJava]
static X509DataElementWrapper()
		{
			X509DataElement.InitDataElementStatics();
		}
	}
}
