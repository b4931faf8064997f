namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek
{
	using CertStoreException = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException;

	/// <summary>
	/// Gives connections to one SQLite store file (jdbc:sqlite:path). Each connection works in its own
	/// transaction (no auto-commit): the store commits or rolls back itself.
	/// </summary>
	public class SQLiteBaglantiSaglayici : java.lang.Object
	{
		private string mUrl;

		/// <summary>Takes the store file; an empty name is refused.</summary>
		public virtual void init(string aVtAdi)
		{
			if (aVtAdi == null || aVtAdi.Trim().Length == 0)
			{
				throw new CertStoreException("No certificate store file");
			}
			mUrl = "jdbc:sqlite:" + aVtAdi;
		}

		public virtual java.sql.Connection newConnection()
		{
			if (mUrl == null)
			{
				throw new CertStoreException("The connection provider has no store file");
			}
			java.sql.Connection connection = java.sql.DriverManager.getConnection(mUrl);
			connection.setAutoCommit(false);
			return connection;
		}
	}
}
