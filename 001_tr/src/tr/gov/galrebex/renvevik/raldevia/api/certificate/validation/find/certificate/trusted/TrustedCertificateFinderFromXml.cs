/*
 * Supplies trusted root certificates for validation by reading an XML certificate store, caching
 * them in a static list shared by every instance. Each call takes a lock, drops the cache once
 * more than a day has passed since the last successful load, and rebuilds it when it is null. The
 * store stream comes either from a string parameter opened through ConnectionUtil or from a stream
 * parameter. A stored root is kept only if its trust level is allowed and it passes verification.
 * Parameter keys and log text live in Strings, filled once by the static constructor through
 * Decode.
 */
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

using java.util;
using java.io;

using org.slf4j;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.trusted
{
  public class TrustedCertificateFinderFromXml : TrustedCertificateFinder
  {
    private static readonly Logger Log;
    /// <summary>
    /// Null until the first load and again after expiry; once built, the same list object is handed
    /// to every caller.
    /// </summary>
    private static List TrustedCertificates;
    /// <summary>
    /// Set to class-load time by the static constructor, then advanced only after a load finishes
    /// without an exception.
    /// </summary>
    private static Calendar LastLoadTime;
    private static readonly string[] Strings;
    private static readonly object LoadLock = new object();

    public static void InitializeStatics()
    {
    }

    public TrustedCertificateFinderFromXml()
    {
    }

    protected internal override List _findTrustedCertificate()
    {
      // The cache fields are static, so one lock serializes the expiry check and the reload across
      // all instances.
      lock (TrustedCertificateFinderFromXml.LoadLock)
      {
      Calendar calendar = Calendar.getInstance();
      Calendar calendar1 = (Calendar)LastLoadTime.clone();
      // The expiry is strict: with a load at 10:00, a call at exactly 10:00 the next day keeps the
      // cache, and any later call reloads it.
      calendar1.add(Calendar.DATE, 1);
      if (calendar.after(calendar1))
        TrustedCertificateFinderFromXml.TrustedCertificates = null;
      if (TrustedCertificateFinderFromXml.TrustedCertificates == null)
      {
        TrustedCertificateFinderFromXml.TrustedCertificates = new ArrayList();
        try
        {
          XMLStore xmlStore;
          // When this parameter is present it takes precedence, and the stream parameter below is
          // not consulted.
          string unittest = this.mParameters.getParameterAsString(TrustedCertificateFinderFromXml.Strings[2]);
          if (unittest != null)
          {
            InputStream xml = ConnectionUtil.urldenStreamOku(unittest);
            if (xml != null)
            {
              xmlStore = new XMLStore(xml);
            }
            else
            {
              TrustedCertificateFinderFromXml.Log.debug(TrustedCertificateFinderFromXml.Strings[4] + unittest + TrustedCertificateFinderFromXml.Strings[6]);
              xmlStore = new XMLStore();
            }
          }
          else
          {
            // The parameter is read twice: the object is used only if it is an InputStream, and
            // the string form is used only in the log message.
            object unittesta = this.mParameters.getParameter(TrustedCertificateFinderFromXml.Strings[0]);
            string str = this.mParameters.getParameterAsString(TrustedCertificateFinderFromXml.Strings[0]);
            if (unittesta != null && unittesta is InputStream)
            {
              xmlStore = new XMLStore((InputStream) unittesta);
            }
            else
            {
              TrustedCertificateFinderFromXml.Log.debug(TrustedCertificateFinderFromXml.Strings[3] + str + TrustedCertificateFinderFromXml.Strings[6]);
              xmlStore = new XMLStore();
            }
          }

          List trustedCertificates = xmlStore.getTrustedCertificates();
          List guvenlikSeviyesi = this.getGuvenlikSeviyesi();
          Iterator iterator = trustedCertificates.iterator();
          while (iterator.hasNext())
          {
            DepoKokSertifika depoKokSertifika = (DepoKokSertifika) iterator.next();
            GuvenlikSeviyesi cert = depoKokSertifika.getKokGuvenSeviyesi();
            // Both conditions must hold: the root's level must appear in the allowed levels from
            // getGuvenlikSeviyesi, and CertStoreUtil must verify the entry.
            if (guvenlikSeviyesi.contains((object) cert) && CertStoreUtil.verifyDepoKokSertifika(depoKokSertifika))
              TrustedCertificateFinderFromXml.TrustedCertificates.add(new ECertificate(depoKokSertifika.getValue()));
          }
          TrustedCertificateFinderFromXml.LastLoadTime = Calendar.getInstance();
        }
        catch (RALDEVIAException exc)
        {
          TrustedCertificateFinderFromXml.Log.error(TrustedCertificateFinderFromXml.Strings[1], exc);
        }
        catch (CertStoreException ex)
        {
          TrustedCertificateFinderFromXml.Log.error(TrustedCertificateFinderFromXml.Strings[5], ex);
        }
      }
      // Returns the shared static list itself, not a copy.
      return TrustedCertificateFinderFromXml.TrustedCertificates;
      }
    }

    static TrustedCertificateFinderFromXml()
    {
      string[] strArray = new string[7];
      strArray[0] = Decode("9\r1vD9\r,a@'");
      strArray[1] = Decode("\u0012\u00142$R/\u000B*mG#\u0012?wĐj\u00165qO?\u000B5aOj\u0011?p@j\u00162qž>\u000C");
      strArray[2] = Decode("9\r1vD:\u0018*l");
      strArray[3] = Decode("9\r1vD9\r,a@'Yd$");
      strArray[4] = Decode("9\r1vD:\u0018*l\u0001pY");
      strArray[5] = Decode("\u0001\u008F5$R/\u000B*mG#\u0012?$E%Ŧ,qM+\u0017ůvJ/\u0017~l@>\u0018~kM?Ħ*q");
      strArray[6] = Decode("j\u0018:vD9\u00100`D!\u0010~\\l\u0006Y:aQ%Y1oT$\u00183eE#X");
      Strings = strArray;
      Log = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<TrustedCertificateFinderFromECertStore>.Value);
      LastLoadTime = Calendar.getInstance();
    }

    /// <summary>
    /// XORs each character with a mask that repeats every five positions; for example, index 7
    /// gives 7 % 5 = 2, so its mask is 94. The result is interned.
    /// </summary>
    private static string Decode(string text)
    {
      char[] chars = text.ToCharArray();
      for (int index = 0; index < chars.Length; ++index)
      {
        int mask;
        switch (index % 5)
        {
          case 0:
            mask = 74;
            break;
          case 1:
            mask = 121;
            break;
          case 2:
            mask = 94;
            break;
          case 3:
            mask = 4;
            break;
          default:
            mask = 33;
            break;
        }
        chars[index] = (char) (chars[index] ^ mask);
      }
      return string.Intern(new string(chars));
    }
  }
}
