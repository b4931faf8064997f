/*
 * Wraps an ASN.1 INTEGER without changing its encoding: decode and encode pass the explicit flag
 * and length straight to Asn1Integer. print writes the variable name, a label and the value on one
 * line. The static constructor builds that label once through Unscramble and passes
 * AlgorithmKeys.a to Asn1Type.setKey.
 */
using tr.gov.galrebex.renvevik.raldevia.asn.algorithms;
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;


namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
  [Serializable]
  public class DiffieHellmanPublicNumber : Asn1Integer
  {
    private const long serialVersionUID = 55L;
    private static string ValueLabel;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DiffieHellmanPublicNumber()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DiffieHellmanPublicNumber(long value_)
      : base(value_)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      int num = @explicit ? 1 : 0;
      // The flag goes from bool to int and back unchanged, so decoding matches the base class
      // exactly.
      base.decode(buffer, num != 0, implicitLength);
    }

    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      int num1 = @explicit ? 1 : 0;
      // The returned count comes straight from the base encode, header included when explicit.
      int num2 = base.encode(buffer, num1 != 0);
      return num2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void print(PrintStream _out, string _varName, int _level)
    {
      this.indent(_out, _level);
      // The integer fits on one line, so unlike structured types there is no indented child and no
      // closing brace.
      _out.println(new java.lang.StringBuilder().append(_varName).append(DiffieHellmanPublicNumber.ValueLabel).append(this.toString()).toString());
    }

    static DiffieHellmanPublicNumber()
    {
      DiffieHellmanPublicNumber.ValueLabel = DiffieHellmanPublicNumber.Unscramble("2\r(");
      Asn1Type.setKey(AlgorithmKeys.a);
    }

    /// <summary>
    /// Same scheme as in Curve: XOR with masks cycled by index mod 5, here 18, 48, 8, 118 and 51;
    /// index 5 wraps back to 18. The result is interned.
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
            mask = 18;
            break;
          case 1:
            mask = 48;
            break;
          case 2:
            mask = 8;
            break;
          case 3:
            mask = 118;
            break;
          default:
            mask = 51;
            break;
        }
        chars[index] = (char) (chars[index] ^ mask);
      }
      return string.Intern(new string(chars));
    }
  }
}
