// Stand-in for com.mirilio.smartcard.Aid.q: the library's checked exception base.
namespace com.mirilio.smartcard.Aid
{
	[System.Serializable]
	public class q : java.lang.Exception
	{
		public q(string message) : base(message) { }
		public q(string message, System.Exception cause) : base(message, cause) { }
		protected q(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
