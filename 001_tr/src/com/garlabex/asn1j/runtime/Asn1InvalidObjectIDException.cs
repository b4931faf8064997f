/*
 * Exception for a rejected object identifier, carrying only the fixed text "Invalid object
 * identifier value." and no buffer or value detail.
 */
namespace com.garlabex.asn1j.runtime {

    [global::System.Serializable()]
    public class Asn1InvalidObjectIDException : com.garlabex.asn1j.runtime.Asn1Exception
    {
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 143, 109 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidObjectIDException()
            : base("Invalid object identifier value.")
        {
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected Asn1InvalidObjectIDException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac)
            : base(aa, ac)
        {
        }
        
    }

}
