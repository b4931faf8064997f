/*
 * An ASN.1 INTEGER subtype that allows only the value 1. Decoding reads the integer through the
 * base class and then rejects any other value. Encoding rejects it before writing. Printing writes
 * one indented line made of the name, a label and the value. The static constructor sets up the
 * base statics, builds both message strings from masked literals and sets a key from
 * Pkcs1Pkcs8Table.Bytes.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8 {

using global::System;
using global::System.Collections;
using global::System.Runtime.Serialization;
using global::java.io;
using global::java.lang;

using global::com.garlabex.asn1j.runtime;

[Serializable]
public class ECPrivateKey_version : Asn1Integer{

  private const long serialVersionUID = 55L;

  public const int ecPrivkeyVer1 = 1;

  static string[] A;
  static ECPrivateKey_version() {
    Asn1Integer.InitializeStatics();
    string[] strings = new string[2];
    strings[0] = Unscramble("\u0017-B");
    strings[1] = Unscramble("Aq\u000E![");
    A = strings;
    Asn1Type.setKey(Pkcs1Pkcs8Table.Bytes);
  }

  /// <summary>
  /// XORs each character with a key picked by its position mod 5 (55, 16, 98, 84, 62). So positions
  /// 0 and 5 share key 55.
  /// </summary>
  private static string Unscramble(string text) {
    char[] chars = text.ToCharArray();
    for (int index = 0; index < chars.Length; index++) {
      int key;
      switch (index % 5) {
      case 0:
        key = 55;
        break;
      case 1:
        key = 16;
        break;
      case 2:
        key = 98;
        break;
      case 3:
        key = 84;
        break;
      default:
        key = 62;
        break;
      }
      chars[index] = (char)(chars[index] ^ key);
    }
    return string.Intern(new string(chars));
  }

  public static void Reset() {
  }

  /// <summary>
  /// Accepts any long. The one-value rule is checked only in encode.
  /// </summary>
  public ECPrivateKey_version(long value_) : 
          base(value_)
  {
  }

  public ECPrivateKey_version() {
  }

  public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
         {
    // The check has to follow base.decode, because value is set only there.
    base.decode(buffer, @explicit, implicitLength);
  
    if(value != (long)1) {
      throw new Asn1ConsVioException(A[1], value);
    }
  }

  public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
         {
    // The check runs before base.encode, so a wrong value writes nothing into the buffer.
    if (value != 1L) {
      throw new Asn1ConsVioException(A[1], value);
    }
  
    return base.encode(buffer, @explicit);
  }

  public override void print(PrintStream _out, string _varName, int _level) {
    indent(_out, _level);
    _out.println(new StringBuilder().append(_varName).append(A[0]).append(this.toString()).toString());
  }

}

}
