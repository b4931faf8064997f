/*
 * Reports a value that matches no alternative of a CHOICE type, with one constructor per case. A
 * BER decode that meets an unknown tag and a PER decode that meets an unknown index both pass
 * their decode buffer to the base class along with the message. A value assigned outside the
 * CHOICE has no buffer, so only fixed text reaches the base class.
 */
namespace com.garlabex.asn1j.runtime {

    [global::System.Serializable()]
    public class Asn1InvalidChoiceOptionException : com.garlabex.asn1j.runtime.Asn1Exception
    {
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 145, 191, 19 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidChoiceOptionException(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, com.garlabex.asn1j.runtime.Asn1Tag at)
            : base(abdb, new java.lang.StringBuffer().append("Element with tag ").append(at.toString()).append(" not in CHOICE.").toString())
        {
        }

        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 147, 45 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidChoiceOptionException()
            : base("Object assigned to value not in CHOICE.")
        {
        }

        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 143, 127, 14 })]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1InvalidChoiceOptionException(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb, int i)
            : base(apdb, new java.lang.StringBuffer().append("Element with index ").append(i).append(" not in CHOICE.").toString())
        {
        }
        
        [global::IKVM.Attributes.HideFromJava]
        protected Asn1InvalidChoiceOptionException(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac)
            : base(aa, ac)
        {
        }
        
    }

}
