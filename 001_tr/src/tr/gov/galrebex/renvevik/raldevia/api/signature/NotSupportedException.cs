using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>The operation (a level, a package layout...) is not supported by this signature format.</summary>
	public class NotSupportedException : SignatureException
	{
		public NotSupportedException()
		{
		}

		public NotSupportedException(string aMessage) : base(aMessage)
		{
		}

		protected NotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
