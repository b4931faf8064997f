/*
 * Signals a value outside the enumerated set of its type. The two public constructors differ only
 * in whether the bad value arrives as a number or as text, and both put it at the front of the
 * same sentence.
 */
namespace com.garlabex.asn1j.runtime {

    [global::System.Serializable()]
    public class Asn1InvalidEnumException : com.garlabex.asn1j.runtime.Asn1Exception
    {
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 144, 159, 3 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidEnumException(long l)
            : base(new java.lang.StringBuffer().append(l).append(" is not in the defined set of enum values for this type.").toString())
        {
        }

        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 143, 159, 3 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidEnumException(string str)
            : base(new java.lang.StringBuffer().append(str).append(" is not in the defined set of enum values for this type.").toString())
        {
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected Asn1InvalidEnumException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac)
            : base(aa, ac)
        {
        }
        
    }

}
