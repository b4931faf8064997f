// Stand-in for the java.net exceptions.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.net
{
	[global::System.Serializable]
	public class MalformedURLException : java.io.IOException
	{
		public MalformedURLException() { }
		public MalformedURLException(string message) : base(message) { }
		public MalformedURLException(string message, global::System.Exception cause) : base(message, cause) { }
		public MalformedURLException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected MalformedURLException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UnknownHostException : java.io.IOException
	{
		public UnknownHostException() { }
		public UnknownHostException(string message) : base(message) { }
		public UnknownHostException(string message, global::System.Exception cause) : base(message, cause) { }
		public UnknownHostException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UnknownHostException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class SocketException : java.io.IOException
	{
		public SocketException() { }
		public SocketException(string message) : base(message) { }
		public SocketException(string message, global::System.Exception cause) : base(message, cause) { }
		public SocketException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected SocketException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ConnectException : SocketException
	{
		public ConnectException() { }
		public ConnectException(string message) : base(message) { }
		public ConnectException(string message, global::System.Exception cause) : base(message, cause) { }
		public ConnectException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ConnectException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class SocketTimeoutException : java.io.InterruptedIOException
	{
		public SocketTimeoutException() { }
		public SocketTimeoutException(string message) : base(message) { }
		public SocketTimeoutException(string message, global::System.Exception cause) : base(message, cause) { }
		public SocketTimeoutException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected SocketTimeoutException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ProtocolException : java.io.IOException
	{
		public ProtocolException() { }
		public ProtocolException(string message) : base(message) { }
		public ProtocolException(string message, global::System.Exception cause) : base(message, cause) { }
		public ProtocolException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ProtocolException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UnknownServiceException : java.io.IOException
	{
		public UnknownServiceException() { }
		public UnknownServiceException(string message) : base(message) { }
		public UnknownServiceException(string message, global::System.Exception cause) : base(message, cause) { }
		public UnknownServiceException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UnknownServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class URISyntaxException : java.lang.Exception
	{
		private readonly string input; private readonly int index;
		public URISyntaxException(string input, string reason) : this(input, reason, -1) { }
		public URISyntaxException(string input, string reason, int index) : base(reason + (index >= 0 ? " at index " + index : "") + ": " + input) { this.input = input; this.index = index; }
		[HideFromJava] protected URISyntaxException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public virtual string getInput() { return input; }
		public virtual int getIndex() { return index; }
	}
}
