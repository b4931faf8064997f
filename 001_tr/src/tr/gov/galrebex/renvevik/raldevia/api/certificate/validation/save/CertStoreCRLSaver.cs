/*
 * Stores one CRL in a certificate store opened from the saver's parameters and the parent system's
 * default store path, then closes that store's connection. _addCRL runs in three guarded steps:
 * open, write through CertStoreCRLOps, close. Each step maps a CertStoreException to one of three
 * messages that the static constructor decodes once. Only open and write failures reach the
 * caller.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save
{
	/// <summary>
	/// Saves a CRL into the certificate store located through the parent system's default store
	/// path. Open and write failures are logged and rethrown as RALDEVIAException. A close failure is
	/// only logged.
	/// </summary>
	public class CertStoreCRLSaver : CRLSaver
	{
		/// <summary>
		/// Class-level logger set at the end of the static constructor; _addCRL sends only close
		/// failures here, while open and write failures go to LOGGER.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static org.slf4j.Logger logger;

		/// <summary>
		/// Three messages built once: index 0 is used for a write failure, 1 for an open failure
		/// and 2 for a close failure.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[] messages;

		/// <summary>
		/// Empty; calling it runs this type's static constructor first, because calling a static
		/// method triggers type initialisation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeCrlSaverStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertStoreCRLSaver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal override void _addCRL(ECRL sil)
		{
			tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore certStore;
			try
			{
				// A new store is opened on every call and never cached; mParentSystem must be
				// non-null or this throws before any store exists.
				certStore = StoreFinder.createCertStore(mParameters, mParentSystem.getDefaultStorePath());
			}
			catch (CertStoreException cause)
			{
				string message = messages[1];
				LOGGER.error(message, cause);
				throw new RALDEVIAException(message, cause);
			}
			tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreCRLOps certStoreCRLOps = new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreCRLOps(certStore);
			try
			{
				// On a failed write the close is still attempted, and a close error there is only
				// logged, so the write error is the one rethrown.
				certStoreCRLOps.writeCRL(sil, java.lang.Long.valueOf(1L));
			}
			catch (CertStoreException cause2)
			{
				string message2 = messages[0];
				LOGGER.error(message2, cause2);
				try
				{
					certStore.closeConnection();
				}
				catch (CertStoreException closeCause)
				{
					logger.error(messages[2], closeCause);
				}
				throw new RALDEVIAException(message2, cause2);
			}
			// Closing here runs only after a successful write; a write failure closes the store
			// before throwing.
			try
			{
				certStore.closeConnection();
			}
			catch (CertStoreException cause3)
			{
				logger.error(messages[2], cause3);
			}
		}

		/// <summary>
		/// XORs each character with one of five keys chosen by its index mod 5; index 7 gives 7 % 5
		/// = 2 and so key 41. Length is kept, so an empty input yields an empty string.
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
					key = 13;
					break;
				case 1:
					key = 102;
					break;
				case 2:
					key = 41;
					break;
				case 3:
					key = 9;
					break;
				default:
					key = 76;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning returns the pooled instance, so equal results share one string object.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before the class is first used, so messages and logger are set before any
		/// _addCRL call.
		/// </summary>
		static CertStoreCRLSaver()
		{
			CRLSaver.DoNothing();
			string[] obj = new string[3];
			obj[0] = Decode("I\u0003Yf5lFZl>y\u000FO`'lFPh6ļ\nĘ{'h\u0008\ta-y\u0007\tf xĹ]|");
			obj[1] = Decode("^\u0003[}%k\u000FBhli\u0003Yf?x\u0008H)9a\u0007Ŷĸ l\u000BHmŽ");
			obj[2] = Decode("N\tGg)n\u0012@f\"-\u0005F| i\u0008\u000E}ln\nFz)i");
			messages = obj;
			logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<CertStoreCRLSaver>.Value);
		}
	}
}
