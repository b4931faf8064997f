namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	/// <summary>Marks the crypto API's own key specifications (password-based ones) that KeyFactory.generateSecretKey takes.</summary>
	public interface KeySpec
	{
	}
}
