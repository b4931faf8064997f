/*
 * Finds candidate issuer certificates in an XML certificate store whose list is cached in static
 * fields shared by every instance. A search reloads the list when none is cached or more than a
 * day has passed since the last load attempt. The store is read from a URL parameter if one is
 * set, otherwise from an InputStream parameter, otherwise built with the no-argument constructor.
 * The result is a copy of the list, narrowed to certificates whose encoded subject equals the
 * requested issuer's encoding.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.util;
using org.slf4j;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.xml;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate
{
	public class CertificateFinderFromXml : CertificateFinder
	{
		private static readonly Logger logger;
		/// <summary>
		/// Null means not loaded yet, expired or failed to load, and forces a load on the next
		/// search.
		/// </summary>
		private static List certificates;
		/// <summary>
		/// Set at class initialisation and after each load attempt, whether it succeeds or fails.
		/// </summary>
		private static Calendar lastLoadTime;
		private static readonly string[] strings;

		static CertificateFinderFromXml()
		{
			strings = new string[]
			{
				Decode(""),
				Decode(""),
				Decode(""),
				Decode(""),
				Decode("")
			};
			logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<CertificateFinderFromXml>.Value);
			lastLoadTime = Calendar.getInstance();
		}

		/// <summary>
		/// XORs each character with a key picked by its position modulo 5, so the five keys repeat
		/// along the string; the result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 'Y';
					break;
				case 1:
					key = 'r';
					break;
				case 2:
					key = 's';
					break;
				case 3:
					key = '5';
					break;
				default:
					key = '\u0016';
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		public static void RunStaticInit()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override List _findCertificate(ECertificate aCertificate)
		{
			// A null certificate leaves the issuer null, which turns off filtering so every cached
			// certificate is returned.
			EName issuer = null;
			if (aCertificate != null)
			{
				issuer = aCertificate.getIssuer();
			}
			return searchCertificates(issuer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual List searchCertificates(EName issuer)
		{
			Calendar instance = Calendar.getInstance();
			// Cloned so that adding a day leaves the stored time unchanged; a load at 10:00 on one
			// day expires after 10:00 the next day.
			Calendar calendar = (Calendar)lastLoadTime.clone();
			calendar.add(Calendar.DATE, 1);
			if (instance.after(calendar))
			{
				certificates = null;
			}
			if (certificates == null)
			{
				// A URL parameter takes precedence over an InputStream parameter.
				string stringAsString = this.mParameters.getParameterAsString(strings[1]);
				try
				{
					XMLStore xMLStore;
					if (stringAsString != null)
					{
						InputStream inputStream = ConnectionUtil.urldenStreamOku(stringAsString);
						if (inputStream != null)
						{
							xMLStore = new XMLStore(inputStream);
						}
						else
						{
							logger.debug(strings[4] + stringAsString + strings[2]);
							// If the URL gives no stream, the store is built with the no-argument
							// constructor instead of failing.
							xMLStore = new XMLStore();
						}
					}
					else
					{
						object parameter = this.mParameters.getParameter(strings[3]);
						if (parameter != null && parameter is InputStream)
						{
							xMLStore = new XMLStore((InputStream)parameter);
						}
						else
						{
							xMLStore = new XMLStore();
						}
					}
					certificates = xMLStore.getCertificates();
				}
				catch (RALDEVIAException ex)
				{
					// The cache stays null after an error, so the next call tries to load again.
					logger.error(strings[0], ex);
				}
				lastLoadTime = Calendar.getInstance();
			}
			if (certificates == null)
			{
				return new ArrayList();
			}
			// Filtering a copy keeps the shared cache intact and lets removals happen while
			// iterating over the cache itself.
			ArrayList arrayList = new ArrayList(certificates);
			Iterator iterator = certificates.iterator();
			while (iterator.hasNext())
			{
				ECertificate eCertificate = (ECertificate)iterator.next();
				// A certificate is dropped when its subject bytes differ from the issuer bytes;
				// with no issuer, nothing is dropped.
				byte[] encoded = issuer != null ? issuer.getEncoded() : null;
				if (encoded != null)
				{
					if (Arrays.equals(eCertificate.getSubject().getEncoded(), encoded))
					{
						continue;
					}
					arrayList.remove(eCertificate);
				}
			}
			return arrayList;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateFinderFromXml()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override List _findCertificate()
		{
			// With no certificate, the whole cached list is returned unfiltered.
			return _findCertificate(null);
		}
	}
}
