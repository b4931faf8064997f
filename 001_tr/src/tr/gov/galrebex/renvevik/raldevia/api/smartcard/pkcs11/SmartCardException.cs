/*
 * Exception whose constructors each pass a message, a cause or both straight to RALDEVIAException;
 * it adds no instance state.
 */
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	[global::System.Serializable]
	public class SmartCardException : RALDEVIAException
	{
		private const long serialVersionUID = 1L;

		public static bool IsEnabled;

		public SmartCardException(string mesaj)
			: base(mesaj)
		{
		}

		public SmartCardException(string mesaj, global::System.Exception ex)
			: base(mesaj, ex)
		{
		}

		/// <summary>
		/// Accepts a Java-side exception as the sole cause, separate from the overload taking a
		/// .NET exception with a message.
		/// </summary>
		public SmartCardException(global::java.lang.Exception ex)
			: base(ex)
		{
		}

		public SmartCardException(string mesaj, string[] args)
			: base(mesaj)
		{
		}

		/// <summary>
		/// Deserialization constructor used by .NET serialization; HideFromJava keeps it out of the
		/// Java-facing view.
		/// </summary>
		[HideFromJava]
		protected SmartCardException(global::System.Runtime.Serialization.SerializationInfo b, global::System.Runtime.Serialization.StreamingContext c)
			: base(b, c)
		{
		}
	}
}
