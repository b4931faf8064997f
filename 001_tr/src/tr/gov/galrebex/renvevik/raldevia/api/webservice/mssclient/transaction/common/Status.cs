namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.transaction.common
{
	/// <summary>
	/// An MSSP status: the numeric code as sent (ETSI TS 102 204, e.g. "100" REQUEST_OK, "500"
	/// SIGNATURE) and its message.
	/// </summary>
	public class Status : java.lang.Object
	{
		private readonly string statusCode;
		private readonly string statusMessage;

		public Status(string aStatusCode, string aStatusMessage)
		{
			statusCode = aStatusCode;
			statusMessage = aStatusMessage;
		}

		public virtual string getStatusCode()
		{
			return statusCode;
		}

		public virtual string getStatusMessage()
		{
			return statusMessage;
		}

		public override string toString()
		{
			return statusCode + " " + statusMessage;
		}
	}
}
