// Stand-in for javax.naming (Context, NamingEnumeration and the naming exceptions), used by the LDAP directory tools over Novell.Directory.Ldap.
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace javax.naming
{
	/// <summary>javax.naming.Context: the calls the directory tools make.</summary>
	public interface Context
	{
		[Throws(new string[] { "javax.naming.NamingException" })]
		void unbind(string name);

		[Throws(new string[] { "javax.naming.NamingException" })]
		void close();
	}

	/// <summary>javax.naming.NamingEnumeration: an enumeration whose steps may throw NamingException.</summary>
	public interface NamingEnumeration : java.util.Enumeration
	{
		[Throws(new string[] { "javax.naming.NamingException" })]
		bool hasMore();

		[Throws(new string[] { "javax.naming.NamingException" })]
		object next();

		[Throws(new string[] { "javax.naming.NamingException" })]
		void close();
	}

	[global::System.Serializable]
	public class NamingException : java.lang.Exception
	{
		public NamingException() { }
		public NamingException(string explanation) : base(explanation) { }
		[HideFromJava] public NamingException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected NamingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NameNotFoundException : NamingException
	{
		public NameNotFoundException() { }
		public NameNotFoundException(string explanation) : base(explanation) { }
		[HideFromJava] public NameNotFoundException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected NameNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NameAlreadyBoundException : NamingException
	{
		public NameAlreadyBoundException() { }
		public NameAlreadyBoundException(string explanation) : base(explanation) { }
		[HideFromJava] public NameAlreadyBoundException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected NameAlreadyBoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ContextNotEmptyException : NamingException
	{
		public ContextNotEmptyException() { }
		public ContextNotEmptyException(string explanation) : base(explanation) { }
		[HideFromJava] public ContextNotEmptyException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected ContextNotEmptyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NamingSecurityException : NamingException
	{
		public NamingSecurityException() { }
		public NamingSecurityException(string explanation) : base(explanation) { }
		[HideFromJava] public NamingSecurityException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected NamingSecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoPermissionException : NamingSecurityException
	{
		public NoPermissionException() { }
		public NoPermissionException(string explanation) : base(explanation) { }
		[HideFromJava] public NoPermissionException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected NoPermissionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class AuthenticationException : NamingSecurityException
	{
		public AuthenticationException() { }
		public AuthenticationException(string explanation) : base(explanation) { }
		[HideFromJava] public AuthenticationException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected AuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CommunicationException : NamingException
	{
		public CommunicationException() { }
		public CommunicationException(string explanation) : base(explanation) { }
		[HideFromJava] public CommunicationException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected CommunicationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
