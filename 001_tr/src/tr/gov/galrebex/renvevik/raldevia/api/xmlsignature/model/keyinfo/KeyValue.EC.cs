namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo
{
	public partial class KeyValue
	{
		partial void createECKeyValue(Context aContext, java.security.PublicKey aPublicKey, ref KeyValueElement aValue)
		{
			if (aPublicKey is gnu.crypto.key.ecdsa.ECDSAPublicKey)
			{
				aValue = new ECKeyValue(aContext, (gnu.crypto.key.ecdsa.ECDSAPublicKey)aPublicKey);
			}
		}

		partial void parseECKeyValue(org.w3c.dom.Element aElement, Context aContext, ref KeyValueElement aValue)
		{
			aValue = new ECKeyValue(aElement, aContext);
		}
	}
}
