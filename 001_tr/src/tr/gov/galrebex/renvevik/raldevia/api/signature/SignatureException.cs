using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>A checked failure of the signature layer (creating, reading, validating or configuring signatures).</summary>
	[global::System.Serializable]
	public class SignatureException : tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException
	{
		public SignatureException()
		{
		}

		public SignatureException(string aMessage) : base(aMessage)
		{
		}

		public SignatureException(System.Exception aCause) : base(aCause)
		{
		}

		public SignatureException(string aMessage, System.Exception aCause) : base(aMessage, aCause)
		{
		}

		/// <summary>Cause first, as the XML and CMS signature exceptions pass it.</summary>
		public SignatureException(System.Exception aCause, string aMessage) : base(aMessage, aCause)
		{
		}

		/// <summary>A message with {0}-style arguments filled in.</summary>
		public SignatureException(string aMessage, params object[] aArgs) : base(format(aMessage, aArgs))
		{
		}

		public SignatureException(System.Exception aCause, string aMessage, params object[] aArgs) : base(format(aMessage, aArgs), aCause)
		{
		}

		private static string format(string aMessage, object[] aArgs)
		{
			if (aMessage == null || aArgs == null || aArgs.Length == 0) return aMessage;
			try
			{
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, aMessage, aArgs);
			}
			catch (System.FormatException)
			{
				return aMessage;
			}
		}

		[HideFromJava]
		protected SignatureException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
