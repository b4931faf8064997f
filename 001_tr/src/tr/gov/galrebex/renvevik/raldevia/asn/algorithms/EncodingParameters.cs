/*
 * Wraps an ASN.1 OCTET STRING and adds a guard that its length is not negative, reporting any
 * violation under one element name. decode lets the base class read the value first and then
 * checks the length. encode checks first, so it throws before writing any bytes. The static
 * constructor calls Asn1OctetString.Placeholder, unmasks the element name and registers the same
 * AlgorithmKeys.Key that EcpkParameters uses.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms {

[System.Serializable]
public class EncodingParameters : com.garlabex.asn1j.runtime.Asn1OctetString {
    private const long serialVersionUID = 55L;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Warmup() {}
    
    /// <summary>
    /// Passed to Asn1ConsVioException so the error names this type; set once in the static
    /// constructor.
    /// </summary>
    private static readonly string elementName;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EncodingParameters() {}
    
    /// <summary>
    /// Every constructor passes straight to Asn1OctetString; the string form can throw
    /// Asn1ValueParseException when the text does not parse.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EncodingParameters(byte[] data) : base(data) {}
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EncodingParameters(byte[] data, int offset, int nbytes)
      : base(data, offset, nbytes) {}
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
    public EncodingParameters(string value_) : base(value_) {}
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
    public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
        base.decode(buffer, @explicit, implicitLength);
        // A negative length fails and reports its value widened to long; a zero-length string
        // passes.
        if (getLength() < 0) {
            throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(elementName, (long)getLength());
        }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
    public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
        if (getLength() < 0) {
            throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(elementName, (long)getLength());
        }
        // The count returned is the base encoder's total; this class adds no bytes of its own.
        int totalBytesEncoded = base.encode(buffer, @explicit);
        return totalBytesEncoded;
    }
    
    private static int MaskAt(int index) {
        // Same scheme as in EcpkParameters but with its own five values; positions 4 and 9 fall to
        // the default, 119.
        switch (index % 5) {
        case 0: return 75;
        case 1: return 17;
        case 2: return 62;
        case 3: return 37;
        default: return 119;
        }
    }
    
    private static string Unmask(string masked) {
        char[] chars = masked.ToCharArray();
        for (int i = 0; i < chars.Length; i++) {
            // Each character is XORed with its position's mask and the result is interned.
            chars[i] = (char)(chars[i] ^ MaskAt(i));
        }
        return string.Intern(new string(chars));
    }
    
    static EncodingParameters() {
        global::com.garlabex.asn1j.runtime.Asn1OctetString.Placeholder();
        elementName = Unmask(",tJi\u0012%vJM_b");
        global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.algorithms.AlgorithmKeys.Key);
    }
    
    [IKVM.Attributes.HideFromJava]
    protected EncodingParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
}

}
