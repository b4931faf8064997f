/*
 * Holds a BER-encoded status record made of a required status followed by optional free text and
 * failure info, and converts it both ways through an ASN.1 runtime. decode clears the object with
 * init and reads the three fields in order, while encode writes them last-first so the buffer is
 * filled from the end. print writes an indented tree of whatever fields are set. The static
 * constructor builds the field-name table that print and the missing-field errors use.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
  [Serializable]
  public class PKIStatusInfo : Asn1Type
  {
    private const long serialVersionUID = 55;
    /// <summary>
    /// Required on encode; a null status makes encode throw. The other two fields are optional, and
    /// null means absent.
    /// </summary>
    public PKIStatus status;
    public PKIFreeText statusString;
    public PKIFailureInfo failInfo;
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    private static string[] strings;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PKIStatusInfo()
    {
      this.init();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PKIStatusInfo(PKIStatus status_)
    {
      this.status = status_;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PKIStatusInfo(PKIStatus status_, PKIFreeText statusString_, PKIFailureInfo failInfo_)
    {
      this.status = status_;
      this.statusString = statusString_;
      this.failInfo = failInfo_;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      // With explicit tagging, the outer SEQUENCE tag is matched to get the content length;
      // otherwise the caller's implicit length is used.
      int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.UNIVERSAL_SEQUENCE_OF) : implicitLength;
      // Clears fields left over from earlier use, so an absent optional element decodes as null
      // rather than a stale value.
      this.init();
      Asn1BerDecodeContext berDecodeContext = new Asn1BerDecodeContext(buffer, length);
      IntHolder result = new IntHolder();
      // The tag arguments (class, form, number) are the universal INTEGER tag; here 16 with form
      // 32 is a constructed SEQUENCE, and 3 is BIT STRING.
      if (berDecodeContext.matchElemTag(0, 0, 2, result, false))
      {
        this.status = new PKIStatus();
        this.status.decode(buffer, true, result.value);
      }
      else
        throw new Asn1MissingRequiredException(buffer, PKIStatusInfo.strings[0]);
      if (berDecodeContext.matchElemTag(0, 32, 16, result, false))
      {
        this.statusString = new PKIFreeText();
        this.statusString.decode(buffer, true, result.value);
      }
      if (berDecodeContext.matchElemTag(0, 0, 3, result, false))
      {
        this.failInfo = new PKIFailureInfo();
        this.failInfo.decode(buffer, true, result.value);
      }
      // Content left after the optional fields that starts with one of the three known tags means
      // an element came out of order or twice.
      if (!berDecodeContext.expired())
      {
        Asn1Tag asn1Tag = buffer.peekTag();
        if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 32, 16) || asn1Tag.equals(0, 0, 3))
          throw new Asn1SeqOrderException();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      int num1 = @explicit ? 1 : 0;
      int num2 = 0;
      // The optional fields are written before status, so a missing status throws only after their
      // bytes are already in the buffer.
      if (this.failInfo != null)
      {
        num2 += this.failInfo.encode(buffer, true);
      }
      if (this.statusString != null)
      {
        num2 += this.statusString.encode(buffer, true);
      }
      if (this.status != null)
      {
        num2 += this.status.encode(buffer, true);
      }
      else
      {
        throw new Asn1MissingRequiredException(PKIStatusInfo.strings[0]);
      }
      // Example: 4 bytes of failInfo plus 3 of status gives 7; a one-byte tag and a one-byte
      // length bring the returned total to 9.
      if (num1 != 0)
      {
        num2 += buffer.encodeTagAndLength(Asn1Tag.UNIVERSAL_SEQUENCE_OF, num2);
      }
      return num2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void print(PrintStream _out, string _varName, int _level)
    {
      this.indent(_out, _level);
      _out.println(_varName + PKIStatusInfo.strings[2]);
      // Children print one level deeper, and fields that are not set are skipped.
      if (this.status != null)
        this.status.print(_out, PKIStatusInfo.strings[0], _level + 1);
      if (this.statusString != null)
      {
        this.statusString.print(_out, PKIStatusInfo.strings[3], _level + 1);
      }
      if (this.failInfo != null)
      {
        this.failInfo.print(_out, PKIStatusInfo.strings[1], _level + 1);
      }
      this.indent(_out, _level);
      _out.println("}");
    }

    public virtual void init()
    {
      this.status = (PKIStatus) null;
      this.statusString = (PKIFreeText) null;
      this.failInfo = (PKIFailureInfo) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PKIStatusInfo(long status_, PKIFreeText statusString_, PKIFailureInfo failInfo_)
    {
      this.status = new PKIStatus(status_);
      this.statusString = statusString_;
      this.failInfo = failInfo_;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PKIStatusInfo(long status_)
    {
      this.status = new PKIStatus(status_);
    }

    /// <summary>
    /// Runs once at class load: fills the name table read by decode, encode and print, then passes
    /// a key from CmpKeyHolder to the Asn1Type base.
    /// </summary>
    static PKIStatusInfo()
    {
      string[] strArray1 = new string[4];
      strArray1[0] = PKIStatusInfo.Unscramble("");
      strArray1[1] = PKIStatusInfo.Unscramble("s\r");
      strArray1[2] = PKIStatusInfo.Unscramble("U\v");
      strArray1[3] = PKIStatusInfo.Unscramble("");
      PKIStatusInfo.strings = strArray1;
      Asn1Type.setKey(CmpKeyHolder.Key2);
    }

    private static string Unscramble(string value)
    {
      // Each character is XORed with one of five values picked by its index mod 5; for example,
      // index 7 uses 57. The result is interned.
      char[] charArray = java.lang.String.instancehelper_toCharArray(value);
      for (int index = 0; index < charArray.Length; ++index)
      {
        int num;
        switch (index % 5)
        {
          case 0:
            num = 117;
            break;
          case 1:
            num = 112;
            break;
          case 2:
            num = 57;
            break;
          case 3:
            num = 90;
            break;
          default:
            num = 55;
            break;
        }
        charArray[index] = (char) ((uint) charArray[index] ^ (uint) num);
      }
      return java.lang.String.instancehelper_intern(java.lang.String.newhelper(charArray));
    }

    /// <summary>
    /// Serialization constructor; it only forwards to the base class.
    /// </summary>
    [IKVM.Attributes.HideFromJava]
    protected PKIStatusInfo(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
