/*
 * Reads smart card settings from XML and turns each card type element into a CardTypeConfig that
 * holds a name, a general library, two architecture-specific libraries and a list of ATR values.
 * The parameterless readConfig opens a fixed file path and passes the stream to the stream
 * overload, which does all the parsing. main chains these calls with CardType to apply the result
 * and look up a card by ATR. Tag names, attribute names, the file path and the messages are stored
 * as masked literals that the static constructor decodes through Unscramble before any method
 * runs.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using org.w3c.dom;
using FileInputStream = java.io.FileInputStream;
using FileNotFoundException = java.io.FileNotFoundException;
using ArrayList = java.util.ArrayList;
using DocumentBuilder = javax.xml.parsers.DocumentBuilder;
using DocumentBuilderFactory = javax.xml.parsers.DocumentBuilderFactory;
using CardType = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType;
using SmartCardException = tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.config {
    public class SmartCardConfigParser : java.lang.Object {
        /// <summary>
        /// These names are assigned once in the static constructor from Unscramble, so they hold
        /// decoded text by the time any method reads them.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string ConfigFile;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string CardTypeTag;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string LibTag;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string AtrTag;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string NameAttribute;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string ArchitectureAttribute;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string AtrValueAttribute;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string FirstArchitecture;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string SecondArchitecture;
        /// <summary>
        /// Messages[0] wraps parse failures, Messages[1] wraps a missing config file, and
        /// Messages[2] is the ATR that main looks up.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static readonly string[] Messages;

    /// <summary>
    /// The body is empty; calling it only forces the static constructor to run, which decodes every
    /// field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void EmptyInitializer()
{
}

[MethodImpl(MethodImplOptions.NoInlining)]
[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
[Signature("(Ljava/io/InputStream;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/config/CardTypeConfig;>;")]
public virtual java.util.List readConfig(java.io.InputStream @is)
{
  ArrayList arrayList = new ArrayList();
  try
  {
    DocumentBuilderFactory documentBuilderFactory = DocumentBuilderFactory.newInstance();
    // Turning off external general and parameter entities and entity expansion stops the parser
    // from fetching or inlining content that is referenced outside the given stream.
    documentBuilderFactory.setFeature("http://xml.org/sax/features/external-general-entities", false);
    documentBuilderFactory.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
    documentBuilderFactory.setExpandEntityReferences(false);
    DocumentBuilder documentBuilder = documentBuilderFactory.newDocumentBuilder();
    Document document = documentBuilder.parse(@is);
    // getElementsByTagName matches descendants at any depth, not only direct children of the root;
    // the same holds for the lib and ATR lookups inside each card type.
    NodeList cardTypeNodes = document.getDocumentElement().getElementsByTagName(CardTypeTag);
    for (int cardTypeIndex = 0; cardTypeIndex < cardTypeNodes.getLength(); cardTypeIndex++)
    {
      Element cardTypeElement = (Element) cardTypeNodes.item(cardTypeIndex);
      string name = cardTypeElement.getAttribute(NameAttribute);
      string libName = null;
      string firstArchitectureLib = null;
      string secondArchitectureLib = null;
      ArrayList atrList = new ArrayList();
      NodeList libNodes = cardTypeElement.getElementsByTagName(LibTag);
      // When several lib elements fill the same slot, the last one read wins. An architecture that
      // matches neither known value falls back to the general library name.
      for (int libIndex = 0; libIndex < libNodes.getLength(); libIndex++)
      {
        Element libElement = (Element) libNodes.item(libIndex);
        string libValue = libElement.getAttribute(NameAttribute);
        string architecture = libElement.getAttribute(ArchitectureAttribute);
        if (architecture == null)
          libName = libValue;
        else if (architecture.Equals(FirstArchitecture))
          firstArchitectureLib = libValue;
        else if (architecture.Equals(SecondArchitecture))
          secondArchitectureLib = libValue;
        else
          libName = libValue;
      }
      NodeList atrNodes = cardTypeElement.getElementsByTagName(AtrTag);
      for (int atrIndex = 0; atrIndex < atrNodes.getLength(); atrIndex++)
      {
        Element atrElement = (Element) atrNodes.item(atrIndex);
        string atr = atrElement.getAttribute(AtrValueAttribute);
        // Blank ATR attributes are dropped, so a card type whose ATR elements are all empty gets
        // an empty list.
        if (atr != null && atr.Length > 0)
          atrList.add((object) atr);
      }
      // A card type with no lib elements still yields a config, with all three library fields
      // null.
      CardTypeConfig cardTypeConfig = new CardTypeConfig(name, libName, firstArchitectureLib, secondArchitectureLib, (java.util.List) atrList);
      arrayList.add((object) cardTypeConfig);
    }
  }
  catch (Exception ex)
  {
    // MapException converts the caught .NET exception into its Java counterpart. When no mapping
    // exists, the original exception is rethrown unchanged; otherwise the mapped exception becomes
    // the cause of a SmartCardException.
    java.lang.Exception cause = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
    if (cause == null)
      throw;
    throw new SmartCardException(Messages[0], cause);
  }
  return (java.util.List) arrayList;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public SmartCardConfigParser()
{
}

[MethodImpl(MethodImplOptions.NoInlining)]
[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/smartcard/config/CardTypeConfig;>;")]
public virtual java.util.List readConfig()
{
  try
  {
    SmartCardConfigParser cardConfigParser = this;
    // Only a missing file is translated here; parse failures already arrive from the overload as
    // SmartCardException.
    return cardConfigParser.readConfig((java.io.InputStream) new FileInputStream(ConfigFile));
  }
  catch (FileNotFoundException ex)
  {
    throw new SmartCardException(Messages[1], ex);
  }
}

[MethodImpl(MethodImplOptions.NoInlining)]
[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
public static void main(string[] args)
{
  // Runs the whole chain once: read the configured file, print the list, register it with
  // CardType, then resolve the fixed ATR for the e-signature application and print the matched
  // type and its library name.
  java.util.List cardTypeConfigList = new SmartCardConfigParser().readConfig();
  java.lang.System.@out.println((object) cardTypeConfigList);
  CardType.applyCardTypeConfig(cardTypeConfigList);
  CardType fromAtr = CardType.getCardTypeFromATR(Messages[2], tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application.EsignatureApplication);
  java.lang.System.@out.println((object) fromAtr);
  java.lang.System.@out.println(fromAtr.getLibName());
}

    /// <summary>
    /// XORs each character with a mask chosen by its index modulo 5 (115, 43, 44, 57, 35), so the
    /// key repeats every five characters. For example, index 7 gives 7 % 5 = 2 and so mask 44.
    /// Applying the method twice restores the input, and the result is interned so that equal
    /// decoded strings share one instance.
    /// </summary>
    private static string Unscramble(string text) {
        char[] chars = text.ToCharArray();
        for (int index = 0; index < chars.Length; index++) {
            int mask;
            switch (index % 5) {
            case 0:
                mask = 115;
                break;
            case 1:
                mask = 43;
                break;
            case 2:
                mask = 44;
                break;
            case 3:
                mask = 57;
                break;
            default:
                mask = 35;
                break;
            }
            chars[index] = (char) (chars[index] ^ mask);
        }
        return string.Intern(new string(chars));
    }

    /// <summary>
    /// Runs once before the class is first used and fills every static field. No assignment depends
    /// on another, so their order does not matter.
    /// </summary>
    static SmartCardConfigParser() {
        NameAttribute = Unscramble("\u001DJA\\");
        ArchitectureAttribute = Unscramble("\u0012YOQ");
        SecondArchitecture = Unscramble("E\u001F");
        AtrTag = Unscramble("\u0012_^");
        FirstArchitecture = Unscramble("@\u0019");
        LibTag = Unscramble("\u001FBN");
        CardTypeTag = Unscramble("");
        ConfigFile = Unscramble("");
        AtrValueAttribute = Unscramble("\u0005J@LF");
        string[] messages = new string[3];
        messages[0] = Unscramble("");
        messages[1] = Unscramble("0JB\u0019M\u001C_\u000C_J\u001DO\u000CJN\u0012YXZB\u0001O\u000CZL\u001DME^\u0003\u001CE\u000CKV\u001D\u000B\\XW\u001B\n");
        messages[2] = Unscramble("");
        Messages = messages;
    }
}
}
