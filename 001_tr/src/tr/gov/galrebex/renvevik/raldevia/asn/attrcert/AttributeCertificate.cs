/*
 * Models a three-part ASN.1 SEQUENCE (attribute certificate info, a signature algorithm identifier
 * and a signature bit string) and converts it to and from BER. decode reads the three elements in
 * a fixed order, each one required, and hands each to its field type's own decode. encode writes
 * them back through each field type's encode and adds a SEQUENCE header when tagging is explicit.
 * print writes them out indented. The static constructor fills the Names labels with Decode and
 * calls Asn1Type.setKey once.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Runtime;
using java.io;
using cli = IKVM.Attributes;




namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert{
  [Serializable()]
  public class AttributeCertificate : Asn1Type {
    private const long serialVersionUID = 55L;

    public AttributeCertificateInfo acinfo;
    public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm;
    public Asn1BitString signatureValue;

    /// <summary>
    /// Labels for error messages and printing: index 1 goes with acinfo, 0 with signatureAlgorithm,
    /// 2 with signatureValue, and 3 is appended to the variable name in print.
    /// </summary>
    private static string[] Names;

    static  AttributeCertificate()
    {
        string[] names = new string[4];
        names[0] = Decode("\u001FN{MG\u0018RnFg\0@sQO\u0018Oq");
        names[1] = Decode("\rDuM@\u0003");
        names[2] = Decode("\u001FN{MG\u0018RnFp\rKiF");
        names[3] = Decode("L\\");
        Names = names;
        Asn1Type.setKey(AttrCertByteData.PayloadBytes);
    }

    /// <summary>
    /// XORs each character with a mask chosen by its position modulo 5, so the masks repeat every
    /// five characters; for example, index 7 gives 7 % 5 = 2 and mask 28. The result is interned.
    /// </summary>
    private static string Decode(string text)
    {
        char[] chars = text.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            int mask;
            switch (i % 5)
            {
            case 0:
                mask = 108;
                break;
            case 1:
                mask = 39;
                break;
            case 2:
                mask = 28;
                break;
            case 3:
                mask = 35;
                break;
            default:
                mask = 38;
                break;
            }
            chars[i] = (char)(chars[i] ^ mask);
        }
        return string.Intern(new string(chars));
    }
  
    
    //constructors
    
    public AttributeCertificate()
    {
        ResetFields();
    }

    /// <summary>
    /// Clears all three fields; decode calls this first, so values from an earlier decode never
    /// remain.
    /// </summary>
    public virtual void ResetFields()
    {
        acinfo = null;
        signatureAlgorithm = null;
        signatureValue = null;
    }

    public AttributeCertificate(AttributeCertificateInfo acinfo_, tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signatureAlgorithm_, Asn1BitString signatureValue_)
    {
        this.acinfo = acinfo_;
        this.signatureAlgorithm = signatureAlgorithm_;
        this.signatureValue = signatureValue_;
    }
    
    
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
        // With explicit tagging the outer SEQUENCE tag is matched and its length used; otherwise
        // the caller's implicitLength bounds the content.
        int length = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
        ResetFields();
        Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
        IntHolder contentLen = new IntHolder();

        // Elements must appear in order: acinfo and signatureAlgorithm as universal constructed
        // SEQUENCEs (tag 16), then signatureValue as a universal primitive BIT STRING (tag 3). A
        // missing or mismatched element throws with that field's label.
        if (!context.matchElemTag((short) 0, (short) 32, 16, contentLen, false))
        {
            throw new Asn1MissingRequiredException(buffer, Names[1]);
        }
        acinfo = new AttributeCertificateInfo();
        acinfo.decode(buffer, true, contentLen.value);

        if (!context.matchElemTag((short) 0, (short) 32, 16, contentLen, false))
        {
            throw new Asn1MissingRequiredException(buffer, Names[0]);
        }
        signatureAlgorithm = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
        signatureAlgorithm.decode(buffer, true, contentLen.value);

        if (!context.matchElemTag((short) 0, (short) 0, 3, contentLen, false))
        {
            throw new Asn1MissingRequiredException(buffer, Names[2]);
        }
        signatureValue = new Asn1BitString();
        signatureValue.decode(buffer, true, contentLen.value);

        // If content remains after the three elements, a further SEQUENCE or BIT STRING tag throws
        // as an ordering error; other tags do not throw here.
        if (!context.expired())
        {
            Asn1Tag nextTag = buffer.peekTag();
            if (nextTag.equals((short) 0, (short) 32, 16) || nextTag.equals((short) 0, (short) 0, 3))
            {
                throw new Asn1SeqOrderException();
            }
        }
    }

    /// <summary>
    /// Encodes signatureValue first and acinfo last, the reverse of decode order, and returns the
    /// summed byte count. A null field throws before its element is written.
    /// </summary>
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
        int length = 0;

        if (this.signatureValue == null)
        {
            throw new Asn1MissingRequiredException(Names[2]);
        }
        length += this.signatureValue.encode(buffer, true);

        if (this.signatureAlgorithm == null)
        {
            throw new Asn1MissingRequiredException(Names[0]);
        }
        length += this.signatureAlgorithm.encode(buffer, true);

        if (this.acinfo == null)
        {
            throw new Asn1MissingRequiredException(Names[1]);
        }
        length += this.acinfo.encode(buffer, true);

        // The SEQUENCE tag and length wrap the content only when explicit tagging is requested.
        if (@explicit)
        {
            length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
        }
        return length;
    }

    /// <summary>
    /// Prints the name line at _level, each non-null field one level deeper, then a closing brace
    /// back at _level.
    /// </summary>
    public override void print(PrintStream _out, string _varName, int _level)
    {
        indent(_out, _level);
        _out.println(new java.lang.StringBuilder().append(_varName).append(Names[3]).toString());
        if (this.acinfo != null)
        {
            acinfo.print(_out, Names[1], _level + 1);
        }
        if (this.signatureAlgorithm != null)
        {
            signatureAlgorithm.print(_out, Names[0], _level + 1);
        }
        if (this.signatureValue != null)
        {
            signatureValue.print(_out, Names[2], _level + 1);
        }
        indent(_out, _level);
        _out.println("}");
    }

        
    /// <summary>
    /// Serialization constructor; field handling is left entirely to the base Asn1Type constructor.
    /// </summary>
    [cli.HideFromJava]
    protected AttributeCertificate(SerializationInfo _info, StreamingContext _context) : base(_info, _context)
    {
    }

        
  }
}
