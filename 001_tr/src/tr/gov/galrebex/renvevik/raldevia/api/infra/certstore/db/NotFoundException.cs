/*
 * A certificate-store exception that carries a message and can be rebuilt from serialized data.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	using global::IKVM.Attributes;

	[Serializable]
	public class NotFoundException : CertStoreException
	{
		public static int ErrorCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NotFoundException(string aMessage) : base(aMessage)
		{
		}

		/// <summary>
		/// Used when the exception is deserialized; HideFromJava keeps this constructor out of the
		/// Java-side view that IKVM exposes.
		/// </summary>
		[HideFromJava]
		protected NotFoundException(SerializationInfo c, StreamingContext d) : base(c, d)
		{
		}
	}
}
