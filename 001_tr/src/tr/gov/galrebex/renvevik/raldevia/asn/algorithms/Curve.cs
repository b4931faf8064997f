/*
 * Holds two required octet-string coefficients, a and b, and an optional bit-string seed, and
 * converts them to and from BER through the Asn1Type overrides. decode clears all three fields,
 * then reads a, b and seed in that order within the outer length. encode writes them back to front
 * into the encode buffer. print writes a nested text dump using labels that the static constructor
 * builds once through Unscramble.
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
  public class Curve : Asn1Type
  {
    private const long serialVersionUID = 55L;
    /// <summary>
    /// CoefficientA and CoefficientB are required: encode throws Asn1MissingRequiredException if
    /// either is null, and decode throws it if either element is absent.
    /// </summary>
    public Asn1OctetString CoefficientA;
    public Asn1OctetString CoefficientB;
    /// <summary>
    /// Optional; when null, encode skips it and print omits it.
    /// </summary>
    public Asn1BitString seed;
    private static string[] Labels;

    /// <summary>
    /// Called by the no-argument constructor and at the start of decode, so no value from an
    /// earlier decode survives a failed or shorter one.
    /// </summary>
    public virtual void ClearFields()
    {
      this.CoefficientA = null;
      this.CoefficientB = null;
      this.seed = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Curve()
    {
      this.ClearFields();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Curve(Asn1OctetString a_, Asn1OctetString b_, Asn1BitString seed_)
    {
      this.CoefficientA = a_;
      this.CoefficientB = b_;
      this.seed = seed_;
    }

    /// <summary>
    /// Leaves seed at its default null, so encode writes only a and b.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Curve(Asn1OctetString a_, Asn1OctetString b_)
    {
      this.CoefficientA = a_;
      this.CoefficientB = b_;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Curve(byte[] a_, byte[] b_, Asn1BitString seed_)
    {
      this.CoefficientA = new Asn1OctetString(a_);
      this.CoefficientB = new Asn1OctetString(b_);
      this.seed = seed_;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Curve(byte[] a_, byte[] b_)
    {
      this.CoefficientA = new Asn1OctetString(a_);
      this.CoefficientB = new Asn1OctetString(b_);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      // With explicit set, matchTag reads the outer Asn1Tag.azl tag and returns its content
      // length; otherwise the caller has already consumed the tag and passes the length in.
      int num = @explicit ? 1 : 0;
      int length;
      if (num != 0)
        length = Asn1Type.matchTag(buffer, Asn1Tag.azl);
      else
        length = implicitLength;
      int num1 = length;
      this.ClearFields();
      // The context bounds element matching below to the num1 content bytes.
      Asn1BerDecodeContext berDecodeContext = new Asn1BerDecodeContext(buffer, num1);
      IntHolder intHolder = new IntHolder();
      // Class 0, form 0, number 4 is the universal OCTET STRING tag; the matched element's length
      // lands in intHolder and is handed to decode.
      if (berDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
      {
        this.CoefficientA = new Asn1OctetString();
        this.CoefficientA.decode(buffer, true, intHolder.value);
      }
      else
        throw new Asn1MissingRequiredException(buffer, "a");
      if (berDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
      {
        this.CoefficientB = new Asn1OctetString();
        this.CoefficientB.decode(buffer, true, intHolder.value);
      }
      else
        throw new Asn1MissingRequiredException(buffer, "b");
      // The seed uses universal BIT STRING tag 3 and is optional, so no exception when missing.
      if (berDecodeContext.matchElemTag(0, 0, 3, intHolder, false))
      {
        this.seed = new Asn1BitString();
        this.seed.decode(buffer, true, intHolder.value);
      }
      // If content remains, another octet or bit string means an element is out of order or
      // repeated, such as a second seed, and is rejected; any other tag is left unread.
      if (berDecodeContext.expired())
        return;
      Asn1Tag asn1Tag = buffer.peekTag();
      if (asn1Tag.equals(0, 0, 4) || asn1Tag.equals(0, 0, 3))
        throw new Asn1SeqOrderException();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      int num1 = @explicit ? 1 : 0;
      int num2 = 0;
      // Written in reverse, seed then b then a, with tag and length last, because the header needs
      // the total num2; the buffer fills from the end, so the output reads a, b, seed.
      if (this.seed != null)
      {
        int num3 = this.seed.encode(buffer, true);
        num2 += num3;
      }
      if (this.CoefficientB != null)
      {
        int num3 = this.CoefficientB.encode(buffer, true);
        num2 += num3;
      }
      else
        throw new Asn1MissingRequiredException("b");
      if (this.CoefficientA != null)
      {
        int num3 = this.CoefficientA.encode(buffer, true);
        num2 += num3;
      }
      else
        throw new Asn1MissingRequiredException("a");
      if (num1 != 0)
        num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
      return num2;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void print(PrintStream _out, string _varName, int _level)
    {
      this.indent(_out, _level);
      // Labels[0] follows the name on the opening line; children print one level deeper and the
      // closing brace returns to _level.
      _out.println(new java.lang.StringBuilder().append(_varName).append(Curve.Labels[0]).toString());
      if (this.CoefficientA != null)
        this.CoefficientA.print(_out, "a", _level + 1);
      if (this.CoefficientB != null)
        this.CoefficientB.print(_out, "b", _level + 1);
      if (this.seed != null)
        this.seed.print(_out, Curve.Labels[1], _level + 1);
      this.indent(_out, _level);
      _out.println("}");
    }

    static Curve()
    {
      // Runs once before first use: fills Labels and passes AlgorithmKeys.a to Asn1Type.setKey.
      Curve.Labels = new string[] { Curve.Unscramble("v\u0006"), Curve.Unscramble("%\u0018\u0007\0") };
      Asn1Type.setKey(AlgorithmKeys.a);
    }

    /// <summary>
    /// XORs each character with one of five masks chosen by index mod 5, e.g. index 7 gives 7 % 5 =
    /// 2 and mask 98; running it twice restores the input. The result is interned.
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
            mask = 86;
            break;
          case 1:
            mask = 125;
            break;
          case 2:
            mask = 98;
            break;
          case 3:
            mask = 100;
            break;
          default:
            mask = 70;
            break;
        }
        chars[index] = (char) (chars[index] ^ mask);
      }
      return string.Intern(new string(chars));
    }
  }
}
