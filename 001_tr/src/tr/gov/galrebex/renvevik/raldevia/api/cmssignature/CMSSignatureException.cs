/*
 * Defines an exception for CMS signature failures that adds only a shared static field; every
 * constructor just forwards its message, cause or serialization data to the SignatureException
 * base.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{

	//- Imported classes
	using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
	using StreamingContext = System.Runtime.Serialization.StreamingContext;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using SignatureException = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException;

	[System.Serializable]
	public class CMSSignatureException : SignatureException
	{
		/// <summary>
		/// Static, so one value is shared by every instance and thread; nothing here sets it, so it
		/// stays 0 until other code assigns it.
		/// </summary>
		public static int ErrorCode;
		//- Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CMSSignatureException() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CMSSignatureException(string aMessage) : base(aMessage)
		{
		}

		/// <summary>
		/// The base receives the cause first and the message second, the reverse of this
		/// constructor's parameter order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CMSSignatureException(string aMessage, System.Exception aCause) : base(aCause, aMessage)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CMSSignatureException(System.Exception aCause) : base(aCause)
		{
		}

		/// <summary>
		/// Used by .NET deserialization; the attribute keeps this constructor out of the Java-side
		/// view of the class.
		/// </summary>
		[HideFromJava]
		protected CMSSignatureException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

	}

}
