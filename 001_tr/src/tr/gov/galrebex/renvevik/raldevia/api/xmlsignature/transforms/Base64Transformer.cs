/*
 * Decodes Base64 content as one step of an XML signature transform chain. transform takes either a
 * stream, whose bytes are read fully, or a node list, whose text is gathered, then decodes that
 * and returns the bytes as a new in-memory stream. Inputs of any other type, and any failure while
 * reading or decoding, surface as an XMLSignatureException that keeps the cause. Log and error
 * texts come from a static table filled once by the static constructor through Reveal. Calls made
 * through the Transformer interface reach transform via TransformBridge.
 */
using System.ComponentModel;
using ikvm.@internal;
using java.io;
using java.util;
using org.w3c.dom;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using StringUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.StringUtil;
using XmlUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.transforms;

public class Base64Transformer : object, Transformer
{
  /// <summary>
  /// Set only in the public constructor; transform uses it without a null check, so instances need
  /// that constructor.
  /// </summary>
  private Logger logger;

  /// <summary>
  /// One list shared by every instance and returned as is by expectedDataTypes; Arrays.asList
  /// yields a fixed-size list, so adding or removing entries fails.
  /// </summary>
  private static List expectedTypes;

  /// <summary>
  /// transform picks entries by position, so the order of the seven Reveal calls must match those
  /// indexes.
  /// </summary>
  private static string[] messages;

  static Base64Transformer()
  {
    Base64Transformer.messages = new string[7]
    {
      Base64Transformer.Reveal("@<\u0015M(r!\u0006N2z)TA\"`+/~a4"),
      Base64Transformer.Reveal("V/\u0007Fm "),
      Base64Transformer.Reveal("`<\u0015M(r!\u0006Nuq<\u0006L)U>\u0004O\"} \u0013w4"),
      Base64Transformer.Reveal("[,\u001EF8`n\u0012L)4,\u0015P>\"zTW)u \u0007E4f#N\u0003"),
      Base64Transformer.Reveal("@<\u0015M(r!\u0006N>pn\u0010B/un\u001DP{.n"),
      Base64Transformer.Reveal("`<\u0015M(r!\u0006Nu}=:L/U>\u0004O2w/\u0016O>R!\u0006"),
      Base64Transformer.Reveal("@<\u0015M(r!\u0006N2z)TM4p+TW>l:N\u0003")
    };
    Base64Transformer.expectedTypes = (List) Arrays.asList((object[]) new DataType[2]
    {
      DataType.NodeSetType,
      DataType.rem
    });
  }

  /// <summary>
  /// XORs each character with a key picked by its index modulo 5, so keys repeat every five
  /// characters; for example, index 7 gives 7 % 5 = 2 and uses 116. Running it twice on a string
  /// returns the input, and the result is interned.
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
          key = 20;
          break;
        case 1:
          key = 78;
          break;
        case 2:
          key = 116;
          break;
        case 3:
          key = 35;
          break;
        default:
          key = 91;
          break;
      }
      chars[index] = (char) (chars[index] ^ key);
    }
    return string.Intern(new string(chars));
  }

  public virtual InputStream transform(object aObject, string aAlgorithmURI, object[] aParams, Element aTransformElement, string aBaseURI)
  {
    // Each debug message is built only when debug logging is on, and each shows at most 256
    // characters of the data.
    if (this.logger.isDebugEnabled())
      this.logger.debug(Base64Transformer.messages[3] + aObject);
    try
    {
      byte[] decoded;
      if (aObject is InputStream)
      {
        byte[] bytes = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document.toByteArray((InputStream) aObject);
        if (this.logger.isDebugEnabled())
          this.logger.debug(Base64Transformer.messages[0] + StringUtil.substring(bytes, 256));
        decoded = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.Base64.decode(bytes, 0, bytes.Length);
      }
      else if (aObject is NodeList)
      {
        string text = XmlUtil.getText((NodeList) aObject);
        if (this.logger.isDebugEnabled())
          this.logger.debug(Base64Transformer.messages[6] + StringUtil.substring(text, 256));
        decoded = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.Base64.decode(text);
      }
      else
      {
        // Thrown inside the try, so the catch below wraps it again in an XMLSignatureException.
        throw new UnsupportedOperationException(Base64Transformer.messages[5], new object[2]
        {
          (object) Base64Transformer.messages[1],
          aObject
        });
      }
      if (this.logger.isDebugEnabled())
        this.logger.debug(Base64Transformer.messages[4] + StringUtil.substring(decoded, 256));
      // The decoded array becomes a fresh stream each call, so callers can read it independently
      // of the input.
      return (InputStream) new ByteArrayInputStream(decoded);
    }
    catch (System.Exception ex)
    {
      // Every exception, including the unsupported-type one, ends here with the original as its
      // cause and the input as a parameter.
      throw new XMLSignatureException(ex, Base64Transformer.messages[2], new object[2]
      {
        (object) Base64Transformer.messages[1],
        aObject
      });
    }
  }

  public Base64Transformer()
  {
    this.logger = LoggerFactory.getLogger(ClassLiteral<Base64Transformer>.Value);
  }

  public virtual List expectedDataTypes()
  {
    return Base64Transformer.expectedTypes;
  }

  public virtual DataType returnType()
  {
    return DataType.rem;
  }

  public virtual bool acceptsAlgorithm(string aAlgorithmURI)
  {
    return TransformType.rgo.getUrl().Equals((object) aAlgorithmURI);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public virtual object TransformBridge(object aObject, string aAlgorithmURI, object[] aParams, Element aTransformElement, string aBaseURI)
  {
    return (object) this.transform(aObject, aAlgorithmURI, aParams, aTransformElement, aBaseURI);
  }

  /// <summary>
  /// Explicit interface member that forwards to TransformBridge, which returns the stream from
  /// transform as an object.
  /// </summary>
  object Transformer.transform(object aObject, string aAlgorithmURI, object[] aParams, Element aTransformElement, string aBaseURI)
  {
    return this.TransformBridge(aObject, aAlgorithmURI, aParams, aTransformElement, aBaseURI);
  }
}
