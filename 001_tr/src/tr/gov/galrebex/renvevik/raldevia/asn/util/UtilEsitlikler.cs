/*
 * Decides structural equality of ASN.1 values, mainly X.509 name and key structures. The public
 * object overload handles nulls, then routes by the runtime type of either argument to a private
 * comparer. Those comparers call back into it for nested parts, so a name is walked as sequence,
 * then RDN, then attribute, and a key info reaches the algorithm comparer. Other types are
 * DER-encoded and compared through the byte-array overload. No state is kept between calls.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.util;

using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;


public class UtilEsitlikler : java.lang.Object
{
    /// <summary>
    /// Universal ASN.1 tag number for PrintableString; attributeEsitMi compares it with the first
    /// byte of an encoded attribute value to decide whether to compare decoded text.
    /// </summary>
    private const int PrintableStringTag = 19;

    public UtilEsitlikler()
    {
    }

    /// <summary>
    /// Both null gives true and one null gives false; otherwise the type checks run in the order
    /// written and the first match, on either argument, picks the comparer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool esitMi(Asn1Type aObj1, Asn1Type aObj2)
    {
        if ((object)aObj1 == null && (object)aObj2 == null)
        {
            return true;
        }
        if ((object)aObj1 == null || (object)aObj2 == null)
        {
            return false;
        }
        if (aObj1 is Asn1Choice || aObj2 is Asn1Choice)
        {
            return choiceEsitMi((Asn1Choice)aObj1, (Asn1Choice)aObj2);
        }
        if (aObj1 is RDNSequence || aObj2 is RDNSequence)
        {
            return rdnSequenceEsitMi((RDNSequence)aObj1, (RDNSequence)aObj2);
        }
        if (aObj1 is RelativeDistinguishedName || aObj2 is RelativeDistinguishedName)
        {
            return rdnEsitMi((RelativeDistinguishedName)aObj1, (RelativeDistinguishedName)aObj2);
        }
        if (aObj1 is AttributeTypeAndValue || aObj2 is AttributeTypeAndValue)
        {
            return attributeEsitMi((AttributeTypeAndValue)aObj1, (AttributeTypeAndValue)aObj2);
        }
        if (aObj1 is SubjectPublicKeyInfo || aObj2 is SubjectPublicKeyInfo)
        {
            return publicKeyInfoEsitMi((SubjectPublicKeyInfo)aObj1, (SubjectPublicKeyInfo)aObj2);
        }
        if (aObj1 is AlgorithmIdentifier || aObj2 is AlgorithmIdentifier)
        {
            return algorithmEsitMi((AlgorithmIdentifier)aObj1, (AlgorithmIdentifier)aObj2);
        }
        // Here two values are equal when their DER encodings match byte for byte; an exception
        // from either encoding is swallowed and the result is false.
        try
        {
            Asn1DerEncodeBuffer encodeBuffer1 = new Asn1DerEncodeBuffer();
            Asn1DerEncodeBuffer encodeBuffer2 = new Asn1DerEncodeBuffer();
            aObj1.encode((Asn1BerEncodeBuffer)encodeBuffer1);
            aObj2.encode((Asn1BerEncodeBuffer)encodeBuffer2);
            return esitMi(((Asn1BerEncodeBuffer)encodeBuffer1).getMsgCopy(), ((Asn1BerEncodeBuffer)encodeBuffer2).getMsgCopy());
        }
        catch (global::System.Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// Equal only when both choices select the same alternative id; the selected elements then go
    /// back through esitMi and may be dispatched again by type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool choiceEsitMi(Asn1Choice aChoice1, Asn1Choice aChoice2)
    {
        if (aChoice1.getChoiceID() != aChoice2.getChoiceID())
        {
            return false;
        }
        return esitMi(aChoice1.getElement(), aChoice2.getElement());
    }

    /// <summary>
    /// RDNs are compared position by position, so the same RDNs in another order are unequal: [A,
    /// B] against [B, A] fails at index 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool rdnSequenceEsitMi(RDNSequence aSequence1, RDNSequence aSequence2)
    {
        RelativeDistinguishedName[] array = aSequence1.elements;
        RelativeDistinguishedName[] array2 = aSequence2.elements;
        if (array.Length != array2.Length)
        {
            return false;
        }
        for (int num = 0; num < array.Length; num++)
        {
            if (!esitMi((Asn1Type)array[num], (Asn1Type)array2[num]))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Same positional walk over one RDN's attribute entries, so a multi-valued RDN listed in
    /// another order is unequal.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool rdnEsitMi(RelativeDistinguishedName aRdn1, RelativeDistinguishedName aRdn2)
    {
        AttributeTypeAndValue[] array = aRdn1.elements;
        AttributeTypeAndValue[] array2 = aRdn2.elements;
        if (array.Length != array2.Length)
        {
            return false;
        }
        for (int num = 0; num < array.Length; num++)
        {
            if (!esitMi((Asn1Type)array[num], (Asn1Type)array2[num]))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The value is compared through its raw encoded bytes in value.value; at either nesting level,
    /// null matches only null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool attributeEsitMi(AttributeTypeAndValue aAttribute1, AttributeTypeAndValue aAttribute2)
    {
        if (!((Asn1Type)aAttribute1.type).@equals(aAttribute2.type))
        {
            return false;
        }
        if (aAttribute1.value == null && aAttribute2.value == null)
        {
            return true;
        }
        if (aAttribute1.value == null || aAttribute2.value == null)
        {
            return false;
        }
        if (aAttribute1.value.value == null && aAttribute2.value.value == null)
        {
            return true;
        }
        if (aAttribute1.value.value == null || aAttribute2.value.value == null)
        {
            return false;
        }
        // Both encodings must start with the PrintableString tag; if only one does, the exact byte
        // comparison below decides.
        if ((sbyte)aAttribute1.value.value[0] == PrintableStringTag && (sbyte)aAttribute2.value.value[0] == PrintableStringTag)
        {
            Asn1DerDecodeBuffer asn1DerDecodeBuffer = new Asn1DerDecodeBuffer(aAttribute1.value.value);
            Asn1DerDecodeBuffer asn1DerDecodeBuffer2 = new Asn1DerDecodeBuffer(aAttribute2.value.value);
            Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
            Asn1PrintableString asn1PrintableString2 = new Asn1PrintableString();
            try
            {
                asn1PrintableString.decode((Asn1BerDecodeBuffer)asn1DerDecodeBuffer);
                asn1PrintableString2.decode((Asn1BerDecodeBuffer)asn1DerDecodeBuffer2);
            }
            catch (global::System.Exception)
            {
                // A value that carries the tag but fails to decode makes the attributes unequal
                // rather than raising.
                return false;
            }
            // Example: "  Test   Unit " and "test unit" both collapse to single-spaced text, and
            // the case-insensitive comparison returns true.
            string text = bosluklariDuzenle(asn1PrintableString.value);
            string text2 = bosluklariDuzenle(asn1PrintableString2.value);
            if (text == null && text2 == null)
            {
                return true;
            }
            if (text == null || text2 == null)
            {
                return false;
            }
            return java.lang.String.instancehelper_equalsIgnoreCase(text, text2);
        }
        // Values under any other tag must match byte for byte.
        return esitMi(aAttribute1.value.value, aAttribute2.value.value);
    }

    /// <summary>
    /// The key bits are checked first; the algorithm then goes through esitMi, which routes it to
    /// algorithmEsitMi.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool publicKeyInfoEsitMi(SubjectPublicKeyInfo aKeyInfo1, SubjectPublicKeyInfo aKeyInfo2)
    {
        if (!((Asn1Type)aKeyInfo1.subjectPublicKey).@equals(aKeyInfo2.subjectPublicKey))
        {
            return false;
        }
        if (!esitMi((Asn1Type)aKeyInfo1.algorithm, (Asn1Type)aKeyInfo2.algorithm))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Parameters that are absent on one side and present on the other make the identifiers
    /// unequal, whatever the present parameters encode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool algorithmEsitMi(AlgorithmIdentifier aAlgorithm1, AlgorithmIdentifier aAlgorithm2)
    {
        if (!((Asn1Type)aAlgorithm1.algorithm).@equals(aAlgorithm2.algorithm))
        {
            return false;
        }
        if ((object)aAlgorithm1.parameters == null && (object)aAlgorithm2.parameters == null)
        {
            return true;
        }
        if ((object)aAlgorithm1.parameters == null || (object)aAlgorithm2.parameters == null)
        {
            return false;
        }
        return esitMi(aAlgorithm1.parameters.value, aAlgorithm2.parameters.value);
    }

    /// <summary>
    /// Lengths must match and then every byte must agree; two empty arrays are equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool esitMi(byte[] aB1, byte[] aB2)
    {
        if (aB1 == null && aB2 == null)
        {
            return true;
        }
        if (aB1 == null || aB2 == null)
        {
            return false;
        }
        if (aB1.Length != aB2.Length)
        {
            return false;
        }
        for (int num = 0; num < aB1.Length; num++)
        {
            if ((sbyte)aB1[num] != (sbyte)aB2[num])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Trims, splits on single spaces, drops the empty pieces that runs of spaces produce, and
    /// rejoins with one space. Example: "  a   b " trims to "a   b", splits to ["a", "", "", "b"]
    /// and becomes "a b". Tabs inside the text are kept. Empty or all-space input yields null, so
    /// attributeEsitMi treats two such values as equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string bosluklariDuzenle(string aValue)
    {
        if (aValue == null)
        {
            return null;
        }
        string text = null;
        string[] parts = java.lang.String.instancehelper_split(java.lang.String.instancehelper_trim(aValue), " ");
        for (int num = 0; num < parts.Length; num++)
        {
            if (java.lang.String.instancehelper_equals(parts[num], (object)""))
            {
                continue;
            }
            if (text == null)
            {
                text = java.lang.String.instancehelper_trim(parts[num]);
            }
            else
            {
                text = new StringBuilder().append(text).append(" ").append(java.lang.String.instancehelper_trim(parts[num])).toString();
            }
        }
        return text;
    }

    /// <summary>
    /// Same null, length and element rules as the byte overload, applied to int arrays.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool esitMi(int[] aB1, int[] aB2)
    {
        if (aB1 == null && aB2 == null)
        {
            return true;
        }
        if (aB1 == null || aB2 == null)
        {
            return false;
        }
        if (aB1.Length != aB2.Length)
        {
            return false;
        }
        for (int num = 0; num < aB1.Length; num++)
        {
            if (aB1[num] != aB2[num])
            {
                return false;
            }
        }
        return true;
    }
}
