// Stand-in for the java.util exceptions.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.util
{
	[global::System.Serializable]
	public class NoSuchElementException : java.lang.RuntimeException
	{
		public NoSuchElementException() { }
		public NoSuchElementException(string message) : base(message) { }
		public NoSuchElementException(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchElementException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchElementException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ConcurrentModificationException : java.lang.RuntimeException
	{
		public ConcurrentModificationException() { }
		public ConcurrentModificationException(string message) : base(message) { }
		public ConcurrentModificationException(string message, global::System.Exception cause) : base(message, cause) { }
		public ConcurrentModificationException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ConcurrentModificationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class EmptyStackException : java.lang.RuntimeException
	{
		public EmptyStackException() { }
		public EmptyStackException(string message) : base(message) { }
		public EmptyStackException(string message, global::System.Exception cause) : base(message, cause) { }
		public EmptyStackException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected EmptyStackException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class IllegalFormatException : java.lang.IllegalArgumentException
	{
		public IllegalFormatException() { }
		public IllegalFormatException(string message) : base(message) { }
		public IllegalFormatException(string message, global::System.Exception cause) : base(message, cause) { }
		public IllegalFormatException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected IllegalFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InputMismatchException : NoSuchElementException
	{
		public InputMismatchException() { }
		public InputMismatchException(string message) : base(message) { }
		public InputMismatchException(string message, global::System.Exception cause) : base(message, cause) { }
		public InputMismatchException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InputMismatchException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class MissingResourceException : java.lang.RuntimeException
	{
		private readonly string className, key;
		public MissingResourceException(string s, string className, string key) : base(s) { this.className = className; this.key = key; }
		[HideFromJava] protected MissingResourceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public virtual string getClassName() { return className; }
		public virtual string getKey() { return key; }
	}
}
