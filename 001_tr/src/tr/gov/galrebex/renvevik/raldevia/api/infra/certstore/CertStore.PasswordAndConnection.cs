/*
 * Manages the certificate store's password and its shared database connection. changePassword
 * checks the old password, stores the new password record encrypted under the new password, then
 * decrypts each private key with the old password and re-encrypts it with the new one, committing
 * once at the end. encryptWithPassword and decryptWithPassword check the password before handing
 * the work to EncryptedCertEntry. closeConnection and openConnection let the same connection field
 * be closed and later replaced by a fresh session.
 */
using System;
using java.sql;
using java.util.logging;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
	public partial class CertStore : java.lang.Object
	{
		public virtual void changePassword(string aEskiDepoParola, string aYeniDepoParola)
		{
			if (!validatePassword(aEskiDepoParola))
			{
				throw new CertStoreException(Messages[60]);
			}
			try
			{
				DepoVEN depoVEN = DepoVTKatmani.yeniDepoVEN(connection);
				ItemSource itemSource = depoVEN.ozelAnahtarliSertifikalariListele();
				// The first item is read before the loop; if it is null, the store holds no
				// private-keyed certificates and only the password record is rewritten.
				DepoSertifika depoSertifika = (DepoSertifika)itemSource.nextItem();
				EncryptedCertEntry passwordEntry = new EncryptedCertEntry(this, aYeniDepoParola);
				depoVEN.sistemParametresiUpdate(Messages[16], passwordEntry.Encrypt(java.lang.String.instancehelper_getBytes(CertDbPasswordKey)));
				while (depoSertifika != null)
				{
					byte[] newPrivateKey;
					try
					{
						byte[] privateKey = depoSertifika.getPrivateKey();
						EncryptedCertEntry oldEntry = new EncryptedCertEntry(this, aEskiDepoParola, privateKey);
						byte[] plainKey = oldEntry.Decrypt();
						EncryptedCertEntry newEntry = new EncryptedCertEntry(this, aYeniDepoParola);
						newPrivateKey = newEntry.Encrypt(plainKey);
					}
					catch (Exception)
					{
						throw;
					}
					// A key that fails to decrypt or re-encrypt aborts the change: the catch below
					// rolls back the password record and every key already rewritten.
					depoSertifika.setPrivateKey(newPrivateKey);
					depoVEN.sertifikaYaz(depoSertifika, false);
					depoSertifika = (DepoSertifika)itemSource.nextItem();
				}
				// Nothing written above is kept until this commit.
				connection.commit();
			}
			catch (Exception ex)
			{
				string text = Messages[59];
				Log.log(Level.SEVERE, text, ex);
				JDBCUtil.rollback(connection);
				throw new CertStoreException(text, ex);
			}
		}

		public virtual byte[] encryptWithPassword(byte[] aPrivateKey, string aDepoParola)
		{
			try
			{
				// A failed check throws inside this try, so the catch below wraps it: the caller
				// gets a Messages[58] exception whose cause carries Messages[57].
				if (!validatePassword(aDepoParola))
				{
					string text = Messages[55];
					Log.severe(text);
					throw new CertStoreException(Messages[57]);
				}
			}
			catch (Exception ex)
			{
				Log.log(Level.SEVERE, Messages[53], ex);
				throw new CertStoreException(Messages[58], ex);
			}
			try
			{
				EncryptedCertEntry entry = new EncryptedCertEntry(this, aDepoParola);
				return entry.Encrypt(aPrivateKey);
			}
			catch (Exception ex2)
			{
				Log.log(Level.SEVERE, Messages[56], ex2);
				throw new CertStoreException(Messages[54], ex2);
			}
		}

		public virtual byte[] decryptWithPassword(byte[] aSifreliVeri, string aDepoParola)
		{
			// Unlike encryptWithPassword, a failed check here is thrown directly, without being
			// wrapped.
			if (!validatePassword(aDepoParola))
			{
				string text = Messages[61];
				Log.severe(text);
				throw new CertStoreException(Messages[57]);
			}
			try
			{
				EncryptedCertEntry entry = new EncryptedCertEntry(this, aDepoParola, aSifreliVeri);
				return entry.Decrypt();
			}
			catch (Exception ex)
			{
				string text2 = Messages[62];
				Log.log(Level.SEVERE, text2, ex);
				throw new CertStoreException(text2, ex);
			}
		}

		public virtual void closeConnection()
		{
			if (connection != null)
			{
				try
				{
					connection.close();
				}
				catch (Exception ex)
				{
					throw new CertStoreException(Messages[52], ex);
				}
			}
		}

		public virtual void openConnection()
		{
			try
			{
				// A new session is opened only if the current connection is closed, so calling
				// closeConnection then openConnection replaces the field with a session from
				// DbUrl.
				if (connection.isClosed())
				{
					connection = DepoVTKatmani.yeniOturum(DbUrl);
				}
			}
			catch (SQLException ex)
			{
				throw new CertStoreException(Messages[39], ex);
			}
		}

		public virtual Connection getConn()
		{
			return connection;
		}
	}
}
