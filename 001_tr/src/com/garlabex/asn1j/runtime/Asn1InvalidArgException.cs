/*
 * Defines the exception for a rejected argument, derived from Asn1Exception, whose message joins a
 * name and a detail string into one fixed pattern. The serialization constructor lets the
 * exception be restored from serialized data, as the Serializable attribute requires.
 */
namespace com.garlabex.asn1j.runtime {

    [global::System.Serializable()]
    public class Asn1InvalidArgException : com.garlabex.asn1j.runtime.Asn1Exception
    {
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 143, 127, 29 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidArgException(string str1, string str2)
            : base(new java.lang.StringBuffer().append("Invalid argument: ").append(str1).append("(").append(str2).append(").").toString())
        {
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected Asn1InvalidArgException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac)
            : base(aa, ac)
        {
        }
        
    }

}
