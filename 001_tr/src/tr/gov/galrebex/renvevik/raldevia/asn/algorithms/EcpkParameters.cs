/*
 * Models a three-way ASN.1 CHOICE whose alternative is a NULL, an object identifier or an
 * ECParameters sequence, kept in the base class's choiceID and element through setElement. decode
 * reads the next BER tag, rewinds to it, and lets the matching alternative decode itself from the
 * start of its own tag. encode switches on choiceID and writes that alternative with its own tag.
 * print and getElemName take display names from a static table that the static constructor fills
 * by unmasking stored strings. The static constructor also passes a key to Asn1Type before any
 * instance or static member is used.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms {

[System.Serializable]
public class EcpkParameters : com.garlabex.asn1j.runtime.Asn1Choice {
    private const long serialVersionUID = 55L;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Touch() {}
    
    /// <summary>
    /// Choice identifiers held in choiceID; decode passes the same values as the literals 1, 2 and
    /// 3, so the two must stay in step.
    /// </summary>
    public const byte _IMPLICITLYCA = 1;
    
    public const byte _NAMEDCURVE = 2;
    
    public const byte _ECPARAMETERS = 3;
    
    /// <summary>
    /// Five names filled by the static constructor: getElemName returns entries 0 to 3, and print
    /// appends entry 4 to the variable name.
    /// </summary>
    private static readonly string[] elementNames;
    
    public override string getElemName() {
        // The table order is not the choice order: _NAMEDCURVE (2) maps to entry 0, _IMPLICITLYCA
        // (1) to entry 2, and any other choiceID falls to entry 1.
        switch (choiceID) {
        case (int)_IMPLICITLYCA: return elementNames[2];
        case (int)_NAMEDCURVE: return elementNames[0];
        case (int)_ECPARAMETERS: return elementNames[3];
        default: return elementNames[1];
        }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EcpkParameters() {}
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public EcpkParameters(byte choiceId_, global::com.garlabex.asn1j.runtime.Asn1Type element_)
      {
        // Nothing checks that element_ has the type choiceId_ implies, yet encode later casts the
        // element to that type.
        setElement((sbyte)choiceId_, element_);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void set_implicitlyCA() {
        // implicitlyCA carries no data, so the shared Asn1Null.NullInstance is stored rather than
        // a new object.
        setElement((int)_IMPLICITLYCA, global::com.garlabex.asn1j.runtime.Asn1Null.NullInstance);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void set_namedCurve(global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier value_) {
        setElement((int)_NAMEDCURVE, value_);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public virtual void set_ecParameters(global::tr.gov.galrebex.renvevik.raldevia.asn.algorithms.ECParameters value_) {
        setElement((int)_ECPARAMETERS, value_);
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
    public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
        com.garlabex.asn1j.runtime.Asn1Tag nextTag_ = new com.garlabex.asn1j.runtime.Asn1Tag();
        // The mark lets each branch reset to before the tag, so the chosen alternative re-reads
        // its own tag and length with explicit set to true.
        buffer.mark(8);
        int length_ = buffer.decodeTagAndLength(nextTag_);
        // Byte count taken after the tag and length, used at the end to measure what the
        // alternative consumed.
        int bytesDecoded_ = buffer.getByteCount();
        // universal, primitive, NULL
        if (nextTag_.equals((short)0, (short)0, 5)) {
            buffer.reset();
            com.garlabex.asn1j.runtime.Asn1Null implicitlyCA_ = new com.garlabex.asn1j.runtime.Asn1Null();
            implicitlyCA_.decode(buffer, true, length_);
            setElement(1, implicitlyCA_);
        }
        // universal, primitive, OBJECT IDENTIFIER
        else if (nextTag_.equals((short)0, (short)0, 6)) {
            buffer.reset();
            com.garlabex.asn1j.runtime.Asn1ObjectIdentifier namedCurve_ = new com.garlabex.asn1j.runtime.Asn1ObjectIdentifier();
            namedCurve_.decode(buffer, true, length_);
            setElement(2, namedCurve_);
        }
        // universal, constructed, SEQUENCE
        else if (nextTag_.equals((short)0, (short)32, 16)) {
            buffer.reset();
            global::tr.gov.galrebex.renvevik.raldevia.asn.algorithms.ECParameters ecParameters_ = new tr.gov.galrebex.renvevik.raldevia.asn.algorithms.ECParameters();
            ecParameters_.decode(buffer, true, length_);
            setElement(3, ecParameters_);
        }
        else {
            // Any other tag, including a context-specific one, is rejected rather than skipped.
            throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException(buffer, nextTag_);
        }
        int numBytes_ = buffer.getByteCount() - bytesDecoded_;
        // Unless length_ is -9999, the bytes counted since bytesDecoded_ must equal the decoded
        // length, or decoding fails.
        if ((length_ != -9999) && (length_ != numBytes_)) {
            throw new com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
        }
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
    public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
        int totalBytesEncoded = 0;
        int elementLen;
        // No outer tag is written and the explicit argument is not used: the CHOICE is encoded as
        // its chosen alternative alone.
        switch (choiceID) {
        case (int)_IMPLICITLYCA:
            global::com.garlabex.asn1j.runtime.Asn1Null implicitlyCA_ = (global::com.garlabex.asn1j.runtime.Asn1Null)getElement();
            elementLen = implicitlyCA_.encode(buffer, true);
            totalBytesEncoded += elementLen;
            break;
        case (int)_NAMEDCURVE:
            // For example, after set_namedCurve(oid) choiceID is 2, so this branch casts the
            // element back to Asn1ObjectIdentifier and returns the OID's full encoded byte count.
            com.garlabex.asn1j.runtime.Asn1ObjectIdentifier namedCurve_ = (com.garlabex.asn1j.runtime.Asn1ObjectIdentifier)getElement();
            elementLen = namedCurve_.encode(buffer, true);
            totalBytesEncoded += elementLen;
            break;
        case (int)_ECPARAMETERS:
            global::tr.gov.galrebex.renvevik.raldevia.asn.algorithms.ECParameters ecParameters_ = (global::tr.gov.galrebex.renvevik.raldevia.asn.algorithms.ECParameters)getElement();
            elementLen = ecParameters_.encode(buffer, true);
            totalBytesEncoded += elementLen;
            break;
        default:
            // Reached whenever choiceID is not 1, 2 or 3.
            throw new com.garlabex.asn1j.runtime.Asn1InvalidChoiceOptionException();
        }
        return totalBytesEncoded;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void print(java.io.PrintStream _out, string _varName, int _level) {
        indent(_out, _level);
        _out.println(new java.lang.StringBuilder().append(_varName).append(elementNames[4]).toString());
        // With no element set, only the opening line and the closing brace are printed.
        if (element != null) {
            element.print(_out, getElemName(), _level + 1);
        }
        indent(_out, _level);
        _out.println("}");
    }
    
    private static int MaskAt(int index) {
        // Cycles through five mask values by position; index 7 gives 7 % 5 = 2 and so 35.
        switch (index % 5) {
        case 0: return 96;
        case 1: return 7;
        case 2: return 35;
        case 3: return 79;
        default: return 30;
        }
    }
    
    private static string Unmask(string masked) {
        char[] chars = masked.ToCharArray();
        for (int i = 0; i < chars.Length; i++) {
            // Each character is XORed with its position's mask, and the result is interned so
            // every later use shares one string instance.
            chars[i] = (char)(chars[i] ^ MaskAt(i));
        }
        return string.Intern(new string(chars));
    }
    
    static EcpkParameters() {
        string[] names = new string[5];
        names[0] = Unmask("\u000EfN*z#rQ9{");
        names[1] = Unmask("5Ig\nX)If\u000B");
        names[2] = Unmask("\tjS#w\u0003nW#g#F");
        names[3] = Unmask("");
        names[4] = Unmask("@|");
        elementNames = names;
        // Registers AlgorithmKeys.Key with the Asn1Type runtime; EncodingParameters registers the
        // same key in its own static constructor.
        global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.algorithms.AlgorithmKeys.Key);
    }
    
    [IKVM.Attributes.HideFromJava]
    protected EcpkParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {}
}

}
