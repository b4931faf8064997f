/*
 * Asn1RELATIVE_OID_IRI reuses all of Asn1OID_IRI's behaviour and only fixes its tag at number 36.
 * Both constructors pass 36 to the base, getTagNumber returns 36, and getTag and the TAG property
 * hand out one shared Asn1Tag that the static constructor builds.
 */
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime {
    [System.Serializable]
    public class Asn1RELATIVE_OID_IRI : com.garlabex.asn1j.runtime.Asn1OID_IRI {
        /// <summary>
        /// Shared tag built once by the static constructor; getTag and TAG return this same
        /// instance rather than a new one per call.
        /// </summary>
        internal static Asn1Tag IriTag;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureIriLoaded() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(4)]
        public Asn1RELATIVE_OID_IRI() : base((short)36) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 147, 11 })]
        public Asn1RELATIVE_OID_IRI(string str) : base(str, (short)36) {
        }

        /// <summary>
        /// Returns the same 36 that both constructors pass to the base, so the number and the tag
        /// object stay in step.
        /// </summary>
        protected internal override short getTagNumber() {
            return (short)36;
        }

        protected internal override Asn1Tag getTag() {
            return IriTag;
        }

        [IKVM.Attributes.LineNumberTable(1)]
        static Asn1RELATIVE_OID_IRI() {
            com.garlabex.asn1j.runtime.Asn1OID_IRI.InitializeStatics();
            IriTag = new Asn1Tag((short)0, (short)0, (short)36);
        }

        [IKVM.Attributes.HideFromJava]
        protected Asn1RELATIVE_OID_IRI(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static Asn1Tag TAG {
            [IKVM.Attributes.HideFromJava]
            get {
                return IriTag;
            }
        }
    }
}
