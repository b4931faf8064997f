/*
 * Encodes and decodes, under BER, a two-field ASN.1 SEQUENCE holding an AlgorithmIdentifier
 * followed by a BIT STRING, and also prints, compares and hashes it. decode clears both fields
 * through init, then reads the two components in order inside a length-bounded context. encode
 * writes the same components into a buffer from back to front. The static constructor fills the
 * shared ElementNames table, which exceptions and print use to name the fields, and it calls
 * setKey once for the class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509;

[Serializable]
public class SubjectPublicKeyInfo : Asn1Type
{
    private const long serialVersionUID = 55L;

    public AlgorithmIdentifier algorithm;

    public Asn1BitString subjectPublicKey;

    /// <summary>
    /// Index 0 names algorithm and index 1 names subjectPublicKey in missing-field exceptions and
    /// in print; index 2 is appended to the variable name on the header line print writes.
    /// </summary>
    private static string[] ElementNames;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SubjectPublicKeyInfo()
    {
        init();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
        // With explicit tagging the outer tag is matched and its length is used; otherwise the
        // caller supplies the length, and the context below is bounded by it.
        int num = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
        // Clears values left by an earlier decode on a reused instance; if decode throws partway,
        // the fields hold whatever was decoded before the throw.
        init();
        Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num);
        IntHolder intHolder = new IntHolder();

        // Class 0, constructed (32), number 16 is the universal SEQUENCE tag, so algorithm must
        // come first.
        if (!asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
        {
            throw new Asn1MissingRequiredException(buffer, ElementNames[0]);
        }

        algorithm = new AlgorithmIdentifier();
        algorithm.decode(buffer, true, intHolder.value);

        // Primitive universal tag 3 is BIT STRING; it must follow algorithm.
        if (!asn1BerDecodeContext.matchElemTag(0, 0, 3, intHolder, false))
        {
            throw new Asn1MissingRequiredException(buffer, ElementNames[1]);
        }

        subjectPublicKey = new Asn1BitString();
        subjectPublicKey.decode(buffer, true, intHolder.value);

        // If bytes remain and the next tag repeats either component, the input is out of order and
        // rejected; any other trailing tag ends decode without error.
        if (!asn1BerDecodeContext.expired())
        {
            Asn1Tag asn1Tag = buffer.peekTag();
            if (asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 3))
            {
                throw new Asn1SeqOrderException();
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
        // The tag and length are written after the contents they cover, so the buffer fills
        // backwards and components are encoded last-first; num sums the bytes written.
        int num = 0;
        if (subjectPublicKey == null)
        {
            throw new Asn1MissingRequiredException(ElementNames[1]);
        }

        int num2 = subjectPublicKey.encode(buffer, true);
        num += num2;

        if (algorithm == null)
        {
            throw new Asn1MissingRequiredException(ElementNames[0]);
        }

        num2 = algorithm.encode(buffer, true);
        num += num2;

        if (@explicit)
        {
            num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
        }

        return num;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void print(PrintStream _out, string _varName, int _level)
    {
        indent(_out, _level);
        _out.println(_varName + ElementNames[2]);
        if (algorithm != null)
        {
            algorithm.print(_out, ElementNames[0], _level + 1);
        }

        if (subjectPublicKey != null)
        {
            subjectPublicKey.print(_out, ElementNames[1], _level + 1);
        }

        indent(_out, _level);
        _out.println("}");
    }

    /// <summary>
    /// Called by the no-argument constructor and at the start of decode; the two-argument
    /// constructor sets the fields directly and does not call it.
    /// </summary>
    public virtual void init()
    {
        algorithm = null;
        subjectPublicKey = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SubjectPublicKeyInfo(AlgorithmIdentifier algorithm_, Asn1BitString subjectPublicKey_)
    {
        algorithm = algorithm_;
        subjectPublicKey = subjectPublicKey_;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool equals(object obj)
    {
        if (this == obj)
        {
            return true;
        }

        if (!(obj is SubjectPublicKeyInfo))
        {
            return false;
        }

        SubjectPublicKeyInfo subjectPublicKeyInfo = (SubjectPublicKeyInfo)obj;

        // Two null fields count as equal; a null on only one side makes the objects unequal.
        if (algorithm == null)
        {
            if (subjectPublicKeyInfo.algorithm != null)
            {
                return false;
            }
        }
        else if (!algorithm.equals(subjectPublicKeyInfo.algorithm))
        {
            return false;
        }

        if (subjectPublicKey == null)
        {
            if (subjectPublicKeyInfo.subjectPublicKey != null)
            {
                return false;
            }
        }
        else if (!subjectPublicKey.equals(subjectPublicKeyInfo.subjectPublicKey))
        {
            return false;
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int hashCode()
    {
        // Null fields are skipped rather than mixed in; with both present the result is
        // 31*(31+a)+b, where a and b are the field hashes.
        int num = 1;
        if (algorithm != null)
        {
            num = 31 * num + algorithm.hashCode();
        }

        if (subjectPublicKey != null)
        {
            num = 31 * num + subjectPublicKey.hashCode();
        }

        return num;
    }

    static SubjectPublicKeyInfo()
    {
        string[] array = new string[3];
        array[0] = Unscramble("L0ho");
        array[1] = Unscramble("A0.o");
        array[2] = Unscramble("C\0");
        ElementNames = array;
        setKey(EncodingKeys.meq);
    }

    /// <summary>
    /// XORs each char with a key that repeats every five positions, by index mod 5, and interns the
    /// result so equal names share one instance.
    /// </summary>
    private static string Unscramble(string text)
    {
        char[] chars = text.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            int key;
            switch (i % 5)
            {
                case 0:
                    key = 99;
                    break;
                case 1:
                    key = 123;
                    break;
                case 2:
                    key = 9;
                    break;
                case 3:
                    key = 40;
                    break;
                default:
                    key = 93;
                    break;
            }

            chars[i] = (char)(chars[i] ^ key);
        }

        return string.Intern(new string(chars));
    }

    [IKVM.Attributes.HideFromJava]
    protected SubjectPublicKeyInfo(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
