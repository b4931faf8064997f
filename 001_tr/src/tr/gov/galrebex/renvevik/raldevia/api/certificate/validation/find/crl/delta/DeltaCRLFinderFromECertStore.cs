/*
 * Supplies delta CRL candidates by reading every CRL held in the certificate store chosen from the
 * finder's parameters and default store path. Both lookup overloads ignore their argument and call
 * one listing routine. That routine opens the store, walks its CRL items, parses each into an
 * ECRL, and closes the item source and connection in a finally block. Log texts come from a static
 * array that the type initializer fills through an XOR routine, along with the class logger.
 */
using System.Runtime.CompilerServices;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.delta
{

	public class DeltaCRLFinderFromECertStore : DeltaCRLFinder
	{
		private static org.slf4j.Logger logger;

		private static string[] messages;

		/// <summary>
		/// Each character is XORed with a key chosen by its index modulo 5, so index 7 uses the key
		/// for case 2; the result is interned.
		/// </summary>
		private static string decode(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 78;
					break;
				case 1:
					key = 102;
					break;
				case 2:
					key = 54;
					break;
				case 3:
					key = 58;
					break;
				default:
					key = 91;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static DeltaCRLFinderFromECertStore()
		{
			string[] values = new string[4];
			values[0] = decode("\r\tXT>-\u0012_U5n\u0005YO7*\u0008\u0011N{-\nYI>*");
			values[1] = decode("o#]#i>#S#t$&F#>b%$Z@,3uri#^\u00ad>b#]b={ve$k;#M>,");
			values[2] = decode("ž\n]\u001A?+\u0016Y\u001A('\n\u0016T>=\u0008SI2n\u0007Zċ5ſ\u0014]_5n\u000EWN:n\tZOĄ:\u0013");
			values[3] = decode("\n\u0003FU?/\u0008\u0016I2\"\nSH{/\nćTŪ<\rST{&\u0007B[{!\nCť/;");
			DeltaCRLFinderFromECertStore.messages = values;
			DeltaCRLFinderFromECertStore.logger = org.slf4j.LoggerFactory.getLogger(typeof(DeltaCRLFinderFromECertStore));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List ListStoreCRLs()
		{
			ArrayList list = new ArrayList();
			ItemSource source = null;
			CertStore store = null;
			try
			{
				// Failures opening or querying the store return null rather than an empty list, so
				// callers must tell a failed lookup apart from a store with no CRLs.
				store = StoreFinder.createCertStore(mParameters, mParentSystem.getDefaultStorePath());
				CertStoreCRLOps ops = new CertStoreCRLOps(store);
				source = ops.listStoreCRL(new CRLSearchTemplate(), new SILTipi[]
				{
					SILTipi.mlv
				});
				for (DepoSIL item = (DepoSIL)source.nextItem(); item != null; item = (DepoSIL)source.nextItem())
				{
					// A CRL whose bytes fail to parse is logged as a warning and skipped, so one
					// bad entry does not lose the rest.
					try
					{
						ECRL crl = new ECRL(item.getValue());
						list.add(crl);
					}
					catch (RALDEVIAException ex)
					{
						DeltaCRLFinderFromECertStore.logger.warn(DeltaCRLFinderFromECertStore.messages[1], ex);
					}
				}
			}
			catch (CertStoreException ex2)
			{
				DeltaCRLFinderFromECertStore.logger.error(DeltaCRLFinderFromECertStore.messages[3], ex2);
				return null;
			}
			catch (RALDEVIAException ex3)
			{
				DeltaCRLFinderFromECertStore.logger.error(DeltaCRLFinderFromECertStore.messages[2], ex3);
				return null;
			}
			finally
			{
				// Closing runs on success and failure alike; a CertStoreException while closing is
				// only logged and does not change the result.
				try
				{
					if (source != null)
					{
						source.close();
					}
					if (store != null)
					{
						store.closeConnection();
					}
				}
				catch (CertStoreException ex4)
				{
					DeltaCRLFinderFromECertStore.logger.error(DeltaCRLFinderFromECertStore.messages[0], ex4);
				}
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override List _findDeltaCRL(ECRL aBaseCRL)
		{
			// The base CRL is not used; the result is every parsed store CRL, or null on failure.
			return this.ListStoreCRLs();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override List _findDeltaCRL(ECertificate aCertificate)
		{
			// The certificate is likewise unused.
			return this.ListStoreCRLs();
		}
	}
}
