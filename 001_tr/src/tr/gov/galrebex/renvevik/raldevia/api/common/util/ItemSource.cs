/*
 * Declares a generic item source whose type parameter T is kept only in the IKVM
 * SignatureAttribute, so nextItem returns object and may throw RALDEVIAException; open, close,
 * reset and atEnd each return a bool.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	[SignatureAttribute("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface ItemSource
	{
		[ThrowsAttribute(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		[SignatureAttribute("()TT;")]
		object nextItem();

		bool close();

		bool open();

		bool reset();

		bool atEnd();
	}
}
