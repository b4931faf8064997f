/*
 * Models a CMS CertificateChoices value as an ASN.1 CHOICE with five alternatives, held in the
 * base class's choiceID and element. An alternative is chosen in one of three ways: a setter, the
 * two-argument constructor, or decode, which reads the next tag from a BER buffer and builds the
 * matching type. encode writes the held alternative back with the same tagging. Element names used
 * by print come from a static text table that the static constructor fills once; the same
 * constructor also passes a key to Asn1Type.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{

[Serializable]
public class CertificateChoices : Asn1Choice
{
    new private const long serialVersionUID = 55L;

    /// <summary>
    /// Choice IDs stored through setElement and switched on by getElemName and encode; the tagged
    /// alternatives 2 to 5 use context tags [0] to [3].
    /// </summary>
    public const byte _CERTIFICATE = 1;

    public const byte _EXTENDEDCERTIFICATE = 2;

    public const byte _V1ATTRCERT = 3;

    public const byte _V2ATTRCERT = 4;

    public const byte _OTHER = 5;

    /// <summary>
    /// Lookup table indexed by getElemName and print; it is filled only in the static constructor,
    /// and its index order does not follow the choice IDs.
    /// </summary>
    private static string[] texts;

	static CertificateChoices() {
        string[] jj = new string[7];
        jj[0] = Unscramble("\u0003-L\n<\u0007_h\u000C<");
        jj[1] = Unscramble("");
        jj[2] = Unscramble("");
        jj[3] = Unscramble("\u0003.L\n<\u0007_h\u000C<");
        jj[4] = Unscramble(" RI;\u000E<RH:");
        jj[5] = Unscramble("\u001Ahe\u001B:");
        jj[6] = Unscramble("Ug");
        texts = jj;
        Asn1Type.setKey(CmsConstants.DefaultKey);
    }

    /// <summary>
    /// Applies a per-character XOR whose mask cycles through five values by position, so the sixth
    /// character reuses the first mask; the result is interned so equal texts share one instance.
    /// </summary>
    private static string Unscramble(string text) {
        char[] chars = text.ToCharArray();
        for (int i = 0; i < chars.Length; i++) {
            int mask;
            switch (i % 5) {
            case 0:
                mask = 117;
                break;
            case 1:
                mask = 28;
                break;
            case 2:
                mask = 13;
                break;
            case 3:
                mask = 126;
                break;
            default:
                mask = 72;
                break;
            }
            chars[i] = (char)(chars[i] ^ mask);
        }
        return string.Intern(new string(chars));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DoNothing() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CertificateChoices() { }

    /// <summary>
    /// Maps the current choiceID to its text; any ID outside 1 to 5 falls through to texts[4].
    /// </summary>
    public override string getElemName() {
		switch (choiceID) {
        case _CERTIFICATE:
             return texts[1];
		case _EXTENDEDCERTIFICATE:
             return texts[2];
		case _V1ATTRCERT:
             return texts[0];
		case _V2ATTRCERT:
             return texts[3];
		case _OTHER:
             return texts[5];
		default:
             return texts[4];
		}
    }

	/// <summary>
	/// Selects an alternative directly by ID; the byte is cast to sbyte, which holds the IDs 1 to 5
	/// unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public CertificateChoices(byte choiceId_, Asn1Type element_) {
		setElement((sbyte)choiceId_, element_);
	}

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void set_certificate(tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate value) {
 		setElement(_CERTIFICATE, value);
    } // set_certificate()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void set_extendedCertificate(ExtendedCertificate value) {
 		setElement(_EXTENDEDCERTIFICATE, value);
    } // set_extendedCertificate()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void set_v1AttrCert(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateV1 value) {
 		setElement(_V1ATTRCERT, value);
    } // set_v1AttrCert()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void set_v2AttrCert(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate value) {
 		setElement(_V2ATTRCERT, value);
    } // set_v2AttrCert()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void set_other(OtherCertificateFormat value) {
 		setElement(_OTHER, value);
    } // set_other()

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void decode
        (Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
        Asn1Tag tag = new Asn1Tag();

        // Marks the position before the tag so the Certificate branch can rewind to it.
        buffer.mark(8);

        int l = buffer.decodeTagAndLength(tag);
        int dataLen = l;
        // Counted after the tag and length, so the final check compares only content bytes against
        // l.
        int startByteCount = buffer.getByteCount();

        // Universal constructed tag 16 (SEQUENCE, first byte 0x30) selects the untagged
        // Certificate alternative; the buffer is rewound so Certificate reads its own tag
        // explicitly.
        if (tag.equals((short)0, (short)32, 16)) {
            buffer.reset();
            tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate certificate = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate();
            certificate.decode(buffer, true, l);
            setElement(_CERTIFICATE, certificate);
        }
        else if (tag.equals((short)128, (short)32, 0))  {
            ExtendedCertificate extendedCertificate = new ExtendedCertificate();
            extendedCertificate.decode(buffer, false, l);
            setElement(_EXTENDEDCERTIFICATE, extendedCertificate);

            // -9999 stands for indefinite length, so the end-of-contents octets must be consumed
            // here before the length check.
            if (l == -9999)
                Asn1Type.matchTag(buffer, Asn1Tag.EOC);
        }
        else if (tag.equals((short)128, (short)32, 1)) {
            tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateV1 v1AttrCert = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateV1();
            v1AttrCert.decode(buffer, false, l);
            setElement(_V1ATTRCERT, v1AttrCert);

            if (l == -9999)
                Asn1Type.matchTag(buffer, Asn1Tag.EOC);
        }
        else if (tag.equals((short)128, (short)32, 2))  {
            tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate attrCert = new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate();
            attrCert.decode(buffer, false, l);
            setElement(_V2ATTRCERT, attrCert);

            if (l == -9999)
                Asn1Type.matchTag(buffer, Asn1Tag.EOC);
        }
        else if (tag.equals((short)128, (short)32, 3))  {
            OtherCertificateFormat other = new OtherCertificateFormat();
            other.decode(buffer, false, l);
            setElement(_OTHER, other);

            if (l == -9999)
                Asn1Type.matchTag(buffer, Asn1Tag.EOC);
        }
        else {
            // Any other tag, for example a primitive [0] (0x80), matches no alternative and is
            // rejected.
            throw new Asn1InvalidChoiceOptionException(buffer, tag);
        }

        int actualLen = buffer.getByteCount() - startByteCount;
        // With a definite length, for example l = 120, the alternative must consume exactly 120
        // content bytes or decoding fails; indefinite length skips the check.
        if (!(dataLen == -9999 || dataLen == actualLen)) {
            throw new Asn1InvalidLengthException();
        }

    }
    // decode()

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)  {
  
    int totalEncodedLen = 0, encodedLen;

    // Each tagged alternative encodes its content first because its implicit [n] header needs the
    // content length; the returned count includes that header. Certificate writes its own SEQUENCE
    // tag.
    switch (choiceID) {
 case _CERTIFICATE:
   tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate certificate = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)getElement();
   encodedLen = certificate.encode(buffer, true);
   totalEncodedLen += encodedLen;
   break;
 
 case _EXTENDEDCERTIFICATE:
   ExtendedCertificate extendedCertificate = (ExtendedCertificate)getElement();
   encodedLen = extendedCertificate.encode(buffer, false);
   encodedLen += buffer.encodeTagAndLength
     (
      (short)128,
      (short)32,
      0,
      encodedLen
      );
   totalEncodedLen += encodedLen;
   break;
 
 case _V1ATTRCERT:
   tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateV1 v1AttrCert = (tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificateV1)getElement();
   encodedLen = v1AttrCert.encode(buffer, false);
   encodedLen += buffer.encodeTagAndLength
     (
      (short)128,
      (short)32,
      1,
      encodedLen
      );
   totalEncodedLen += encodedLen;
   break;
 
 case _V2ATTRCERT:
   tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate attrCert = (tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate)getElement();
   encodedLen = attrCert.encode(buffer, false);
   encodedLen += buffer.encodeTagAndLength
     (
      (short)128,
      (short)32,
      2,
      encodedLen
      );
   totalEncodedLen += encodedLen;
   break;
 
 case _OTHER:
   OtherCertificateFormat other = (OtherCertificateFormat)getElement();
   encodedLen = other.encode(buffer, false);
   encodedLen += buffer.encodeTagAndLength
     (
      (short)128,
      (short)32,
      3,
      encodedLen
      );
   totalEncodedLen += encodedLen;
   break;
 
 default:
   // Reached for any choiceID other than 1 to 5.
   throw new Asn1InvalidChoiceOptionException();

    }    // switch
    return totalEncodedLen;
  } // encode()

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public override void print(java.io.PrintStream _out, string _varName, int _level)  {
  
   indent(_out, _level);
   // The header line is the variable name joined with texts[6], printed at the caller's indent.
   _out.println(_varName + texts[6]);
   // Only a set element is printed, one level deeper and labelled by getElemName; the closing
   // brace is printed either way.
   if (element != null)
     element.print(_out, getElemName(), _level + 1);
 
   indent(_out, _level);
   _out.println("}");
  } // print()

}


}
