/*
 * Holds a SEQUENCE OF GeneralName as a plain array and converts it to and from BER through the
 * asn1j runtime. Decoding reads GeneralName items until the decode context for the sequence's
 * content length expires, collects them in a list, then copies them into an exactly sized array.
 * Encoding walks the array last to first and sums each item's byte count, so the SEQUENCE header
 * written after them carries the full content length. Both directions reject an empty array with a
 * constraint-violation exception built from the static string A, and print emits each element
 * under an indexed name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
  [Serializable]
  public class NameRegistrationAuthorities : Asn1Type
  {
    private const long serialVersionUID = 55;
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    private static string A;
    /// <summary>
    /// Stays null until a sized or array-taking constructor or decode sets it; print returns early
    /// on null.
    /// </summary>
    public GeneralName[] elements;

    /// <summary>
    /// Runs once before first use: fills A, then registers ByteTable.Data with Asn1Type.setKey.
    /// </summary>
    static NameRegistrationAuthorities()
    {
      A = Unscramble("$N:<\u0002/V,\u007F\u000B$L8%\u000F");
      Asn1Type.setKey(ByteTable.Data);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TypeInitNotifier()
    {
    }

    /// <summary>
    /// XORs each character with one of five values picked by its index mod 5, so index 5 reuses the
    /// index-0 value, then interns the result.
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
            mask = 65;
            break;
          case 1:
            mask = 34;
            break;
          case 2:
            mask = 95;
            break;
          case 3:
            mask = 81;
            break;
          default:
            mask = 103;
            break;
        }
        chars[index] = (char) (chars[index] ^ mask);
      }
      return string.Intern(new string(chars));
    }

    public NameRegistrationAuthorities()
    {
    }

    [HideFromJava]
    protected NameRegistrationAuthorities(SerializationInfo obj0, StreamingContext obj1)
      : base(obj0, obj1)
    {
    }

    /// <summary>
    /// Slots start null and must all be filled before encode, which calls each element.
    /// </summary>
    public NameRegistrationAuthorities(int numRecords)
      : base()
    {
      this.elements = new GeneralName[numRecords];
    }

    /// <summary>
    /// Stores the caller's array reference itself, so later changes to that array show up here.
    /// </summary>
    public NameRegistrationAuthorities(GeneralName[] elements_)
      : base()
    {
      this.elements = elements_;
    }

    public override int getLength()
    {
      return this.elements.Length;
    }

    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
    {
      int iterationFlag = QCStatement.IterationFlag;
      // Explicit mode consumes the SEQUENCE tag and takes its content length; otherwise the caller
      // has already read the tag and passes the length in.
      int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
      LinkedList linkedList = new LinkedList();
      // Bounds element reading to that many content bytes.
      Asn1BerDecodeContext berDecodeContext = new Asn1BerDecodeContext(buffer, length);
      do
      {
        if (berDecodeContext.expired())
          break;
        GeneralName generalName = new GeneralName();
        // Each GeneralName is decoded with its own tag, hence true and a zero implicit length.
        generalName.decode(buffer, true, 0);
        linkedList.add((object) generalName);
      }
      while (iterationFlag == 0);
      this.elements = new GeneralName[linkedList.size()];
      linkedList.toArray((object[]) this.elements);
      // At least one element is required: an empty SEQUENCE gives length 0 and throws.
      if (this.elements.Length < 1)
        throw new Asn1ConsVioException(NameRegistrationAuthorities.A, (long) this.elements.Length);
    }

    [Throws(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
    {
      int iterationFlag = QCStatement.IterationFlag;
      int length = 0;
      if (this.elements.Length < 1)
        throw new Asn1ConsVioException(NameRegistrationAuthorities.A, (long) this.elements.Length);
      // For elements [a, b], b is written first, then a, and length becomes bytes(b) + bytes(a).
      int index = this.elements.Length - 1;
      do
      {
        if (index < 0)
          break;
        int bytes = this.elements[index].encode(buffer, true);
        length += bytes;
        index += -1;
      }
      while (iterationFlag == 0);
      // The header bytes are added to the total, so the return value covers tag, length and
      // contents.
      if (@explicit)
        length += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, length);
      return length;
    }

    public override void print(PrintStream _out, string _varName, int _level)
    {
      int iterationFlag = QCStatement.IterationFlag;
      if (this.elements == null)
        return;
      int index = 0;
      do
      {
        if (index >= this.elements.Length)
          break;
        // Builds names such as "x[0]", "x[1]" for a variable named "x".
        string varName1 = new StringBuilder().append(_varName).append("[").append(index).append("]").toString();
        this.elements[index].print(_out, varName1, _level);
        ++index;
      }
      while (iterationFlag == 0);
    }
  }
}
