/*
 * Gives GeneralNames a separate SubjectAltName type that has the same GeneralName elements and the
 * same encoding. Each constructor, decode and encode forwards to GeneralNames untouched. The
 * static constructor first reaches GeneralNames through a static call and then installs
 * EncodingKeys2.KeyHolder on Asn1Type. TouchSubjectAltNameInit lets callers force that one-time
 * setup before first real use.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{

[global::System.Serializable()]
public class SubjectAltName : global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames
{
    
    private const long serialVersionUID = 55L;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SubjectAltName() : 
            base()
    {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SubjectAltName(int numRecords) : 
            base(numRecords)
    {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SubjectAltName(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName[] elements_) : 
            base(elements_)
    {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
    public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
        base.decode(buffer, @explicit, implicitLength);
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
    public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
        // The count returned is the base count as is, so this type's encoding is byte-for-byte the
        // GeneralNames encoding.
        int enclen = base.encode(buffer, @explicit);
        return enclen;
    }
    /// <summary>
    /// Calling a static member of GeneralNames makes its static initialization run before this
    /// constructor continues. setKey then registers the key from EncodingKeys2, not from the
    /// EncodingKeys class that StreetAddress uses.
    /// </summary>
    static SubjectAltName() {
        global::tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames.DoNothing();
        global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys2.KeyHolder);
    }

    protected SubjectAltName(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
            base(info, context)
    {}

    /// <summary>
    /// On the first call this runs the static constructor above, and later calls do nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TouchSubjectAltNameInit()
    {
    }
}

}
