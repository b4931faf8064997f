/*
 * Raised when a SET contains an element whose tag is not one of the SET's components. The message
 * names the unexpected tag, and the decode buffer goes to the Asn1Exception base.
 */
namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class Asn1NotInSetException : Asn1Exception
	{
		/// <summary>
		/// at must not be null, because its toString is called while the message is built, before
		/// the base constructor runs.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 144, 63, 19 })]
		public Asn1NotInSetException(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, global::com.garlabex.asn1j.runtime.Asn1Tag at) : base(abdb, new global::java.lang.StringBuffer().append("Element with tag ").append(at.toString()).append(" does not belong to SET.").toString())
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Asn1NotInSetException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}
	}
}
