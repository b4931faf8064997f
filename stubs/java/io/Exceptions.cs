// Stand-in for the java.io exceptions (derive from System.Exception through java.lang.Throwable).
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.io
{
	[global::System.Serializable]
	public class IOException : java.lang.Exception
	{
		public IOException() { }
		public IOException(string message) : base(message) { }
		public IOException(string message, global::System.Exception cause) : base(message, cause) { }
		public IOException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class FileNotFoundException : IOException
	{
		public FileNotFoundException() { }
		public FileNotFoundException(string message) : base(message) { }
		public FileNotFoundException(string message, global::System.Exception cause) : base(message, cause) { }
		public FileNotFoundException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected FileNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException() { }
		public UnsupportedEncodingException(string message) : base(message) { }
		public UnsupportedEncodingException(string message, global::System.Exception cause) : base(message, cause) { }
		public UnsupportedEncodingException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UnsupportedEncodingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class EOFException : IOException
	{
		public EOFException() { }
		public EOFException(string message) : base(message) { }
		public EOFException(string message, global::System.Exception cause) : base(message, cause) { }
		public EOFException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected EOFException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InterruptedIOException : IOException
	{
		public InterruptedIOException() { }
		public InterruptedIOException(string message) : base(message) { }
		public InterruptedIOException(string message, global::System.Exception cause) : base(message, cause) { }
		public InterruptedIOException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InterruptedIOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ObjectStreamException : IOException
	{
		public ObjectStreamException() { }
		public ObjectStreamException(string message) : base(message) { }
		public ObjectStreamException(string message, global::System.Exception cause) : base(message, cause) { }
		public ObjectStreamException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ObjectStreamException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidClassException : ObjectStreamException
	{
		public InvalidClassException() { }
		public InvalidClassException(string cname, string reason) : base(cname + "; " + reason) { }
		public InvalidClassException(string message) : base(message) { }
				public InvalidClassException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvalidClassException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NotSerializableException : ObjectStreamException
	{
		public NotSerializableException() { }
		public NotSerializableException(string message) : base(message) { }
		public NotSerializableException(string message, global::System.Exception cause) : base(message, cause) { }
		public NotSerializableException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NotSerializableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class StreamCorruptedException : ObjectStreamException
	{
		public StreamCorruptedException() { }
		public StreamCorruptedException(string message) : base(message) { }
		public StreamCorruptedException(string message, global::System.Exception cause) : base(message, cause) { }
		public StreamCorruptedException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected StreamCorruptedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidObjectException : ObjectStreamException
	{
		public InvalidObjectException() { }
		public InvalidObjectException(string message) : base(message) { }
		public InvalidObjectException(string message, global::System.Exception cause) : base(message, cause) { }
		public InvalidObjectException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvalidObjectException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CharConversionException : IOException
	{
		public CharConversionException() { }
		public CharConversionException(string message) : base(message) { }
		public CharConversionException(string message, global::System.Exception cause) : base(message, cause) { }
		public CharConversionException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CharConversionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UTFDataFormatException : IOException
	{
		public UTFDataFormatException() { }
		public UTFDataFormatException(string message) : base(message) { }
		public UTFDataFormatException(string message, global::System.Exception cause) : base(message, cause) { }
		public UTFDataFormatException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UTFDataFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UncheckedIOException : java.lang.RuntimeException
	{
		public UncheckedIOException() { }
		public UncheckedIOException(string message) : base(message) { }
		public UncheckedIOException(string message, global::System.Exception cause) : base(message, cause) { }
		public UncheckedIOException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UncheckedIOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
