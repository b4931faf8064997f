namespace tr.gov.galrebex.renvevik.raldevia.api.infra.mobile
{
	/// <summary>
	/// Names the mobile user a signature is asked from (PhoneNumberAndOperator is one kind).
	/// </summary>
	public interface UserIdentifier
	{
	}
}
