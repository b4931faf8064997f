/*
 * Adds a separate type on top of ContentInfo with no fields of its own: every constructor, decode
 * and encode forward unchanged to ContentInfo, so its encoding is exactly that of a ContentInfo.
 * The static constructor calls ContentInfo.WarmUp and then Asn1Type.setKey before the type is
 * first used.
 */
using java.io;
using PrintStream = java.io.PrintStream;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Serialization;
using global::tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms{

    [global::System.Serializable]
    public class SignatureTimeStampToken : ContentInfo
    {
        private const long serialVersionUID = 55L;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitTimeStampToken()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignatureTimeStampToken()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignatureTimeStampToken(Asn1ObjectIdentifier contentType_, Asn1OpenType content_) : base(contentType_, content_)
        {
        }

        /// <summary>
        /// Takes the content type as an array of object identifier arcs, not as an
        /// Asn1ObjectIdentifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SignatureTimeStampToken(int[] contentType_, Asn1OpenType content_) : base(contentType_, content_)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception",
            "java.io.IOException"
        })]
        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            int explicitFlag = @explicit ? 1 : 0;
            // The explicit flag goes through an int and back unchanged, so decoding behaves
            // exactly as ContentInfo.decode.
            base.decode(buffer, explicitFlag != 0, implicitLength);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "com.garlabex.asn1j.runtime.Asn1Exception"
        })]
        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int explicitFlag = @explicit ? 1 : 0;
            // The returned length includes the outer tag and length bytes only when explicit is
            // true, as decided by ContentInfo.
            int encodedLength = base.encode(buffer, explicitFlag != 0);
            return encodedLength;
        }

        static SignatureTimeStampToken()
        {
            // ContentInfo.WarmUp runs before setKey, so the base type's static call happens first.
            ContentInfo.WarmUp();
            Asn1Type.setKey(SecondaryBlob.Data);
        }

        [HideFromJava]
        protected SignatureTimeStampToken(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
