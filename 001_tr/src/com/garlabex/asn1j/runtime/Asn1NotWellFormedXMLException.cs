/*
 * Reports XML text that is not well-formed. The stored message places the caller's reason on a
 * second line, below a fixed heading.
 */
namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class Asn1NotWellFormedXMLException : Asn1Exception
	{
		/// <summary>
		/// A reason of unclosed tag gives two lines: the heading, then 'Reason: unclosed tag'.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 143, 127, 3 })]
		public Asn1NotWellFormedXMLException(string str) : base(new global::java.lang.StringBuffer().append("XML text is not well-formed.\nReason: ").append(str).toString())
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Asn1NotWellFormedXMLException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}
	}
}
