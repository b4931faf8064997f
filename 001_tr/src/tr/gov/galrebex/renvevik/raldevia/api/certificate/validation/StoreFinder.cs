/*
 * Builds a CertStore from an optional parameter list, falling back to a caller-given default path.
 * createCertStore reads the store path parameter, trims it and passes it through
 * PathUtil.getRawPath; without a usable value it takes the default path, and with no path at all
 * it uses the no-argument CertStore constructor. A CertStoreException is logged and rethrown. The
 * static constructor sets the parameter name, message and logger used here.
 */
using ikvm.@internal;
using IKVM.Attributes;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation
{
  public class StoreFinder : java.lang.Object
  {
    internal static string StorePathParameter;
    private static Logger logger;
    [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
    private static string errorMessage;

    public static void EnsureInitialized()
    {
    }

    public StoreFinder()
    {
    }

    [Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException"})]
    public static CertStore createCertStore(ParameterList aParams, string aDefaultPath)
    {
      string str = null;
      try
      {
        if (aParams != null)
        {
          string aName = aParams.getParameterAsString(StoreFinder.StorePathParameter);
          // A null or empty value is skipped, so the default path applies instead.
          if (aName != null && java.lang.String.instancehelper_length(aName) > 0)
          {
            str = java.lang.String.instancehelper_trim(aName);
            str = PathUtil.getRawPath(str);
          }
        }
        // A null default also passes this check (null != ""), leaving str null so the no-argument
        // CertStore is built; only an empty default is rejected.
        if (str == null && aDefaultPath != "")
          str = aDefaultPath;
        if (str == null)
          return new CertStore();
        return new CertStore(str, (string) null, (string) null);
      }
      catch (CertStoreException error)
      {
        StoreFinder.logger.error(StoreFinder.errorMessage, error);
        // A bare throw keeps the original exception and its stack trace for the caller.
        throw;
      }
    }

    static StoreFinder()
    {
      StoreFinder.errorMessage = StoreFinder.Deobfuscate("_\0+<fj\u000C2)/h\0)'|y\u000B8hz`\u0004ĆŹcm\u00088,ľ");
      StoreFinder.StorePathParameter = "storepath";
      StoreFinder.logger = LoggerFactory.getLogger(ClassLiteral<StoreFinder>.Value);
    }

    private static string Deobfuscate(string value)
    {
      // Each char is XORed with a key picked by index % 5, so index 0 and index 5 both use 12; the
      // result is interned.
      char[] chars = value.ToCharArray();
      for (int index = 0; index < chars.Length; ++index)
      {
        int key;
        switch (index % 5)
        {
          case 0:
            key = 12;
            break;
          case 1:
            key = 101;
            break;
          case 2:
            key = 89;
            break;
          case 3:
            key = 72;
            break;
          default:
            key = 15;
            break;
        }
        chars[index] = (char) (chars[index] ^ key);
      }
      return string.Intern(new string(chars));
    }

    [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
    public static string PARAM_STOREPATH
    {
      [HideFromJava] get
      {
        return StoreFinder.StorePathParameter;
      }
    }
  }
}
