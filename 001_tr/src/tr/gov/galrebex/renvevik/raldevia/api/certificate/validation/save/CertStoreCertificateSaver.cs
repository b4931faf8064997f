/*
 * Writes one certificate to a newly built CertStore through CertStoreCertificateOps. A
 * construction failure is reported with messages[0] and a write failure with messages[1], each
 * logged and rethrown with its cause. The static constructor first triggers the base
 * CertificateSaver initialisation, then decodes both messages.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save
{
	/// <summary>
	/// Writes a single certificate into a CertStore built with its default constructor. Any store
	/// failure is rethrown as RALDEVIAException.
	/// </summary>
	public class CertStoreCertificateSaver : CertificateSaver
	{
		/// <summary>
		/// Two messages built once: index 0 for a store creation failure, index 1 for a write
		/// failure.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static string[] messages;

		/// <summary>
		/// Empty; calling it forces this type's static constructor to run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeCertificateStoreStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertStoreCertificateSaver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		protected internal override void _addCertificate(ECertificate aCertificate)
		{
			tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore certStore;
			try
			{
				// A store is constructed on each call, and this method does not close it
				// afterwards.
				certStore = new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStore();
			}
			catch (CertStoreException cause)
			{
				string message = messages[0];
				LOGGER.error(message, cause);
				throw new RALDEVIAException(message, cause);
			}
			try
			{
				// The ops object lives only for this call; the certificate is passed through as
				// given, along with the primitive value 1L.
				new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreCertificateOps(certStore).writeCertificate(aCertificate, 1L);
			}
			catch (CertStoreException cause2)
			{
				string message2 = messages[1];
				LOGGER.error(message2, cause2);
				throw new RALDEVIAException(message2, cause2);
			}
		}

		/// <summary>
		/// Same per-character XOR over a five-key cycle, with this class's keys; index 3 gives 3 %
		/// 5 = 3 and so key 12.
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
					key = 72;
					break;
				case 1:
					key = 44;
					break;
				case 2:
					key = 85;
					break;
				case 3:
					key = 12;
					break;
				default:
					key = 7;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static CertStoreCertificateSaver()
		{
			// Calling the base initialiser first makes CertificateSaver's static constructor, and
			// with it Saver.InitializeStatics, run before these messages are built.
			CertificateSaver.InitializeCertificateSaverStatics();
			string[] obj = new string[2];
			obj[0] = Decode("\u001BI'xn.E>m',I%ct=B4,r$MĊĽk)A4hĶ");
			obj[1] = Decode("\u000CI%c~)\u000C&iu<E3el)\u000C,m}Ź@Ť~l-Budf<Muck=ų!y");
			messages = obj;
		}
	}
}
