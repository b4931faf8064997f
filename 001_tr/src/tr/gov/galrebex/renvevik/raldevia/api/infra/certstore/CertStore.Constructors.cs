using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
	using DepoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVEN;
	using DepoVTKatmani = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani;
	using JDBCUtil = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil;
	using LicenseException = tr.gov.galrebex.renvevik.raldevia.api.common.License.LicenseException;
	using LicenseInfo = tr.gov.galrebex.renvevik.raldevia.api.common.License.LicenseInfo;
	using DepoSertifika = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSertifika;
	using PathUtil = tr.gov.galrebex.renvevik.raldevia.api.common.util.PathUtil;
	using ItemSource = tr.gov.galrebex.renvevik.raldevia.api.common.util.ItemSource;

	/// <summary>
	/// <p>Sertifikaların tutulduğu sertifika deposuna eşlenen sınıftır.</p>
	/// </summary>
	public partial class CertStore
	{
		/// <summary>
		/// <p>Varsayılan depo dosyası ile depoyu açar; dosya yoksa oluşturur.</p>
		/// </summary>
		/// <exception cref="CertStoreException"> Eğer lisans kontrolü başarısız olursa, depo oluşturulamazsa
		/// veya veri tabanına bağlantı açılamaz ise </exception>
		public CertStore()
		{
			// The licence check runs before any file or connection work, so an unlicensed call
			// leaves the disk untouched.
			try
			{
				LicenseInfo.getInstance().checkLD(LicenseInfo.Urunler.Product11);
			}
			catch (LicenseException lce)
			{
				throw new CertStoreException(Messages[41] + lce.Message);
			}

			string dizin = (java.lang.System.getProperty(Messages[42])) + (java.lang.System.getProperty(Messages[40])) + Messages[43] + (java.lang.System.getProperty(Messages[40]));
			DbUrl = dizin + CertDbHostName;
			DbUserName = dizin + CertDbSchemaName;
			DbPassword = dizin + CertDbUserName;
			java.io.File dosya = new java.io.File(DbUrl);
			try
			{
				// The schema is created only when the database file is missing at open time. An
				// existing file is assumed to already have the tables.
				if (!dosya.exists())
				{
					(new java.io.File((java.lang.System.getProperty(Messages[42])) + (java.lang.System.getProperty(Messages[40])) + Messages[43])).mkdir();
					connection = DepoVTKatmani.yeniOturum(DbUrl);
					InitializeSchema();
					// tabloyu olustur
				}
				else
				{
					connection = DepoVTKatmani.yeniOturum(DbUrl);
				}
				java.io.File degisimDil = new java.io.File(DbUserName);
				if (degisimDil.exists())
				{
					SynchronizeRootCertificates(DbUserName);
					// deleteOnExit removes the file only when the JVM exits. Until then it stays,
					// so another store opened in this process applies it again.
					degisimDil.deleteOnExit();
				}
				java.io.File motorDil = new java.io.File(DbPassword);
				if (motorDil.exists())
				{
					ImportRootCertificates(DbPassword);
					// Same as above: the import file survives until JVM exit.
					motorDil.deleteOnExit();
				}
			}
			catch (System.Exception e)
			{
				throw new CertStoreException(Messages[44], e);
			}
		}

		/// <summary>
		/// <p>Default olmayan depo dosyası seçilirse kullanılır.</p>
		/// </summary>
		/// <exception cref="CertStoreException"> Eğer seçilen konum geçerli değil ise vya dosya mevcut değil ise yada bir dosya
		/// mevcut değil ve bu dosya oluşturulamıyorsa veya canonical path tespit edilemezse ya da
		/// veri tabanına bağlantı açılamaz ise </exception>
		public CertStore(string aDepoDosyaAdi, string aGuncellemeDosyaAdi, string aYuklemeDosyaAdi)
		{
			string yuklemeYolu;
			try
			{
				LicenseInfo.getInstance().checkLD(LicenseInfo.Urunler.Product11);
				DbUrl = PathUtil.getRawPath(aDepoDosyaAdi);
				DbUserName = PathUtil.getRawPath(aGuncellemeDosyaAdi);
				yuklemeYolu = PathUtil.getRawPath(aYuklemeDosyaAdi);
			}
			catch (LicenseException lce)
			{
				throw new CertStoreException(Messages[41] + lce.Message);
			}
			try
			{
				// The canonical path makes the later last-separator split yield the real parent
				// folder.
				DbUrl = (new java.io.File(DbUrl)).getCanonicalPath();
			}
			catch (Exception e)
			{
				throw new CertStoreException(Messages[49], e);
			}

			// A path without a separator gives -1 and is rejected, since no folder can be taken
			// from it.
			int sonSlasIndex = DbUrl.LastIndexOf(java.lang.System.getProperty(Messages[40]), StringComparison.Ordinal);
			if (sonSlasIndex == -1)
			{
				throw new CertStoreException(Messages[48]);
			}
			string dizin = DbUrl.Substring(0, sonSlasIndex);

			java.io.File dizinDil = new java.io.File(dizin);

			// Yoksa dizini olustur
			if (!dizinDil.exists())
			{
				// mkdirs also creates missing parent folders. A false result stops construction
				// before any file is made.
				if (dizinDil.mkdirs() == false)
				{
					throw new CertStoreException(dizin + Messages[51]);
				}
			} // if dizin yok

			// Eğer DB mevcut değilse
			java.io.File bmf = new java.io.File(DbUrl);
			if (!bmf.exists())
			{
				try
				{
					// The empty file is created first so that the connection opens on a file the
					// constructor made.
					bmf.createNewFile();
				}
				catch (Exception e)
				{
					throw new CertStoreException(DbUrl + Messages[47], e);
				}
				connection = DepoVTKatmani.yeniOturum(DbUrl);
				InitializeSchema(); // tabloyu olustur
			} // if dosya yok
			else
			{
				// Eğer DB mevcut ise
				connection = DepoVTKatmani.yeniOturum(DbUrl);
			}

			// A null update or import path skips that step entirely.
			if (DbUserName != null)
			{
				java.io.File dg = new java.io.File(DbUserName);
				if (dg.exists())
				{
					SynchronizeRootCertificates(DbUserName);
					dg.deleteOnExit();
				}
			}
			if (yuklemeYolu != null)
			{
				java.io.File dh = new java.io.File(yuklemeYolu);
				if (dh.exists())
				{
					// An import failure is wrapped on its own, separately from the update step.
					try
					{
						ImportRootCertificates(yuklemeYolu);
					}
					catch (Exception e)
					{
						throw new CertStoreException(Messages[50], e);
					}
					dh.deleteOnExit();
				}
			}
		}

		/// <summary>
		/// Sertifika deposunun veritabani dosyasinin tam yolunu verir.
		/// </summary>
		/// <returns> Dosyanin asil ismi. </returns>
		public virtual string getStoreName()
		{
			return DbUrl;
		}

		/// <summary>
		/// <p>Depo parolasını kaldırır ve özel anahtarlı sertifikaları parolasız olarak yeniden yazar.</p>
		/// </summary>
		/// <exception cref="CertStoreException"> Veri tabanı güncelleştirilemiyorsa.</exception>
		public virtual void resetPassword()
		{
			try
			{
				DepoVEN ven = DepoVTKatmani.yeniDepoVEN(connection);
				// A null value clears the stored password marker for this system parameter.
				ven.sistemParametresiUpdate(Messages[16], null);

				// ozel anahtarlilari dondur
				ItemSource @is = ven.ozelAnahtarliSertifikalariListele();
				DepoSertifika sertifika = (DepoSertifika) @is.nextItem();
				// The loop ends only when nextItem returns null, so an empty list rewrites nothing
				// and still commits the cleared parameter.
				do
				{
					if (sertifika == null)
					{
						break;
					}
					// Each private-key certificate is written back with its key set to null. This
					// happens in the same transaction as the parameter cleared above, so any
					// failure rolls back both together.
					sertifika.setPrivateKey(null);
					ven.sertifikaYaz(sertifika, false); // donusur
					sertifika = (DepoSertifika) @is.nextItem();
				} while (true);
				// Nothing is committed until every certificate has been rewritten.
				connection.commit();

			}
			catch (Exception e)
			{
				JDBCUtil.rollback(connection);
				string message = Messages[15];
				Log.log(java.util.logging.Level.SEVERE, message, e);
				throw new CertStoreException(message, e);
			}
		}

		/// <summary>
		/// <p>Sertifika deposunun parolasını ayarlar; parola ile kodlanan sabit değer veritabanına kaydedilir.</p>
		/// </summary>
		/// <exception cref="CertStoreException"> Eğer depo şifresiyle kodlama yapılamıyorsa, veri tabanı güncelleştirilemiyorsa </exception>
		public virtual void setPassword(string aDepoParola)
		{
			EncryptedCertEntry fn;
			byte[] engine;
			try
			{
				fn = new EncryptedCertEntry(this, aDepoParola);
				// The password is never stored. Only a fixed key encrypted with it is saved, as a
				// marker for the password.
				engine = fn.Encrypt(java.lang.String.instancehelper_getBytes(CertDbPasswordKey));
			}
			catch (Exception e)
			{
				string message = Messages[45];
				Log.log(java.util.logging.Level.SEVERE, message, e);
				throw new CertStoreException(message, e);
			}
			// Encryption failures are thrown before the database is touched, so only this second
			// block needs a rollback.
			try
			{
				DepoVEN ven = DepoVTKatmani.yeniDepoVEN(connection);
				ven.sistemParametresiUpdate(Messages[16], engine);
				connection.commit();
			}
			catch (Exception e)
			{
				JDBCUtil.rollback(connection);
				string message = Messages[46];
				Log.log(java.util.logging.Level.SEVERE, message, e);
				throw new CertStoreException(message, e);
			}
		}
	}

}
