/*
 * A subclass of Asn1OpenType that adds no behaviour of its own and differs only in how it is
 * constructed. The default and both byte-array constructors set dataEncoding to 3, while the
 * encode-buffer and serialization constructors leave it as the base class sets it.
 */
#pragma warning disable 109

namespace com.garlabex.asn1j.runtime
{
    [global::System.Serializable]
    [global::System.ObsoleteAttribute]
    public class Asn1XerOpenType : global::com.garlabex.asn1j.runtime.Asn1OpenType
    {
        /// <summary>
        /// Declared with new to hide the base class constant of the same name.
        /// </summary>
        private new const global::System.Int64 serialVersionUID = 1L;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Noop() { }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 150, 104, 231, 57 })]
        public Asn1XerOpenType() {
            // Assigned after the base constructor runs, so it replaces any value the base set.
            dataEncoding = 3;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 147, 233, 60, 231, 70 })]
        public Asn1XerOpenType(byte[] barr)
        : base(barr) {
            dataEncoding = 3;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 146, 139, 199 })]
        public Asn1XerOpenType(byte[] barr, int i1, int i2)
        : base(barr, i1, i2) {
            dataEncoding = 3;
        }

        /// <summary>
        /// Unlike the other public constructors, this one leaves dataEncoding untouched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 153, 233, 56 })]
        public Asn1XerOpenType(global::com.garlabex.asn1j.runtime.Asn1EncodeBuffer aeb)
        : base(aeb) {
        }

        [global::IKVM.Attributes.HideFromJava]
        static Asn1XerOpenType() {
            // Runs once, before the type is first used.
            global::com.garlabex.asn1j.runtime.Asn1OpenType.EmptyInitializer();
        }

        [global::IKVM.Attributes.HideFromJava]
        protected Asn1XerOpenType(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac) : base(aa, ac) {}
    }
}

#pragma warning restore 109
