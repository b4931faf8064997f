namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;
	using DigestUtil = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil;
	using OzetTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi;
	using OzneTipi = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi;
	using DepoKokSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika;
	using DepoOzet = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoOzet;
	using DepoSilinecekKokSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSilinecekKokSertifika;

	/// <summary>Helpers of the store: the digests kept for an entry, and the checks of root entries from store updates.</summary>
	public class CertStoreUtil : java.lang.Object
	{
		/// <summary>The digests of an entry's encoding (DepoOzet), one for each digest algorithm of the library, so that a lookup by any of them finds it.</summary>
		public static java.util.List convertToDepoOzet(byte[] aValue, OzneTipi aOzneTipi)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			foreach (DigestAlg alg in DigestAlg.values())
			{
				DepoOzet ozet = new DepoOzet();
				ozet.setOzneTipi(aOzneTipi);
				ozet.setOzetTipi(OzetTipi.fromDigestAlg(alg));
				ozet.setOzetDegeri(DigestUtil.digest(alg, aValue));
				list.add(ozet);
			}
			return list;
		}

		/// <summary>
		/// Whether a root entry brought by a store update carries a valid seal of its maker. The seal's form and
		/// the key that checks it are not in the tree, so no entry can be shown to be sealed: this gives false.
		/// </summary>
		public static bool verifyDepoKokSertifika(DepoKokSertifika aKokSertifika)
		{
			return false;
		}

		/// <summary>Whether a deletion entry of a store update is sealed by its maker: false, as for root entries.</summary>
		public static bool verifyDepoSilinecekKokSertifika(DepoSilinecekKokSertifika aSilinecekKokSertifika)
		{
			return false;
		}
	}
}
