/*
 * Supplies the trusted root certificates for validation by reading them from a certificate store
 * and caching the parsed list on the instance. The base class's mParameters and mParentSystem pick
 * the store. The security levels from getGuvenlikSeviyesi decide which roots are listed, and each
 * stored value is parsed into an ECertificate. The cache is dropped once more than a day has
 * passed since the static lastLoadTime, so the next call reloads.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.trusted
{
	public class TrustedCertificateFinderFromECertStoreV2 : TrustedCertificateFinder
	{
		/// <summary>
		/// DecodeMessage cycles through these five values, XORing them with the characters of each
		/// stored message string.
		/// </summary>
		private static readonly int[] MessageKey = { 124, 36, 64, 77, 60 };

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		/// <summary>
		/// This field is static, so every instance shares it: a reload in any instance restarts the
		/// one-day window for all of them, while each instance keeps its own Certificates.
		/// </summary>
		private static Calendar lastLoadTime;

		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		internal List Certificates;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TriggerStaticInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TrustedCertificateFinderFromECertStoreV2()
		{
			Certificates = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		protected internal override List _findTrustedCertificate()
		{
			Calendar instance = Calendar.getInstance();
			// The clone keeps the shared lastLoadTime from moving. Field 5 is Calendar.DATE, so a
			// load at 09:00 expires after 09:00 the next day.
			Calendar calendar = (Calendar)lastLoadTime.clone();
			calendar.add(5, 1);
			if (instance.after(calendar))
			{
				Certificates = null;
			}
			if (Certificates == null)
			{
				Certificates = new ArrayList();
				List rootCertificates;
				try
				{
					// When there is no parent system, storePath stays null and reaches StoreFinder
					// that way, together with mParameters.
					string storePath = null;
					if (mParentSystem != null)
					{
						storePath = mParentSystem.getDefaultStorePath();
					}
					CertStore certStore = StoreFinder.createCertStore(mParameters, storePath);
					CertStoreRootCertificateOps rootCertificateOps = new CertStoreRootCertificateOps(certStore);
					List guvenlikSeviyesi = getGuvenlikSeviyesi();
					// No search template or certificate-type filter is passed; only the security
					// levels narrow the listing.
					rootCertificates = rootCertificateOps.listStoreRootCertificates((CertificateSearchTemplate)null, (SertifikaTipi[])null, (GuvenlikSeviyesi[])guvenlikSeviyesi.toArray(new GuvenlikSeviyesi[guvenlikSeviyesi.size()]));
				}
				catch (CertStoreException ex)
				{
					// On a store failure the empty list stays cached and lastLoadTime is not
					// updated. Later calls therefore return this empty list until more than a day
					// has passed since lastLoadTime.
					logger.error(messages[0], ex);
					return Certificates;
				}
				Iterator iterator = rootCertificates.iterator();
				while (iterator.hasNext())
				{
					DepoKokSertifika depoKokSertifika = (DepoKokSertifika)iterator.next();
					// A root whose value fails to parse is logged as a warning and skipped. An
					// exception that does not map to java.lang.Exception is rethrown, leaving
					// lastLoadTime unchanged.
					try
					{
						ECertificate certificate = new ECertificate(depoKokSertifika.getValue());
						Certificates.add(certificate);
					}
					catch (global::System.Exception ex)
					{
						java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
						if (mapped == null)
						{
							throw;
						}
						logger.warn(messages[1], mapped);
					}
				}
				// The time is stamped only after every entry has been tried, so the one-day window
				// runs from the end of a completed load.
				lastLoadTime = Calendar.getInstance();
			}
			return Certificates;
		}

		/// <summary>
		/// XORs character i with MessageKey[i % 5] and interns the result; applying the same key
		/// twice gives back the input.
		/// </summary>
		private static string DecodeMessage(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ MessageKey[i % 5]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The base statics are set up first, then the messages, the logger and the initial
		/// lastLoadTime, so the first expiry check already has a time to clone.
		/// </summary>
		static TrustedCertificateFinderFromECertStoreV2()
		{
			TrustedCertificateFinder.InitializeStatics();
			string[] texts = new string[2];
			texts[0] = DecodeMessage("/A29U\u001AM+,P\u001DV`!U\u000FP%!Y\u0012M2&Y\u0012\u0004(,H\u001D\u0004/!IģP5");
			texts[1] = DecodeMessage("8A0\"X\u001DJ`,PōJ!#\u001C\u000FA29U\u001AM+,\u001C\u0013H5ĒH\tV5!I\u000EO%#\u001C\u0014E4,\u001C\u0013H5ĒH\t");
			messages = texts;
			logger = LoggerFactory.getLogger(ClassLiteral<TrustedCertificateFinderFromECertStoreV2>.Value);
			lastLoadTime = Calendar.getInstance();
		}
	}
}
