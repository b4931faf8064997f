/*
 * Models an ASN.1 INTEGER limited to 0 (picture) and 1 (handwritten_signature). decode reads the
 * integer, then checks it; encode checks first, so an out-of-range value never reaches the buffer.
 * Both throw Asn1ConsVioException with A[0] and the offending value. print writes the variable
 * name, A[1] and the integer's text on one indented line.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
  [Serializable]
  public class PredefinedBiometricType : Asn1Integer
  {
    private const long serialVersionUID = 55;
    public const int picture = 0;
    public const int handwritten_signature = 1;
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    private static string[] A;

    /// <summary>
    /// Both strings in A are set before ByteTable.Data is registered, and they are used for
    /// constraint errors and printing.
    /// </summary>
    static PredefinedBiometricType()
    {
      Asn1Integer.InitializeStatics();
      string[] strArray = new string[2];
      strArray[0] = Unscramble("ZbP!\0");
      strArray[1] = Unscramble("\u000C>\u001C");
      PredefinedBiometricType.A = strArray;
      Asn1Type.setKey(ByteTable.Data);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TypeInitSentinel()
    {
    }

    /// <summary>
    /// Same position-mod-5 XOR scheme, with its own five values, and the result is interned.
    /// </summary>
    private static string Unscramble(string text)
    {
      char[] chars = text.ToCharArray();
      for (int index = 0; index < chars.Length; ++index)
      {
        int mask;
        switch (index % 5)
        {
          case 0:
            mask = 44;
            break;
          case 1:
            mask = 3;
            break;
          case 2:
            mask = 60;
            break;
          case 3:
            mask = 84;
            break;
          default:
            mask = 101;
            break;
        }
        chars[index] = (char) (chars[index] ^ mask);
      }
      return string.Intern(new string(chars));
    }

    public PredefinedBiometricType()
    {
    }

    [HideFromJava]
    protected PredefinedBiometricType(SerializationInfo obj0, StreamingContext obj1)
      : base(obj0, obj1)
    {
    }

    /// <summary>
    /// The value is stored unchecked; the 0-or-1 range is enforced only when encoding.
    /// </summary>
    public PredefinedBiometricType(long value_)
      : base(value_)
    {
    }

    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      base.decode(buffer, @explicit, implicitLength);
      // Decoding a value of 2, for example, throws with 2 as the reported value.
      if (this.value != 0L && this.value != 1L)
        throw new Asn1ConsVioException(PredefinedBiometricType.A[0], this.value);
    }

    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      // The check runs before base.encode, so nothing is written for an invalid value.
      if (this.value != 0L && this.value != 1L)
        throw new Asn1ConsVioException(PredefinedBiometricType.A[0], this.value);
      int length = base.encode(buffer, @explicit);
      return length;
    }

    public override void print(PrintStream _out, string _varName, int _level)
    {
      PredefinedBiometricType.indent(_out, _level);
      // The text comes from Asn1Integer's toString, so only the number is shown, not the
      // constant's name.
      _out.println(new StringBuilder().append(_varName).append(PredefinedBiometricType.A[1]).append(((Asn1Integer) this).toString()).toString());
    }
  }
}
