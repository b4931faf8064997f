/*
 * Maps one ASN.1 structure with five fields between Java-style BER buffers and public fields: an
 * integer version, an optional key-derivation AlgorithmIdentifier, a key-encryption
 * AlgorithmIdentifier, an encrypted-key octet string and a DigestInfo key hash. decode clears the
 * fields through init, then reads them in that order, checking each element's tag through an
 * Asn1BerDecodeContext. encode writes the same fields last to first, because each element's
 * contents are written before its tag and length. print dumps the non-null fields as an indented
 * tree. The static constructor fills the Literals table, whose entries label fields in exceptions
 * and in print.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.raldevia;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
  [Serializable]
  public class RALDEVIAPasswordRecipientInfo : Asn1Type
  {
    /// <summary>
    /// The new modifier hides a member of the same name on Asn1Type.
    /// </summary>
    private new const long serialVersionUID = 55;
    public Asn1Integer version;
    /// <summary>
    /// Optional: it is the only field that encode may leave out and decode may leave null.
    /// </summary>
    public AlgorithmIdentifier keyDerivationAlgorithm;
    public AlgorithmIdentifier keyEncryptionAlgorithm;
    public Asn1OctetString encryptedKey;
    public DigestInfo keyHash;
    /// <summary>
    /// Its entries are passed as field labels: index 2 for version, 4 for keyDerivationAlgorithm, 1
    /// for keyEncryptionAlgorithm, 3 for encryptedKey, 0 for keyHash, and 5 as the suffix print
    /// adds after varName.
    /// </summary>
    private static readonly string[] Literals;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public static void EmptyInitializer()
    {
    }

    /// <summary>
    /// Resets every field to null, so a decode into a reused instance does not keep an optional
    /// field from earlier input.
    /// </summary>
    public virtual void init()
    {
      this.version = (Asn1Integer) null;
      this.keyDerivationAlgorithm = (AlgorithmIdentifier) null;
      this.keyEncryptionAlgorithm = (AlgorithmIdentifier) null;
      this.encryptedKey = (Asn1OctetString) null;
      this.keyHash = (DigestInfo) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public RALDEVIAPasswordRecipientInfo()
    {
      this.init();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public RALDEVIAPasswordRecipientInfo(Asn1Integer version_, AlgorithmIdentifier keyDerivationAlgorithm_, AlgorithmIdentifier keyEncryptionAlgorithm_, Asn1OctetString encryptedKey_, DigestInfo keyHash_)
    {
      this.version = version_;
      this.keyDerivationAlgorithm = keyDerivationAlgorithm_;
      this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
      this.encryptedKey = encryptedKey_;
      this.keyHash = keyHash_;
    }

    /// <summary>
    /// Leaves keyDerivationAlgorithm null, so encode omits the optional [0] element.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RALDEVIAPasswordRecipientInfo(
      Asn1Integer version_,
      AlgorithmIdentifier keyEncryptionAlgorithm_,
      Asn1OctetString encryptedKey_,
      DigestInfo keyHash_)
    {
      this.version = version_;
      this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
      this.encryptedKey = encryptedKey_;
      this.keyHash = keyHash_;
    }

    /// <summary>
    /// Wraps the raw long and byte array in Asn1Integer and Asn1OctetString; the other arguments
    /// are stored as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RALDEVIAPasswordRecipientInfo(
      long version_,
      AlgorithmIdentifier keyDerivationAlgorithm_,
      AlgorithmIdentifier keyEncryptionAlgorithm_,
      byte[] encryptedKey_,
      DigestInfo keyHash_)
    {
      this.version = new Asn1Integer(version_);
      this.keyDerivationAlgorithm = keyDerivationAlgorithm_;
      this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
      this.encryptedKey = new Asn1OctetString(encryptedKey_);
      this.keyHash = keyHash_;
    }

    /// <summary>
    /// Same wrapping as the constructor above, without keyDerivationAlgorithm.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public RALDEVIAPasswordRecipientInfo(
      long version_,
      AlgorithmIdentifier keyEncryptionAlgorithm_,
      byte[] encryptedKey_,
      DigestInfo keyHash_)
    {
      this.version = new Asn1Integer(version_);
      this.keyEncryptionAlgorithm = keyEncryptionAlgorithm_;
      this.encryptedKey = new Asn1OctetString(encryptedKey_);
      this.keyHash = keyHash_;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      int num1 = @explicit ? 1 : 0;
      // num2 copies a shared static flag; when it is set, each required field below is decoded and
      // then Asn1MissingRequiredException is thrown for it.
      int num2 = RALDEVIASertifikaIptalTalep_islemTipi.StopLoop ? 1 : 0;
      // With explicit set, the outer tag is matched and its length read from the buffer; otherwise
      // the caller's implicitLength is taken as the contents length.
      int num4 = num1 == 0 ? implicitLength : Asn1Type.matchTag(buffer, Asn1Tag.azl);
      // Fields are cleared only after the outer tag is matched, so a tag mismatch leaves the old
      // values in place.
      this.init();
      Asn1BerDecodeContext decodeContext = new Asn1BerDecodeContext(buffer, num4);
      IntHolder lengthHolder = new IntHolder();
      // Tag (0, 0, 2) is the universal INTEGER tag; lengthHolder receives the element length that
      // the field's decode then uses.
      if (!decodeContext.matchElemTag((short) 0, (short) 0, 2, lengthHolder, false))
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[2]);
      this.version = new Asn1Integer();
      this.version.decode(buffer, true, lengthHolder.value);
      if (num2 != 0)
      {
        int num5 = BaseASNWrapper.a;
        ++num5;
        BaseASNWrapper.a = num5;
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[2]);
      }
      // The context-specific constructed tag [0] is optional here, because the last argument is
      // true; when absent, keyDerivationAlgorithm stays null after init.
      if (decodeContext.matchElemTag((short) 128, (short) 32, 0, lengthHolder, true))
      {
        int num6 = buffer.getByteCount();
        this.keyDerivationAlgorithm = new AlgorithmIdentifier();
        this.keyDerivationAlgorithm.decode(buffer, true, lengthHolder.value);
        int num7 = buffer.getByteCount() - num6;
        // The explicit [0] wrapper must hold exactly one AlgorithmIdentifier: bytes consumed must
        // equal the wrapper length unless that length is -9999.
        if (num7 != lengthHolder.value && lengthHolder.value != -9999)
          throw new Asn1InvalidLengthException();
      }
      // Tag (0, 32, 16) is the constructed SEQUENCE tag, used here for keyEncryptionAlgorithm and
      // later for keyHash.
      if (!decodeContext.matchElemTag((short) 0, (short) 32, 16, lengthHolder, false))
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[1]);
      this.keyEncryptionAlgorithm = new AlgorithmIdentifier();
      this.keyEncryptionAlgorithm.decode(buffer, true, lengthHolder.value);
      if (num2 != 0)
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[1]);
      if (!decodeContext.matchElemTag((short) 0, (short) 0, 4, lengthHolder, false))
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[3]);
      this.encryptedKey = new Asn1OctetString();
      this.encryptedKey.decode(buffer, true, lengthHolder.value);
      if (num2 != 0)
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[3]);
      if (!decodeContext.matchElemTag((short) 0, (short) 32, 16, lengthHolder, false))
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[0]);
      this.keyHash = new DigestInfo();
      this.keyHash.decode(buffer, true, lengthHolder.value);
      if (num2 != 0)
        throw new Asn1MissingRequiredException(buffer, RALDEVIAPasswordRecipientInfo.Literals[0]);
      // Once the outer length is used up, decoding ends normally.
      if (decodeContext.expired())
        return;
      // Extra data whose tag matches any field tag means a repeated or out-of-order field; other
      // tags are left in the buffer without error.
      Asn1Tag asn1Tag = buffer.peekTag();
      if (asn1Tag.equals((short) 0, (short) 0, 2) || asn1Tag.equals((short) 128, (short) 32, 0) || asn1Tag.equals((short) 0, (short) 32, 16) || asn1Tag.equals((short) 0, (short) 0, 4))
        throw new Asn1SeqOrderException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      int num1 = @explicit ? 1 : 0;
      int num2 = RALDEVIASertifikaIptalTalep_islemTipi.StopLoop ? 1 : 0;
      // num3 totals every byte written, so the outer length covers all fields.
      int num3 = 0;
      int num4;
      if (this.keyHash != null)
      {
        num4 = this.keyHash.encode(buffer, true);
        num3 += num4;
      }
      // A null keyHash is skipped by the encode above and then rejected here, so a required field
      // missing always ends in Asn1MissingRequiredException.
      if (this.keyHash == null || num2 != 0)
        throw new Asn1MissingRequiredException(RALDEVIAPasswordRecipientInfo.Literals[0]);
      if (this.encryptedKey != null)
      {
        num4 = this.encryptedKey.encode(buffer, true);
        num3 += num4;
      }
      if (this.encryptedKey == null || num2 != 0)
        throw new Asn1MissingRequiredException(RALDEVIAPasswordRecipientInfo.Literals[3]);
      if (this.keyEncryptionAlgorithm != null)
      {
        num4 = this.keyEncryptionAlgorithm.encode(buffer, true);
        num3 += num4;
      }
      if (this.keyEncryptionAlgorithm == null || num2 != 0)
        throw new Asn1MissingRequiredException(RALDEVIAPasswordRecipientInfo.Literals[1]);
      if (this.keyDerivationAlgorithm != null)
      {
        num4 = this.keyDerivationAlgorithm.encode(buffer, true);
        // The AlgorithmIdentifier is written first, then wrapped in its explicit [0] tag; e.g. a
        // 12-byte body plus a 2-byte tag and length adds 14 to num3.
        num4 += buffer.encodeTagAndLength((short) 128, (short) 32, 0, num4);
        num3 += num4;
      }
      if (this.version != null)
      {
        num4 = this.version.encode(buffer, true);
        num3 += num4;
      }
      if (this.version == null || num2 != 0)
        throw new Asn1MissingRequiredException(RALDEVIAPasswordRecipientInfo.Literals[2]);
      // Only with explicit set is the outer tag and length added around the num3 content bytes.
      if (num1 != 0)
        num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
      // The returned count includes the outer header when it was written.
      return num3;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void print(PrintStream @out, string varName, int level)
    {
      this.indent(@out, level);
      // The header line is varName followed by Literals[5]; field lines follow one level deeper.
      @out.println(new StringBuilder().append(varName).append(RALDEVIAPasswordRecipientInfo.Literals[5]).toString());
      if (this.version != null)
        this.version.print(@out, RALDEVIAPasswordRecipientInfo.Literals[2], level + 1);
      if (this.keyDerivationAlgorithm != null)
        this.keyDerivationAlgorithm.print(@out, RALDEVIAPasswordRecipientInfo.Literals[4], level + 1);
      if (this.keyEncryptionAlgorithm != null)
        this.keyEncryptionAlgorithm.print(@out, RALDEVIAPasswordRecipientInfo.Literals[1], level + 1);
      if (this.encryptedKey != null)
        this.encryptedKey.print(@out, RALDEVIAPasswordRecipientInfo.Literals[3], level + 1);
      if (this.keyHash != null)
        this.keyHash.print(@out, RALDEVIAPasswordRecipientInfo.Literals[0], level + 1);
      // The closing brace goes back to the caller's level, matching the header.
      this.indent(@out, level);
      @out.println("}");
    }

    static RALDEVIAPasswordRecipientInfo()
    {
      // Each entry is built once through Reveal when the type is first used.
      RALDEVIAPasswordRecipientInfo.Literals = new string[6]
      {
        RALDEVIAPasswordRecipientInfo.Reveal("B{@/eZv"),
        RALDEVIAPasswordRecipientInfo.Reveal("B{@\"jJl@\u0017p@qW&hNqK\u000EpAs"),
        RALDEVIAPasswordRecipientInfo.Reveal("_{K\u0014mFp"),
        RALDEVIAPasswordRecipientInfo.Reveal("LpZ\u0015}Yj\\\u0003OLg"),
        RALDEVIAPasswordRecipientInfo.Reveal("B{@#a[wO\u0006p@qW&hNqK\u000EpAs"),
        RALDEVIAPasswordRecipientInfo.Reveal("\te")
      };
      // Passes the shared ByteTable.Data array to the Asn1Type base through setKey.
      Asn1Type.setKey(ByteTable.Data);
    }

    /// <summary>
    /// Decodes a literal by XOR-ing each char with a key picked from a five-value cycle by its
    /// position, then interns the result; e.g. index 7 gives 7 % 5 = 2, so key 57.
    /// </summary>
    private static string Reveal(string text)
    {
      char[] chars = text.ToCharArray();
      for (int index = 0; index < chars.Length; ++index)
      {
        int key;
        switch (index % 5)
        {
          case 0:
            key = 41;
            break;
          case 1:
            key = 30;
            break;
          case 2:
            key = 57;
            break;
          case 3:
            key = 103;
            break;
          default:
            key = 4;
            break;
        }
        chars[index] = (char) ((int) chars[index] ^ key);
      }
      // Interning returns a shared instance for equal strings.
      return string.Intern(new string(chars));
    }

    /// <summary>
    /// Used for .NET serialization; all state is restored by the base constructor.
    /// </summary>
    [IKVM.Attributes.HideFromJava]
    protected RALDEVIAPasswordRecipientInfo(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
