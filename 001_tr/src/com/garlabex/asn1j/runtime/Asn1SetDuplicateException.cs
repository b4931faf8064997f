/*
 * An exception type for a SET that holds two elements with the same tag, with a serialization
 * constructor for restoring instances.
 */
using System;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1SetDuplicateException : Asn1Exception
	{
		/// <summary>
		/// The message embeds the repeated tag's text form, and the decode buffer is passed on to
		/// the base constructor.
		/// </summary>
		public Asn1SetDuplicateException(Asn1BerDecodeBuffer abdb, Asn1Tag at) : base(abdb, new java.lang.StringBuffer().append("Duplicate element with tag ").append(at.toString()).append(" detected in SET.").toString())
		{
		}

		protected Asn1SetDuplicateException(System.Runtime.Serialization.SerializationInfo aa, System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}
	}
}
