/*
 * An exception type whose parameterless constructor always supplies one fixed message about
 * SEQUENCE elements being out of order.
 */
using System;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1SeqOrderException : Asn1Exception
	{
		public Asn1SeqOrderException() : base("Elements in SEQUENCE not in correct order.")
		{
		}

		/// <summary>
		/// Serialization constructor, used when a serialized instance is restored.
		/// </summary>
		protected Asn1SeqOrderException(System.Runtime.Serialization.SerializationInfo aa, System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}
	}
}
