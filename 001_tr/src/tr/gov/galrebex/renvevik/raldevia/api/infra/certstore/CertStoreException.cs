/*
 * Exception type for certificate store failures, built on java.lang.Exception; each constructor
 * passes its message and cause straight to the base, so the message and cause behave as they do
 * for any Java exception.
 */
using CompilerServices = System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
	[global::System.Serializable]
	public class CertStoreException : global::java.lang.Exception
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		public CertStoreException(global::System.String aMessage) : base(aMessage)

		{
		}
		
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		
		public CertStoreException(global::System.String aMessage, global::System.Exception aCause) : base(aMessage, aCause)

		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
		public CertStoreException()

		{
		}
		
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		
		public CertStoreException(global::System.Exception aCause) : base(aCause)

		{
		}
		/// <summary>
		/// Serialization constructor for the Serializable type, so .NET serialization can rebuild
		/// the exception; HideFromJava keeps it out of the Java view of the class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]

		protected CertStoreException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		public static bool Initialized;
	}
}
