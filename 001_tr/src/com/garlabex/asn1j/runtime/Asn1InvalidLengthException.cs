/*
 * Exception for a rejected length value, carrying only the fixed text "Invalid length value." with
 * no buffer, position or number attached.
 */
namespace com.garlabex.asn1j.runtime {

    [global::System.Serializable()]
    public class Asn1InvalidLengthException : com.garlabex.asn1j.runtime.Asn1Exception
    {
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 143, 109 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidLengthException()
            : base("Invalid length value.")
        {
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected Asn1InvalidLengthException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac)
            : base(aa, ac)
        {
        }
        
    }

}
