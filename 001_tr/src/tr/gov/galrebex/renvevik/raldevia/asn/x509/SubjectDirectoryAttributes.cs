/*
 * Holds a SEQUENCE OF Attribute and codes it in BER, requiring at least one element. decode reads
 * Attribute values until the enclosing length is used up and rejects an empty result. encode
 * rejects an empty array the same way, writes the elements from the last index down, and then
 * optionally adds the SEQUENCE header. equals and hashCode compare element contents in order, and
 * print labels each element by its index. The static constructor builds the context string that
 * both size checks report and installs the EncodingKeys2 key.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{

[global::System.Serializable()]
public class SubjectDirectoryAttributes : global::com.garlabex.asn1j.runtime.Asn1Type
{
    
    private const long serialVersionUID = 55L;
    
    /// <summary>
    /// This field is public and can be set directly. It stays null until a constructor or decode
    /// supplies an array, and slots may be null before they are filled, which equals and hashCode
    /// both allow for.
    /// </summary>
    public global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements;
    
    /// <summary>
    /// Text passed to Asn1ConsVioException when the size rule fails. It is set once, by the static
    /// constructor.
    /// </summary>
    private static string elementsContext;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SubjectDirectoryAttributes() : 
            base()
    {
            this.elements = null;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SubjectDirectoryAttributes(int numRecords) : 
            base()
    {
            // Every slot starts as null. The caller must fill all of them before calling encode,
            // because encode calls encode on each entry.
            this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[numRecords];
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SubjectDirectoryAttributes(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] elements_) : 
            base()
    {
            // Keeps the caller's array reference, so later changes to that array show up in this
            // object.
            this.elements = elements_;
    }
    
    public override int getLength() {
        return this.elements.Length;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool equals(object obj) {
        if ((object)this == obj) {
            return true;
        }
        if (!(obj is global::tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectDirectoryAttributes)) {
            return false;
        }
        global::tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectDirectoryAttributes other = ((global::tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectDirectoryAttributes)(obj));
        global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[] h = other.elements;
        if (this.elements == null && h != null) {
            return false;
        }
        if (this.elements != null && h == null) {
            return false;
        }
        if (this.elements == null && h == null) {
            return true;
        }
        if (this.elements.Length != h.Length) {
            return false;
        }
        for (int i = 0; i < this.elements.Length; i++) {
            if ((object)this.elements[i] == null) {
                if ((object)h[i] != null) {
                    return false;
                }
            }
            else if ((object)h[i] == null) {
                return false;
            }
            else if (!this.elements[i].equals(h[i])) {
                return false;
            }
        }
        return true;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int hashCode() {
        int result = 1;
        if (this.elements != null) {
            for (int i = 0; i < this.elements.Length; i++) {
                if ((object)this.elements[i] != null) {
                    result = 31 * result + this.elements[i].hashCode();
                }
            }
        }
        return result;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
    public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
        // When @explicit is true, the SEQUENCE tag is matched in the buffer and its content length
        // is used. Otherwise the caller has already read the tag and supplies the length in
        // implicitLength.
        int decodeLength = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE) : implicitLength;
        global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, decodeLength);
        global::java.util.LinkedList @list = new global::java.util.LinkedList();
        // The context reports expired once decodeLength bytes have been consumed from the buffer.
        // Each Attribute reads its own tag because it is decoded with explicit set to true.
        while (!(context.expired())) {
            global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute element = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute();
            element.decode(buffer, true, 0);
            @list.add(element);
        }
        // elements is replaced before the size check runs, so rejected input leaves an empty array
        // behind rather than the earlier contents.
        this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[@list.size()];
        @list.toArray((object[])this.elements);
        // At least one Attribute is required, so an empty SEQUENCE throws with length 0.
        if (this.elements.Length < 1) {
            string failureCtx = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectDirectoryAttributes.elementsContext;
            long length = this.elements.Length;
            throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(failureCtx, length);
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
    public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
        int totalEncodedLen = 0;
        // The same minimum of one element is enforced before any bytes are written.
        if (this.elements.Length < 1) {
            string failureCtx = global::tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectDirectoryAttributes.elementsContext;
            long length = this.elements.Length;
            throw new global::com.garlabex.asn1j.runtime.Asn1ConsVioException(failureCtx, length);
        }
        // Elements are encoded from the last index to the first, each with its own tag, and their
        // lengths are summed into totalEncodedLen.
        for (int i = this.elements.Length - 1; i >= 0; i--) {
            int encodedLen = this.elements[i].encode(buffer, true);
            totalEncodedLen += encodedLen;
        }
        // The header is written after the contents because its length field needs their total. For
        // example, elements of 10 and 15 bytes give 25. A one-byte SEQUENCE tag plus a one-byte
        // length (25 is under 128) adds 2, so the method returns 27.
        if (@explicit) {
            totalEncodedLen += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.SEQUENCE, totalEncodedLen);
        }
        return totalEncodedLen;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void print(global::java.io.PrintStream _out, string _varName, int _level) {
        // Each element is printed under its indexed name at the same level. For a _varName of
        // "attrs", the labels are attrs[0], attrs[1] and so on.
        if (this.elements != null) {
            for (int i = 0; i < this.elements.Length; i++) {
                string s = new global::java.lang.StringBuilder().append(_varName).append("[" ) .append(i) .append("]" ).toString();
                this.elements[i].print(_out, s, _level);
            }
        }
    }
    /// <summary>
    /// Builds elementsContext by XOR-ing each character of the literal with a mask that repeats
    /// every five positions (77, 19, 104, 83, 64), then interns the result.
    /// </summary>
    static SubjectDirectoryAttributes() {
        char[] ar = "(\u007F\r>%#g\u001B},(}\u000F'(".ToCharArray();
        for (int i = 0; i < ar.Length; i++) {
            int mask;
            switch (i % 5) {
                case 0:
                    mask = 77;
                    break;
                case 1:
                    mask = 19;
                    break;
                case 2:
                    mask = 104;
                    break;
                case 3:
                    mask = 83;
                    break;
                default:
                    mask = 64;
                    break;
            }
            ar[i] = (char) (ar[i] ^ mask);
        }
        elementsContext = string.Intern(new string(ar));
        // The same EncodingKeys2 key as in SubjectAltName is registered, after the context string
        // has been built.
        global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys2.KeyHolder);
    }

    protected SubjectDirectoryAttributes(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
            base(info, context)
    {}

    /// <summary>
    /// On the first call this runs the static constructor, which sets elementsContext and the key,
    /// and later calls do nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TouchSubjectDirectoryAttributesInit()
    {
    }
}

}
