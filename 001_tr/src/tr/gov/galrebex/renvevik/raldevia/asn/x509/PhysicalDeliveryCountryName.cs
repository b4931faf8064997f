/*
 * Models an ASN.1 CHOICE with two alternatives that can be encoded to and decoded from BER. Choice
 * 1 holds a NumericString and choice 2 a PrintableString. The CHOICE is read by peeking at the
 * universal tag and checked for an exact length of 3 or 2 characters. The encoder repeats the same
 * length checks before writing, and print writes a named block around the held element. The static
 * constructor fills the message and name table and calls Asn1Type.setKey when the class is first
 * used.
 */
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
  [Serializable]
  public class PhysicalDeliveryCountryName : Asn1Choice
  {
    private const long serialVersionUID = 55;
    public const byte _X121_DCC_CODE = 1;
    public const byte _ISO_3166_ALPHA2_CODE = 2;
    [Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
    private static string[] StringTable;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public static void InitializeClass()
    {
    }

    public override string getElemName()
    {
      // Choice IDs 1 and 2 map to their own names; any other ID, including an unset choice, falls
      // to entry 2.
      switch (this.choiceID)
      {
        case 1:
          return StringTable[4];
        case 2:
          return StringTable[3];
        default:
          return StringTable[2];
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PhysicalDeliveryCountryName()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PhysicalDeliveryCountryName(byte choiceId_, Asn1Type element_)
    {
      // The byte goes through sbyte, so IDs above 127 become negative, e.g. 200 becomes -56.
      int num = (int) (sbyte) choiceId_;
      this.setElement(num, element_);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void set_x121_dcc_code(Asn1NumericString value)
    {
      this.setElement(1, (Asn1Type) value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void set_iso_3166_alpha2_code(Asn1PrintableString value)
    {
      this.setElement(2, (Asn1Type) value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      Asn1Tag tag = new Asn1Tag();
      // The mark lets the header be read once to pick the alternative and then rewound, so the
      // chosen string type decodes its own tag again with explicit set to true.
      buffer.mark(8);
      int num2 = buffer.decodeTagAndLength(tag);
      int byteCount1 = buffer.getByteCount();
      // Class 0, form 0, number 18 is the universal NumericString tag; number 19 below is
      // PrintableString.
      if (tag.equals((short) 0, (short) 0, 18))
      {
        buffer.reset();
        Asn1NumericString asn1NumericString = new Asn1NumericString();
        asn1NumericString.decode(buffer, true, num2);
        // A NumericString whose length is not exactly 3 is rejected before it is stored, so a bad
        // value never replaces the current element.
        if (asn1NumericString.getLength() != 3L)
          throw new Asn1ConsVioException(StringTable[1], (long) asn1NumericString.getLength());
        this.setElement(1, (Asn1Type) asn1NumericString);
      }
      else if (tag.equals((short) 0, (short) 0, 19))
      {
        buffer.reset();
        Asn1PrintableString asn1PrintableString = new Asn1PrintableString();
        asn1PrintableString.decode(buffer, true, num2);
        if (asn1PrintableString.getLength() != 2L)
          throw new Asn1ConsVioException(StringTable[0], (long) asn1PrintableString.getLength());
        this.setElement(2, (Asn1Type) asn1PrintableString);
      }
      else
      {
        // Any tag other than 18 or 19 ends decoding with this exception, and the choice is left
        // unchanged.
        throw new Asn1InvalidChoiceOptionException(buffer, tag);
      }
      int length = buffer.getByteCount() - byteCount1;
      // The bytes read since the header are compared with the decoded length, except when that
      // length is -9999, which skips the check.
      if (num2 != -9999 && num2 != length)
        throw new Asn1InvalidLengthException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      // The explicit argument is never used here; the chosen element always writes its own tag,
      // and its byte count is returned.
      int num2 = 0;
      switch (this.choiceID)
      {
        case 1:
          Asn1NumericString element1 = (Asn1NumericString) this.getElement();
          // The same exact-length rules as in decode apply, so a value of the wrong length set
          // through a setter fails only when it is encoded.
          if (((Asn1CharString) element1).getLength() != 3L)
            throw new Asn1ConsVioException(StringTable[1], (long) ((Asn1CharString) element1).getLength());
          num2 += element1.encode(buffer, true);
          break;
        case 2:
          Asn1PrintableString element2 = (Asn1PrintableString) this.getElement();
          if (((Asn1CharString) element2).getLength() != 2L)
            throw new Asn1ConsVioException(StringTable[0], (long) ((Asn1CharString) element2).getLength());
          num2 += element2.encode(buffer, true);
          break;
        default:
          throw new Asn1InvalidChoiceOptionException();
      }
      return num2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void print(java.io.PrintStream _out, string _varName, int _level)
    {
      this.indent(_out, _level);
      _out.println(new java.lang.StringBuilder().append(_varName).append(StringTable[5]).toString());
      // An unset element prints only the header line and the closing brace; otherwise the element
      // prints one level deeper under its choice name.
      if (this.element != null)
        this.element.print(_out, this.getElemName(), _level + 1);
      this.indent(_out, _level);
      _out.println("}");
    }

    private static string DecodeString(string value)
    {
      char[] chars = value.ToCharArray();
      for (int index = 0; index < chars.Length; ++index)
      {
        int key;
        // The key cycles every five characters, so index 7 uses 7 % 5 = 2 and key 87.
        switch (index % 5)
        {
          case 0:
            key = 70;
            break;
          case 1:
            key = 106;
            break;
          case 2:
            key = 87;
            break;
          case 3:
            key = 48;
            break;
          default:
            key = 86;
            break;
        }
        // XOR with the same key is its own inverse. The result is interned, so equal table entries
        // share one instance.
        chars[index] = (char) (chars[index] ^ key);
      }
      return string.Intern(new string(chars));
    }

    static PhysicalDeliveryCountryName()
    {
      PhysicalDeliveryCountryName.StringTable = new string[6]
      {
        DecodeString("/\u00198oew\\ao7*\u001A?Qd\u0019\t8T3h\r2D\u001A#\u00040D>nC"),
        DecodeString(""),
        DecodeString(""),
        DecodeString("/\u00198oew\\ao7*\u001A?Qd\u0019\t8T3"),
        DecodeString(">[e\u0001\t\"\t4o5)\u000E2"),
        DecodeString("f\u0011")
      };
      Asn1Type.setKey(EncodingKeys.meq);
    }

    [HideFromJava]
    protected PhysicalDeliveryCountryName(SerializationInfo _param1, StreamingContext _param2) : base(_param1, _param2)
    {
    }
  }
}
