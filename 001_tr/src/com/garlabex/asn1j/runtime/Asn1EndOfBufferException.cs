/*
 * Signals that decoding reached the end of a buffer unexpectedly, carrying a fixed message and the
 * buffer involved.
 */
using System;
using System.Runtime.Serialization;

namespace com.garlabex.asn1j.runtime
{

	[Serializable]
	public class Asn1EndOfBufferException : Asn1Exception
	{

		/// <summary>
		/// Only the buffer varies between instances; the message text is always the same.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 143, 110 })]
		public Asn1EndOfBufferException(Asn1DecodeBuffer asn1DecodeBuffer) : base(asn1DecodeBuffer, "Unexpected end-of-buffer encountered.")
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Asn1EndOfBufferException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
		{
		}
	}
}
