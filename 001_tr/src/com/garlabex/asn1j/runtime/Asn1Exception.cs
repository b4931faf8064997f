/*
 * Defines an unchecked exception for ASN.1 runtime errors. The two-argument constructor builds a
 * message that starts with the decode buffer's byte count, so the error reports where decoding
 * stopped.
 */
namespace com.garlabex.asn1j.runtime {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    
    
    [Implements(new string[] {
            "java.io.Serializable"})]
    [ClassNameAttribute("com.garlabex.asn1j.runtime.Asn1Exception")]
    [SourceFileAttribute("Asn1Exception.java")]
    [SerializableAttribute()]
    public class Asn1Exception : global::java.lang.RuntimeException {
        
        public static bool ShowDecodeOffset;
        
        [LineNumberTableAttribute(new byte[] {
                159, 144, 105})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1Exception(string str) : 
                base(str) {
        }

        // The message is composed from the buffer's byte count, so with a count of 12 and text
        // "bad tag" it reads "ASN.1 decode error @ offset 12:", a newline, then "bad tag". adb
        // must be non-null because getByteCount is called on it.
        [LineNumberTableAttribute(new byte[] {
                159, 146, 127, 24})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1Exception(Asn1DecodeBuffer adb, string str) : 
                base(new global::java.lang.StringBuffer().append("ASN.1 decode error @ offset ").append(adb.getByteCount()).append(":\n").append(str).toString()) {
        }

        // Creates the exception with no message, for subclasses and code in the same assembly.
        [LineNumberTableAttribute(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Asn1Exception() {
        }

        // Lets .NET serialization rebuild the exception by passing the stored data on to the base
        // class.
        [global::IKVM.Attributes.HideFromJava]
        protected Asn1Exception(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac) : 
                base(aa, ac) {
        }
    }
}
