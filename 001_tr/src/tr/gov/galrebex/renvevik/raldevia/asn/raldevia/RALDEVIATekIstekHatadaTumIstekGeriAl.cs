/*
 * Wraps the runtime BOOLEAN type with no added state, passing decode and encode straight to the
 * base class. Its static constructor initializes Asn1Boolean before it hands ByteTable.Data to the
 * runtime, as the first file's type also does.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia {
    [System.Serializable]
    public class RALDEVIATekIstekHatadaTumIstekGeriAl : global::com.garlabex.asn1j.runtime.Asn1Boolean {
        private const long serialVersionUID = 55L;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void NoOperation() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RALDEVIATekIstekHatadaTumIstekGeriAl() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            // Uses the same explicit flag and implicit length rules as the base BOOLEAN decode.
            base.decode(buffer, @explicit, implicitLength);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            // The byte count comes from the base encoder unchanged.
            int length = base.encode(buffer, @explicit);
            return length;
        }
        static RALDEVIATekIstekHatadaTumIstekGeriAl() {
            // Asn1Boolean is initialized before setKey runs, matching the order of this
            // constructor's two calls.
            global::com.garlabex.asn1j.runtime.Asn1Boolean.Initialize();
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ByteTable.Data);
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        protected RALDEVIATekIstekHatadaTumIstekGeriAl(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    }
}
