using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace gnu.crypto.sig.ecdsa.ecmath.exceptions
{
	/// <summary>
	/// An unchecked elliptic curve arithmetic exception.
	/// </summary>
	[Serializable]
	public class EllipticCurveRuntimeException : java.lang.RuntimeException
	{
		/// <summary>
		/// Constructs a new <code>EllipticCurveRuntimeException</code> with a
		/// specific detail message.
		/// </summary>
		/// <param name="aMessage">the detail message.</param>
		public EllipticCurveRuntimeException(string aMessage)
			: base(aMessage)
		{
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EllipticCurveRuntimeException()
		{
		}

		/// <summary>
		/// Constructs a new <code>EllipticCurveRuntimeException</code> with a
		/// specific cause and detail message.
		/// </summary>
		/// <param name="aMessage">the detail message.</param>
		/// <param name="aCause">the cause of this exception.</param>
		public EllipticCurveRuntimeException(string aMessage, Exception aCause)
			: base(aMessage, aCause)
		{
		}

		/// <summary>
		/// Constructs a new <code>EllipticCurveRuntimeException</code> with a
		/// specific throwable cause.
		/// </summary>
		/// <param name="aCause">The cause of the exception.</param>
		public EllipticCurveRuntimeException(Exception aCause)
			: base(aCause)
		{
		}

		/// <summary>
		/// Serialization constructor for the runtime. HideFromJava hides it from the Java view.
		/// Being a RuntimeException, this type is unchecked, so throwing methods need not declare
		/// it and callers need not catch it.
		/// </summary>
		[HideFromJava]
		protected EllipticCurveRuntimeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
