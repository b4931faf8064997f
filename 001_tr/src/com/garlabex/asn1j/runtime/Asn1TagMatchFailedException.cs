/*
 * An exception type for a tag mismatch during decoding, with one message form for the expected tag
 * alone and one that also names the parsed tag.
 */
using System;
namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class Asn1TagMatchFailedException : Asn1Exception
	{
		public Asn1TagMatchFailedException(Asn1BerDecodeBuffer abdb, Asn1Tag at) : base(abdb, new java.lang.StringBuffer().append("Tag match failed: expected ").append(at.toString()).toString())
		{
		}

		/// <summary>
		/// Both tags appear in the message, expected first and parsed second.
		/// </summary>
		public Asn1TagMatchFailedException(Asn1BerDecodeBuffer abdb, Asn1Tag at, Asn1Tag at2) : base(abdb, new java.lang.StringBuffer().append("Tag match failed: expected ").append(at.toString()).append(", parsed ").append(at2.toString()).toString())
		{
		}

		protected Asn1TagMatchFailedException(System.Runtime.Serialization.SerializationInfo aa, System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}
	}
}
