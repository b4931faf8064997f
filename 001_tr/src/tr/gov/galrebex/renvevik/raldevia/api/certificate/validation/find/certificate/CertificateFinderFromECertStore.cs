/*
 * Collects certificates from a certificate store whose subject matches a given certificate's
 * issuer, and returns them as ECertificate objects. _findCertificate opens a store from
 * mParameters and the parent system's default store path, lists the matching entries through
 * CertStoreCertificateOps, and wraps each entry's value. Store and library failures are logged and
 * give null instead of a list, and the item cursor and store connection are closed in every case.
 * The static constructor builds the log messages once through Unscramble.
 */
using ikvm.@internal;
using IKVM.Attributes;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate
{
	/// <summary>
	/// CertificateFinder class that tries to find certificates from ECStore
	/// </summary>
	public class CertificateFinderFromECertStore : CertificateFinder
	{
		private static Logger logger;

		private static string[] messages;

		public static void EmptyInitializer()
		{
		}

		public CertificateFinderFromECertStore()
		{
		}

		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		protected internal override List _findCertificate(ECertificate aCertificate)
		{
			List result = new ArrayList();
			CertificateSearchTemplate certificateSearchTemplate = new CertificateSearchTemplate();
			// With a null certificate no subject is set on the template, so the search is not
			// narrowed by subject.
			if (aCertificate != null)
			{
				certificateSearchTemplate.setSubject(aCertificate.getIssuer());
			}

			ItemSource items = null;
			CertStore certStore = null;
			try
			{
				certStore = StoreFinder.createCertStore(mParameters, mParentSystem.getDefaultStorePath());
				CertStoreCertificateOps certificateOps = new CertStoreCertificateOps(certStore);
				items = certificateOps.listStoreCertificate(certificateSearchTemplate);
				// The first item is read before the loop and a null item ends it, so a search with
				// no matches gives an empty list.
				DepoSertifika storeCertificate = (DepoSertifika)items.nextItem();
				while (storeCertificate != null)
				{
					ECertificate certificate = new ECertificate(storeCertificate.getValue());
					result.add(certificate);
					storeCertificate = (DepoSertifika)items.nextItem();
				}
			}
			catch (CertStoreException ex)
			{
				logger.error(messages[0], ex);
				// A null return marks a failure, unlike the empty list returned by a search with
				// no matches.
				return null;
			}
			catch (RALDEVIAException ex)
			{
				logger.error(messages[2], ex);
				return null;
			}
			finally
			{
				// The cursor is closed before the connection. A failure while closing is only
				// logged, so it never changes the value already chosen for return.
				try
				{
					if (items != null)
					{
						items.close();
					}
					if (certStore != null)
					{
						certStore.closeConnection();
					}
				}
				catch (CertStoreException ex)
				{
					logger.error(messages[1], ex);
				}
			}
			return result;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		protected internal override List _findCertificate()
		{
			// Passing null leaves the search template without a subject filter.
			return _findCertificate((ECertificate)null);
		}

		static CertificateFinderFromECertStore()
		{
			string[] array = new string[3];
			array[0] = Unscramble("dcO#\u0005QoV6\0Vt\u001D;\u0005DrX;\tYoO<\tY&U6\u0018V&R;\u0019ŨrH");
			array[1] = Unscramble("tiS9\tTrT8\u0002\u0017eR\"\0Sh\u001A#LTjR$\tS");
			array[2] = Unscramble("ćjVw\u0008RvRw\u001FRtI>\n^m\\w\u0002RuS2\u001F^&\\;ŝYķO<\tY&U6\u0018V&R;\u0019ŨrH");
			messages = array;
			logger = LoggerFactory.getLogger(ClassLiteral<CertificateFinderFromECertStore>.Value);
		}

		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// The mask repeats every five characters, so characters 0 and 5 both use 55 and
				// character 1 uses 6.
				switch (i % 5)
				{
				case 0:
					mask = 55;
					break;
				case 1:
					mask = 6;
					break;
				case 2:
					mask = 61;
					break;
				case 3:
					mask = 87;
					break;
				default:
					mask = 108;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning hands back the pooled instance shared by all equal strings.
			return string.Intern(new string(chars));
		}
	}
}
