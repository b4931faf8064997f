namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	using Element = org.w3c.dom.Element;

	/// <summary>
	/// This element contains a global identifier for the type of commitment made by the signer
	/// under the signature.
	/// </summary>
	public class CommitmentTypeId : ObjectIdentifier
	{

		public CommitmentTypeId(Context aBaglam, Identifier aIdentifier, string aDescription, java.util.List aDocumentationReferences) : base(aBaglam, aIdentifier, aDescription, aDocumentationReferences)
		{
		}

		/// <summary>
		/// Creates this element form xml object
		/// </summary>
		/// <exception cref="XMLSignatureException"> </exception>
		public CommitmentTypeId(Element aElement, Context aContext) : base(aElement, aContext)
		{

		}

		public override string getLocalName()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants.NE_COMMITMENT_TYPE_ID;
		}
	}
}
