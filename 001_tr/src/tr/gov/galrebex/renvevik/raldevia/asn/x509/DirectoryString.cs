/*
 * Models an ASN.1 CHOICE of five directory string types (UTF8, Printable, Teletex, Universal, BMP)
 * for BER decoding, encoding and printing. decode reads one tag and length, picks the alternative
 * whose universal tag matches, rewinds and lets that string type decode itself, then stores it
 * through setElement under the matching choice ID. encode works the other way, switching on
 * choiceID to encode the stored element. decode and encode reject a string of length zero. The
 * static array A, filled once by the static constructor, supplies every message and element name,
 * so it must be built before any instance method runs.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
  [Serializable]
	public class DirectoryString : Asn1Choice {
    private const long serialVersionUID = 55L;

    /// <summary>
    /// Choice IDs stored in choiceID by setElement; decode, encode and getElemName switch on these
    /// values, so each one must stay paired with its string type and tag.
    /// </summary>
    public const byte _UTF8STRING = 1;
    public const byte _PRINTABLESTRING = 2;
    public const byte _TELETEXSTRING = 3;
    public const byte _UNIVERSALSTRING = 4;
    public const byte _BMPSTRING = 5;

    private const short UniversalClass = 0;
    private const short PrimitiveForm = 0;
    /// <summary>
    /// Standard ASN.1 universal tag numbers, matched against the decoded tag in decode to choose
    /// the alternative.
    /// </summary>
    private const int UTF8StringTag = 12;
    private const int PrintableStringTag = 19;
    private const int TeletexStringTag = 20;
    private const int UniversalStringTag = 28;
    private const int BMPStringTag = 30;
    /// <summary>
    /// Sentinel compared with the decoded length at the end of decode; when the length equals it,
    /// the consumed-bytes check is skipped.
    /// </summary>
    private const int UnknownLength = -9999;

    /// <summary>
    /// Indexes 0 to 4 hold the constraint messages used by decode and encode, 5 is appended to the
    /// name in print, and 6 to 11 are returned by getElemName.
    /// </summary>
    private static readonly string[] A;

    /// <summary>
    /// Deserialization constructor that only forwards to the base class.
    /// </summary>
    protected DirectoryString(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
    }

    static DirectoryString() {
      A = new string[] {
        DecodeText("<\u0003rY|-\u0013wR[8\u0003rYob\u0016~CD)\u001F|C`dX"),
        DecodeText(".\u001Ckd|>\u0018uP&+\u0014o{m\"\u0016o_ e"),
        DecodeText("9\u0005}\u000F[8\u0003rYob\u0016~CD)\u001F|C`dX"),
        DecodeText("9\u001FrAm>\u0002z[[8\u0003rYob\u0016~CD)\u001F|C`dX"),
        DecodeText("8\u0014wR|)\tHCz%\u001F|\u0019o)\u0005WRf+\u0005s\u001F!"),
        DecodeText("l\n"),
        DecodeText(""),
        DecodeText("<\u0003rY|-\u0013wR[8\u0003rYo"),
        DecodeText("\u0019?_rN\u0005?^s"),
        DecodeText(".\u001Ckd|>\u0018uP"),
        DecodeText("8\u0014wR|)\tHCz%\u001F|"),
        DecodeText("9\u001FrAm>\u0002z[[8\u0003rYo")
      };
      // Runs once per type initialization, after A is filled.
      Asn1Type.setKey(EncodingKeys.meq);
    }

    /// <summary>
    /// Each character is XORed with a key chosen by its index modulo 5, so the key repeats every
    /// five characters, and the interned result is returned.
    /// </summary>
    private static string DecodeText(string text) {
      char[] chars = text.ToCharArray();
      for (int i = 0; i < chars.Length; i++) {
        int key;
        switch (i % 5) {
          case 0: key = 76; break;
          case 1: key = 113; break;
          case 2: key = 27; break;
          case 3: key = 55; break;
          default: key = 8; break;
        }
        chars[i] = (char)(chars[i] ^ key);
      }
      return string.Intern(new string(chars));
    }

    /// <summary>
    /// The body is empty, but calling it references the type, which makes the runtime run the
    /// static constructor first, so A and the key are set up.
    /// </summary>
    public static void InitializeStatics() {
    }

    public override String getElemName() {
      try {
        // An unset or unknown choiceID falls to the default entry. The indexes into A do not
        // follow the order of the IDs, so reordering A means updating this mapping.
        switch (this.choiceID) {
          case _UTF8STRING: return A[6];
          case _PRINTABLESTRING: return A[7];
          case _TELETEXSTRING: return A[10];
          case _UNIVERSALSTRING: return A[11];
          case _BMPSTRING:  return A[9];
          default: return A[8];
        }
      }
      catch (Asn1ConsVioException e) {
        throw e;
      }
    }
	
    public DirectoryString() {}
    /// <summary>
    /// The caller must pass an element whose type matches choiceId_, because encode casts
    /// getElement() to the type implied by the ID.
    /// </summary>
    public DirectoryString(byte choiceId_, Asn1Type element_) {
      this.setElement(choiceId_, element_);
    }
	

		
    public virtual void set_utf8String(Asn1UTF8String value) {
      this.setElement(_UTF8STRING, value);
    }		

    public virtual void set_printableString(Asn1PrintableString value) {
      this.setElement(_PRINTABLESTRING, value);
    }		

    public virtual void set_teletexString(Asn1T61String value) {
      this.setElement(_TELETEXSTRING, value);
    }		

    public virtual void set_universalString(Asn1UniversalString value) {
      this.setElement(_UNIVERSALSTRING, value);
    }		

    public virtual void set_bmpString(Asn1BMPString value) {
      this.setElement(_BMPSTRING, value);
    }		
		
    public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, 
                                int implicitLength) {
      Asn1Tag tag_ = new Asn1Tag();

      // Marks the position before the tag so reset in the matched branch can rewind and the
      // element can decode with explicit true, rereading its own tag and length.
      buffer.mark(8); 
      int len_ = buffer.decodeTagAndLength(tag_);
      int total_ = len_;
      // Taken after the tag and length are read; compared with endCount_ at the end to check that
      // the element used exactly the declared length.
      int startCount_ = buffer.getByteCount();

      if (tag_.equals(UniversalClass, PrimitiveForm, UTF8StringTag)) {
        buffer.reset();

        Asn1UTF8String element_ = new Asn1UTF8String();
        try {
          element_.decode(buffer, true, len_);
          // A string with zero characters breaks the size constraint, so it is rejected before it
          // is stored, and the choice is left as it was.
          if (element_.getLength() < 1) 
            throw new Asn1ConsVioException(A[2], element_.getLength());
        }
        catch (Asn1Exception e) {
          throw e;
        }
        try {
 
          this.setElement(_UTF8STRING, element_);
 
        }
        catch (Asn1Exception _e) {
          throw _e;
        }

      }
      else
      if (tag_.equals(UniversalClass, PrimitiveForm, PrintableStringTag)) {
        buffer.reset();

        Asn1PrintableString element_ = new Asn1PrintableString();
        try {
          element_.decode(buffer, true, len_); 
          if (element_.getLength() < 1) 
            throw new Asn1ConsVioException(A[0], element_.getLength());
        }
        catch (Asn1Exception e) {
          throw e;
        }
        try {
 
          this.setElement(_PRINTABLESTRING, element_);
 
        }
        catch (Asn1Exception _e) {
          throw _e;
        }

      }
      else
      if (tag_.equals(UniversalClass, PrimitiveForm, TeletexStringTag)) {
        buffer.reset();

        Asn1T61String element_ = new Asn1T61String();
        try {
          element_.decode(buffer, true, len_);
          if (element_.getLength() < 1) 
            throw new Asn1ConsVioException(A[4], element_.getLength());
        }
        catch (Asn1Exception e) {
          throw e;
        }
        try {
 
          this.setElement(_TELETEXSTRING, element_);
 
        }
        catch (Asn1Exception _e) {
          throw _e;
        }

      }
      else
      if (tag_.equals(UniversalClass, PrimitiveForm, UniversalStringTag)) {
        buffer.reset();

        Asn1UniversalString element_ = new Asn1UniversalString();
        try {
          element_.decode(buffer, true, len_);
          if (element_.getLength() < 1) 
            throw new Asn1ConsVioException(A[3], element_.getLength());
        }
        catch (Asn1Exception e) {
          throw e;
        }
        try {
 
          this.setElement(_UNIVERSALSTRING, element_);
 
        }
        catch (Asn1Exception _e) {
          throw _e;
        }

      }
      else
      if (tag_.equals(UniversalClass, PrimitiveForm, BMPStringTag)) {
        buffer.reset();

        Asn1BMPString element_ = new Asn1BMPString();
        try {
          element_.decode(buffer, true, len_); 
          if (element_.getLength() < 1) 
            throw new Asn1ConsVioException(A[1], element_.getLength());
        }
        catch (Asn1Exception e) {
          throw e;
        }
        try {
 
          this.setElement(_BMPSTRING, element_);
 
        }
        catch (Asn1Exception _e) {
          throw _e;
        }

      }
      else 
        try {
          // No branch matched the tag, so the input holds no valid alternative; the buffer and tag
          // go into the exception.
          throw new Asn1InvalidChoiceOptionException(buffer, tag_);
        }
        catch (Asn1Exception e) {
          throw e;
        }

      int endCount_ = buffer.getByteCount();
      int openTypeLen_;
      openTypeLen_ = endCount_ - startCount_;
      // For example, a declared length of 5 where the element used 7 bytes throws
      // Asn1InvalidLengthException, unless the length equals the UnknownLength sentinel.
      if ((total_ != UnknownLength) && (total_ != openTypeLen_)) 
        try {
          throw new Asn1InvalidLengthException();
        }
        catch (Asn1Exception _e) {
          throw _e;
        }
    }

    public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit) {
      int encLen_ = 0; 
	
      switch (this.choiceID) {
        case _UTF8STRING: {
          Asn1UTF8String element_ = (Asn1UTF8String)this.getElement();
          try {
            // The same at-least-one-character rule as decode, so a value set through a setter with
            // an empty string fails here instead of being written.
            if (element_.getLength() < 1) 
              throw new Asn1ConsVioException(A[2], element_.getLength());	
          }
          catch (Asn1Exception e) {
            throw e;
          }

          int ret_ = element_.encode(buffer, true);
          encLen_ +=  ret_;
          break;
        }
        case _PRINTABLESTRING: {
          Asn1PrintableString element_ = (Asn1PrintableString)this.getElement();
          try {
            if (element_.getLength() < 1) 
              throw new Asn1ConsVioException(A[0], element_.getLength());	
          }
          catch (Asn1Exception e) {
            throw e;
          }

          int ret_ = element_.encode(buffer, true);
          encLen_ +=  ret_;
          break;
        }
        case _TELETEXSTRING: {
          Asn1T61String element_ = (Asn1T61String)this.getElement();
          try {
            if (element_.getLength() < 1) 
              throw new Asn1ConsVioException(A[4], element_.getLength());	
          }
          catch (Asn1Exception e) {
            throw e;
          }

          int ret_ = element_.encode(buffer, true);
          encLen_ +=  ret_;
          break;
        }
        case _UNIVERSALSTRING: {
          Asn1UniversalString element_ = (Asn1UniversalString)this.getElement();
          try {
            if (element_.getLength() < 1) 
              throw new Asn1ConsVioException(A[3], element_.getLength());	
          }
          catch (Asn1Exception e) {
            throw e;
          }

          int ret_ = element_.encode(buffer, true);
          encLen_ +=  ret_;
          break;
        }
        case _BMPSTRING: {
          Asn1BMPString element_ = (Asn1BMPString)this.getElement();
          try {
            if (element_.getLength() < 1) 
              throw new Asn1ConsVioException(A[1], element_.getLength());	
          }
          catch (Asn1Exception e) {
            throw e;
          }

          int ret_ = element_.encode(buffer, true);
          encLen_ +=  ret_;
          break;
        }
        // Reached when no element has been set or choiceID holds a value outside 1 to 5.
        default:
          try {
            throw new Asn1InvalidChoiceOptionException();
          }
          catch (Asn1Exception _e) {
            throw _e;
          }
      } //end switch

      return encLen_;
    }
			
    /// <summary>
    /// Prints the name at _level, then the chosen element one level deeper, labelled by
    /// getElemName, then a closing brace back at _level.
    /// </summary>
    public override void print(java.io.PrintStream _out, String _varName, int _level) {
      try {

        indent(_out, _level);
        _out.println(_varName + A[5]);	

        // With no element set, only the opening line and the closing brace are printed.
        if (this.element != null) this.element.print(_out, this.getElemName(), _level + 1);
      }
      catch (Asn1ConsVioException e) {
        Asn1ConsVioException _e = e;
        throw _e;
      }
      indent(_out, _level);
      _out.println("}");
    }		
  } //end Asn1CHOICE class

} //end namespace
