/*
 * Signals that an ASN.1 operation is not supported for MDER. The message is passed to the
 * Asn1Exception base, so callers can catch this together with other ASN.1 errors.
 */
namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class Asn1MderUnsupported : Asn1Exception
	{
		private const long serialVersionUID = -3580730787305899132L;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 143, 169 })]
		public Asn1MderUnsupported(string str) : base(str)
		{
		}

		/// <summary>
		/// With no arguments, the message defaults to the fixed text 'Unsupported MDER'.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 145, 40 })]
		public Asn1MderUnsupported() : this("Unsupported MDER")
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Asn1MderUnsupported(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}
	}
}
