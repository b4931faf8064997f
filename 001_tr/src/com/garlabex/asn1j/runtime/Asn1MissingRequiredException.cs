/*
 * Reports a SEQUENCE or SET that lacks a required component, using one of three fixed English
 * messages passed to Asn1Exception. The two constructors that take the decode buffer pass it to
 * the base along with the text. The string-only form passes just the text, and the buffer-only
 * form omits the element name.
 */
namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class Asn1MissingRequiredException : Asn1Exception
	{
		/// <summary>
		/// For the element name id, the message reads: SEQUENCE or SET is missing a required
		/// element: 'id'.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 143, 255, 14, 69 })]
		public Asn1MissingRequiredException(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, string str) : base(abdb, new global::java.lang.StringBuffer().append("SEQUENCE or SET is missing a required element: '").append(str).append("'.").toString())
		{
		}

		/// <summary>
		/// This form has no buffer, and its wording has no colon and no closing period, so the same
		/// name id gives: SEQUENCE or SET missing required element 'id'.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 144, 191, 13 })]
		public Asn1MissingRequiredException(string str) : base(new global::java.lang.StringBuffer().append("SEQUENCE or SET missing required element '").append(str).append("'").toString())
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 145, 110 })]
		public Asn1MissingRequiredException(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb) : base(abdb, "SEQUENCE or SET is missing a required element.")
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Asn1MissingRequiredException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}
	}
}
