namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	/// <summary>The parameters a PIN changer works with (the card or card operations, session and default PIN/PUK); each changer takes its own kind.</summary>
	public interface IParolaParametre
	{
	}
}
