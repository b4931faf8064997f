// Stand-in for the java.util.zip exceptions.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.util.zip
{
	[global::System.Serializable]
	public class ZipException : java.io.IOException
	{
		public ZipException() { }
		public ZipException(string message) : base(message) { }
		public ZipException(string message, global::System.Exception cause) : base(message, cause) { }
		public ZipException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ZipException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class DataFormatException : java.lang.Exception
	{
		public DataFormatException() { }
		public DataFormatException(string message) : base(message) { }
		public DataFormatException(string message, global::System.Exception cause) : base(message, cause) { }
		public DataFormatException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected DataFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
