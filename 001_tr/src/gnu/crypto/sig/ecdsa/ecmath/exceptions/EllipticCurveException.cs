using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace gnu.crypto.sig.ecdsa.ecmath.exceptions
{
	/// <summary>
	/// An elliptic curve arithmetic exception.
	/// </summary>
	[Serializable]
	public class EllipticCurveException : java.lang.Exception
	{
		/// <summary>
		/// Constructs a new <code>EllipticCurveException</code> with a specific
		/// detail message.
		/// </summary>
		/// <param name="aMessage">the detail message.</param>
		public EllipticCurveException(string aMessage)
			: base(aMessage)
		{
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EllipticCurveException()
		{
		}

		/// <summary>
		/// Constructs a new <code>EllipticCurveException</code> with a specific
		/// throwable cause.
		/// </summary>
		/// <param name="aCause">The cause of the exception.</param>
		public EllipticCurveException(Exception aCause)
			: base(aCause)
		{
		}

		/// <summary>
		/// Constructs a new <code>EllipticCurveException</code> with a specific
		/// cause and detail message.
		/// </summary>
		/// <param name="aMessage">the detail message.</param>
		/// <param name="aCause">
		/// the cause of this exception or <code>null</code> if non exists.
		/// </param>
		public EllipticCurveException(string aMessage, Exception aCause)
			: base(aMessage, aCause)
		{
		}

		/// <summary>
		/// Serialization constructor used by the runtime to rebuild the exception. HideFromJava
		/// keeps it out of the Java-visible members, so Java code sees only the four constructors
		/// above.
		/// </summary>
		[HideFromJava]
		protected EllipticCurveException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
