// Stand-in for the javax.crypto exceptions.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace javax.crypto
{
	[global::System.Serializable]
	public class NoSuchPaddingException : java.security.GeneralSecurityException
	{
		public NoSuchPaddingException() { }
		public NoSuchPaddingException(string message) : base(message) { }
		public NoSuchPaddingException(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchPaddingException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchPaddingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class BadPaddingException : java.security.GeneralSecurityException
	{
		public BadPaddingException() { }
		public BadPaddingException(string message) : base(message) { }
		public BadPaddingException(string message, global::System.Exception cause) : base(message, cause) { }
		public BadPaddingException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected BadPaddingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class AEADBadTagException : BadPaddingException
	{
		public AEADBadTagException() { }
		public AEADBadTagException(string message) : base(message) { }
		public AEADBadTagException(string message, global::System.Exception cause) : base(message, cause) { }
		public AEADBadTagException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected AEADBadTagException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IllegalBlockSizeException : java.security.GeneralSecurityException
	{
		public IllegalBlockSizeException() { }
		public IllegalBlockSizeException(string message) : base(message) { }
		public IllegalBlockSizeException(string message, global::System.Exception cause) : base(message, cause) { }
		public IllegalBlockSizeException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IllegalBlockSizeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ShortBufferException : java.security.GeneralSecurityException
	{
		public ShortBufferException() { }
		public ShortBufferException(string message) : base(message) { }
		public ShortBufferException(string message, global::System.Exception cause) : base(message, cause) { }
		public ShortBufferException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ShortBufferException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

}
