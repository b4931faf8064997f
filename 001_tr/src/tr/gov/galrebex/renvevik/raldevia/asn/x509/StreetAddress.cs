/*
 * Gives the PDSParameter encoding a separate StreetAddress type. Every constructor, decode and
 * encode passes straight to PDSParameter, so the wire form and the printable and teletex fields
 * are exactly those of the base. The static constructor runs once, before the type is first used:
 * it calls PDSParameter.ResetStatics and then installs a runtime key on Asn1Type.
 * TouchStreetAddressInit lets callers trigger that one-time setup on demand.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{

[global::System.Serializable()]
public class StreetAddress : global::tr.gov.galrebex.renvevik.raldevia.asn.x509.PDSParameter
{
    
    private const long serialVersionUID = 55L;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StreetAddress() : 
            base()
    {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StreetAddress(global::com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, global::com.garlabex.asn1j.runtime.Asn1T61String teletex_string_) : 
            base(printable_string_, teletex_string_)
    {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public StreetAddress(global::System.String printable_string_, global::System.String teletex_string_) : 
            base(printable_string_, teletex_string_)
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
        // Returns the base byte count unchanged, because enclosing encoders add these counts
        // together to build their own length fields.
        int enclen = base.encode(buffer, @explicit);
        return enclen;
    }
    /// <summary>
    /// Runs once, before the first instance is created or any static member is used. ResetStatics
    /// is called first, then setKey registers EncodingKeys.RuntimeKey, so the key is in place
    /// before any StreetAddress encodes or decodes.
    /// </summary>
    static StreetAddress() {
        global::tr.gov.galrebex.renvevik.raldevia.asn.x509.PDSParameter.ResetStatics();
        global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.RuntimeKey);
    }

    protected StreetAddress(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
            base(info, context)
    {}

    /// <summary>
    /// The empty body is enough. Calling any static method runs the static constructor above if it
    /// has not run yet, so this forces the key setup at a chosen point.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TouchStreetAddressInit()
    {
    }
}

}
