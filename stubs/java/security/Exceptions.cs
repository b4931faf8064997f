// Stand-in for the java.security exception family (Java checked exceptions over System.Exception).
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace java.security
{
	[global::System.Serializable]
	public class GeneralSecurityException : java.lang.Exception
	{
		public GeneralSecurityException() { }
		public GeneralSecurityException(string message) : base(message) { }
		public GeneralSecurityException(string message, global::System.Exception cause) : base(message, cause) { }
		public GeneralSecurityException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected GeneralSecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoSuchAlgorithmException : GeneralSecurityException
	{
		public NoSuchAlgorithmException() { }
		public NoSuchAlgorithmException(string message) : base(message) { }
		public NoSuchAlgorithmException(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchAlgorithmException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchAlgorithmException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoSuchProviderException : GeneralSecurityException
	{
		public NoSuchProviderException() { }
		public NoSuchProviderException(string message) : base(message) { }
		public NoSuchProviderException(string message, global::System.Exception cause) : base(message, cause) { }
		public NoSuchProviderException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected NoSuchProviderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class KeyException : GeneralSecurityException
	{
		public KeyException() { }
		public KeyException(string message) : base(message) { }
		public KeyException(string message, global::System.Exception cause) : base(message, cause) { }
		public KeyException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected KeyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidKeyException : KeyException
	{
		public InvalidKeyException() { }
		public InvalidKeyException(string message) : base(message) { }
		public InvalidKeyException(string message, global::System.Exception cause) : base(message, cause) { }
		public InvalidKeyException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvalidKeyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class KeyManagementException : KeyException
	{
		public KeyManagementException() { }
		public KeyManagementException(string message) : base(message) { }
		public KeyManagementException(string message, global::System.Exception cause) : base(message, cause) { }
		public KeyManagementException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected KeyManagementException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class DigestException : GeneralSecurityException
	{
		public DigestException() { }
		public DigestException(string message) : base(message) { }
		public DigestException(string message, global::System.Exception cause) : base(message, cause) { }
		public DigestException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected DigestException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class SignatureException : GeneralSecurityException
	{
		public SignatureException() { }
		public SignatureException(string message) : base(message) { }
		public SignatureException(string message, global::System.Exception cause) : base(message, cause) { }
		public SignatureException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected SignatureException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidAlgorithmParameterException : GeneralSecurityException
	{
		public InvalidAlgorithmParameterException() { }
		public InvalidAlgorithmParameterException(string message) : base(message) { }
		public InvalidAlgorithmParameterException(string message, global::System.Exception cause) : base(message, cause) { }
		public InvalidAlgorithmParameterException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvalidAlgorithmParameterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class KeyStoreException : GeneralSecurityException
	{
		public KeyStoreException() { }
		public KeyStoreException(string message) : base(message) { }
		public KeyStoreException(string message, global::System.Exception cause) : base(message, cause) { }
		public KeyStoreException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected KeyStoreException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UnrecoverableEntryException : GeneralSecurityException
	{
		public UnrecoverableEntryException() { }
		public UnrecoverableEntryException(string message) : base(message) { }
		public UnrecoverableEntryException(string message, global::System.Exception cause) : base(message, cause) { }
		public UnrecoverableEntryException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UnrecoverableEntryException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class UnrecoverableKeyException : UnrecoverableEntryException
	{
		public UnrecoverableKeyException() { }
		public UnrecoverableKeyException(string message) : base(message) { }
		public UnrecoverableKeyException(string message, global::System.Exception cause) : base(message, cause) { }
		public UnrecoverableKeyException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected UnrecoverableKeyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidParameterException : java.lang.IllegalArgumentException
	{
		public InvalidParameterException() { }
		public InvalidParameterException(string message) : base(message) { }
		public InvalidParameterException(string message, global::System.Exception cause) : base(message, cause) { }
		public InvalidParameterException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvalidParameterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class ProviderException : java.lang.RuntimeException
	{
		public ProviderException() { }
		public ProviderException(string message) : base(message) { }
		public ProviderException(string message, global::System.Exception cause) : base(message, cause) { }
		public ProviderException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected ProviderException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

}

namespace java.security.spec
{
	[global::System.Serializable]
	public class InvalidKeySpecException : java.security.GeneralSecurityException
	{
		public InvalidKeySpecException() { }
		public InvalidKeySpecException(string message) : base(message) { }
		public InvalidKeySpecException(string message, global::System.Exception cause) : base(message, cause) { }
		public InvalidKeySpecException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvalidKeySpecException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidParameterSpecException : java.security.GeneralSecurityException
	{
		public InvalidParameterSpecException() { }
		public InvalidParameterSpecException(string message) : base(message) { }
		public InvalidParameterSpecException(string message, global::System.Exception cause) : base(message, cause) { }
		public InvalidParameterSpecException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected InvalidParameterSpecException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

}

namespace java.security.cert
{
	[global::System.Serializable]
	public class CertificateException : java.security.GeneralSecurityException
	{
		public CertificateException() { }
		public CertificateException(string message) : base(message) { }
		public CertificateException(string message, global::System.Exception cause) : base(message, cause) { }
		public CertificateException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CertificateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CertificateEncodingException : CertificateException
	{
		public CertificateEncodingException() { }
		public CertificateEncodingException(string message) : base(message) { }
		public CertificateEncodingException(string message, global::System.Exception cause) : base(message, cause) { }
		public CertificateEncodingException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CertificateEncodingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CertificateParsingException : CertificateException
	{
		public CertificateParsingException() { }
		public CertificateParsingException(string message) : base(message) { }
		public CertificateParsingException(string message, global::System.Exception cause) : base(message, cause) { }
		public CertificateParsingException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CertificateParsingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CertificateExpiredException : CertificateException
	{
		public CertificateExpiredException() { }
		public CertificateExpiredException(string message) : base(message) { }
		public CertificateExpiredException(string message, global::System.Exception cause) : base(message, cause) { }
		public CertificateExpiredException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CertificateExpiredException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CertificateNotYetValidException : CertificateException
	{
		public CertificateNotYetValidException() { }
		public CertificateNotYetValidException(string message) : base(message) { }
		public CertificateNotYetValidException(string message, global::System.Exception cause) : base(message, cause) { }
		public CertificateNotYetValidException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CertificateNotYetValidException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CRLException : java.security.GeneralSecurityException
	{
		public CRLException() { }
		public CRLException(string message) : base(message) { }
		public CRLException(string message, global::System.Exception cause) : base(message, cause) { }
		public CRLException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CRLException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CertPathValidatorException : java.security.GeneralSecurityException
	{
		public CertPathValidatorException() { }
		public CertPathValidatorException(string message) : base(message) { }
		public CertPathValidatorException(string message, global::System.Exception cause) : base(message, cause) { }
		public CertPathValidatorException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CertPathValidatorException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class CertStoreException : java.security.GeneralSecurityException
	{
		public CertStoreException() { }
		public CertStoreException(string message) : base(message) { }
		public CertStoreException(string message, global::System.Exception cause) : base(message, cause) { }
		public CertStoreException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] protected CertStoreException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

}
