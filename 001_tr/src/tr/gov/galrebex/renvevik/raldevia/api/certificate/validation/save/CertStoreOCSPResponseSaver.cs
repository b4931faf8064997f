/*
 * Saves an OCSP response and the certificate it concerns in one call on CertStoreOCSPOps over a
 * newly built CertStore. A store construction failure uses messages[1] and a write failure uses
 * messages[0]. Each is logged and rethrown wrapped with its cause. The static constructor
 * initialises OCSPResponseSaver statics before decoding the two messages, so both exist before the
 * first _addOCSP call.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save
{
	/// <summary>
	/// Writes an OCSP response together with the certificate it concerns into a CertStore built
	/// with its default constructor. Failures are logged and rethrown as RALDEVIAException.
	/// </summary>
	public class CertStoreOCSPResponseSaver : OCSPResponseSaver
	{
		/// <summary>
		/// Two messages built once: index 0 for a write failure, index 1 for a store creation
		/// failure.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[] messages;

		/// <summary>
		/// Empty; calling it forces this type's static constructor to run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeOcspStoreStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertStoreOCSPResponseSaver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal override void _addOCSP(EOCSPResponse aOcspResponse, ECertificate aCert)
		{
			tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore certStore;
			try
			{
				// A store is constructed on each call, and this method does not close it.
				certStore = new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore();
			}
			catch (CertStoreException cause)
			{
				string message = messages[1];
				LOGGER.error(message, cause);
				throw new RALDEVIAException(message, cause);
			}
			tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreOCSPOps certStoreOCSPOps = new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreOCSPOps(certStore);
			try
			{
				// Response and certificate go to a single write call, so any CertStoreException
				// from it is reported with messages[0], whichever item it concerns.
				certStoreOCSPOps.writeOCSPResponseAndCertificate(aOcspResponse, aCert);
			}
			catch (CertStoreException cause2)
			{
				string message2 = messages[0];
				LOGGER.error(message2, cause2);
				throw new RALDEVIAException(message2, cause2);
			}
		}

		/// <summary>
		/// Per-character XOR over a five-key cycle; index 9 gives 9 % 5 = 4, the default branch,
		/// and so key 45.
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
					key = 1;
					break;
				case 1:
					key = 19;
					break;
				case 2:
					key = 73;
					break;
				case 3:
					key = 42;
					break;
				default:
					key = 45;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static CertStoreOCSPResponseSaver()
		{
			// Runs the base class initialiser first, so OCSPResponseSaver's static constructor and
			// Saver.InitializeStatics run before these messages are built.
			OCSPResponseSaver.InitializeOcspResponseSaverStatics();
			string[] obj = new string[2];
			obj[0] = Decode("Ev9ET`3:O_uz/CF`30KWİ\u007FŸXFd}iBLuriEAtŌ=_");
			obj[1] = Decode("Rv;^Dgz\"K\rev9E^t}(\nXmrĖěA`~(NĜ");
			messages = obj;
		}
	}
}
