/*
 * Builds and fills a certificate store through JDBC on the instance connection. InitializeSchema
 * runs a fixed sequence of statements taken from Messages, writes one directory record and
 * commits, or rolls back on failure. SynchronizeRootCertificates first reads root and
 * to-be-deleted root lists from a second store opened from the given text and closes it. It then
 * copies and removes roots on this.connection, with one commit at the end. ImportRootCertificates
 * reads a file and hands its bytes to CertStoreRootCertificateOps. Every method needs
 * this.connection to be open already.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
	public partial class CertStore : java.lang.Object
	{
		private void InitializeSchema()
		{
			// Every statement and the directory write share one transaction on this.connection, so
			// a failure at any step undoes all earlier ones before the commit.
			try
			{
				tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVEN depoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani.yeniDepoVEN(this.connection);
				depoVEN.sorguCalistir(CertStore.Messages[34]);
				depoVEN.sorguCalistir(CertStore.Messages[35]);
				depoVEN.sorguCalistir(CertStore.Messages[37]);
				depoVEN.sorguCalistir(CertStore.Messages[22]);
				depoVEN.sorguCalistir(CertStore.Messages[25]);
				depoVEN.sorguCalistir(CertStore.Messages[32]);
				depoVEN.sorguCalistir(CertStore.Messages[18]);
				depoVEN.sorguCalistir(CertStore.Messages[26]);
				depoVEN.sorguCalistir(CertStore.Messages[30]);
				depoVEN.sorguCalistir(CertStore.Messages[29]);
				depoVEN.sorguCalistir(CertStore.Messages[36]);
				depoVEN.sorguCalistir(CertStore.Messages[17]);
				depoVEN.sorguCalistir(CertStore.Messages[38]);
				depoVEN.sorguCalistir(CertStore.Messages[28]);
				depoVEN.sorguCalistir(CertStore.Messages[33]);
				depoVEN.sorguCalistir(CertStore.Messages[20]);
				depoVEN.sorguCalistir(CertStore.Messages[27]);
				// The directory record is written partway through the statements, so the
				// statements after it can run against the data it adds.
				tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoDizin depoDizin = new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoDizin();
				depoDizin.setDizinAdi(CertStore.Messages[19]);
				depoVEN.dizinYaz(depoDizin);
				depoVEN.sorguCalistir(CertStore.Messages[21]);
				depoVEN.sorguCalistir(CertStore.Messages[31]);
				depoVEN.sorguCalistir(CertStore.Messages[24]);
				this.connection.commit();
			}
			catch (java.lang.Exception ex)
			{
				// The null check lets an exception raised before or while using a missing
				// connection still surface as CertStoreException instead of failing inside the
				// rollback.
				if (this.connection != null)
				{
					tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil.rollback(this.connection);
				}
				throw new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException(CertStore.Messages[23], ex);
			}
		}

		private void SynchronizeRootCertificates(string text)
		{
			// Starts as null so the catch and finally blocks can pass it to JDBCUtil even when
			// yeniOturum itself throws.
			java.sql.Connection connection = null;
			tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVEN depoVEN;
			java.util.List list;
			java.util.List list2;
			try
			{
				connection = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani.yeniOturum(text);
				depoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani.yeniDepoVEN(connection);
				// Both lists are copied into memory with toList so they stay usable after the
				// source connection is closed below.
				list = ((tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.util.RsItemSource)depoVEN.kokSertifikaListele()).toList();
				list2 = ((tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.util.RsItemSource)depoVEN.silinecekKokSertifikaListele()).toList();
				connection.close();
			}
			catch (java.lang.Exception ex)
			{
				tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil.rollback(connection);
				throw new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException(CertStore.Messages[9], ex);
			}
			finally
			{
				tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil.close(connection);
			}
			// The second phase works only on this.connection, so every insert and delete below
			// lands in one transaction.
			try
			{
				depoVEN = tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.DepoVTKatmani.yeniDepoVEN(this.connection);
				java.util.Iterator iterator = list.iterator();
				tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair pair;
				string text2;
				string text3;
				while (iterator.hasNext())
				{
					tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika depoKokSertifika = (tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika)iterator.next();
					try
					{
						// Issuer and serial are read first so log messages for this certificate
						// can name them.
						pair = this.GetIssuerAndSerial(depoKokSertifika.getValue());
						text2 = (string)pair.first();
						text3 = (string)pair.second();
						try
						{
							// The stored copy is looked up by a digest of the certificate bytes.
							// NotFoundException means the certificate is new and falls through to
							// verification.
							byte[] hash = tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg.phu, depoKokSertifika.getValue());
							tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika depoKokSertifika2 = depoVEN.kokSertifikaHasheGoreBul(hash);
							// Lower integer trust values are kept in preference. For example,
							// stored 2 and incoming 3 gives 2 <= 3, so the incoming one is
							// skipped. Stored 5 and incoming 3 goes on to verification.
							if (depoKokSertifika2.getKokGuvenSeviyesi().getIntValue() <= depoKokSertifika.getKokGuvenSeviyesi().getIntValue())
							{
								continue;
							}
						}
						catch (tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.NotFoundException)
						{
						}
						if (CertStoreUtil.verifyDepoKokSertifika(depoKokSertifika))
						{
							// A certificate at level mjt still gets written, but a warning dialog
							// showing its issuer and serial is shown to the user first.
							if (depoKokSertifika.getKokGuvenSeviyesi().equals(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.GuvenlikSeviyesi.mjt))
							{
								string message = new java.lang.StringBuilder().append(CertStore.Messages[13]).append(text2).append(CertStore.Messages[3]).append(text3).append(CertStore.Messages[7]).toString();
								javax.swing.JOptionPane.showMessageDialog((java.awt.Component)null, message, CertStore.Messages[10], javax.swing.JOptionPane.WARNING_MESSAGE);
							}
							// The number from the source store is cleared before writing, so the
							// row number is not carried over from the other database.
							depoKokSertifika.setKokSertifikaNo(null);
							// The certificate is broken into summary entries of subject type mlo,
							// and these are written together with the certificate.
							java.util.List list3 = CertStoreUtil.convertToDepoOzet(depoKokSertifika.getValue(), tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi.mlo);
							depoVEN.kokSertifikaYaz(depoKokSertifika, list3);
						}
						else
						{
							string msg = new java.lang.StringBuilder().append(text2).append(CertStore.Messages[0]).append(text3).append(CertStore.Messages[1]).toString();
							CertStore.Log.info(msg);
						}
					}
					catch (java.lang.Exception ex4)
					{
						try
						{
							// Issuer and serial are read again here because the failure may have
							// come before pair was set. If this read fails too, the row number is
							// logged instead.
							pair = this.GetIssuerAndSerial(depoKokSertifika.getValue());
							string message2 = new java.lang.StringBuilder().append((string)pair.first()).append(CertStore.Messages[0]).append((string)pair.second()).append(CertStore.Messages[4]).toString();
							CertStore.Log.log(java.util.logging.Level.INFO, message2, ex4);
						}
						catch (java.lang.Exception ex5)
						{
							string message3 = new java.lang.StringBuilder().append(depoKokSertifika.getKokSertifikaNo()).append(CertStore.Messages[14]).append(ex5.getMessage()).toString();
							CertStore.Log.log(java.util.logging.Level.INFO, message3, ex5);
						}
					}
				}
				java.util.Iterator iterator2 = list2.iterator();
				while (iterator2.hasNext())
				{
					tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSilinecekKokSertifika depoSilinecekKokSertifika = (tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoSilinecekKokSertifika)iterator2.next();
					try
					{
						pair = this.GetIssuerAndSerial(depoSilinecekKokSertifika.getValue());
						tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model.DepoKokSertifika depoKokSertifika3;
						try
						{
							// The delete entry is matched against the target store by its raw
							// certificate value. If there is no match, nothing needs deleting, so
							// the entry is logged and skipped.
							depoKokSertifika3 = depoVEN.kokSertifikaValueYaGoreBul(depoSilinecekKokSertifika.getValue());
						}
						catch (tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.NotFoundException)
						{
							string msg2 = new java.lang.StringBuilder().append((string)pair.first()).append(CertStore.Messages[0]).append((string)pair.second()).append(CertStore.Messages[6]).toString();
							CertStore.Log.info(msg2);
							continue;
						}
						// Deletion happens only when the delete entry itself verifies, and it
						// removes the matched row by its number in the target store.
						if (CertStoreUtil.verifyDepoSilinecekKokSertifika(depoSilinecekKokSertifika))
						{
							depoVEN.kokSertifikaSil(depoKokSertifika3.getKokSertifikaNo().longValue());
						}
						else
						{
							string msg3 = new java.lang.StringBuilder().append((string)pair.first()).append(CertStore.Messages[0]).append((string)pair.second()).append(CertStore.Messages[11]).toString();
							CertStore.Log.info(msg3);
						}
					}
					catch (java.lang.Exception ex6)
					{
						try
						{
							pair = this.GetIssuerAndSerial(depoSilinecekKokSertifika.getValue());
							string message4 = new java.lang.StringBuilder().append((string)pair.first()).append(CertStore.Messages[0]).append((string)pair.second()).append(CertStore.Messages[5]).toString();
							CertStore.Log.log(java.util.logging.Level.INFO, message4, ex6);
						}
						catch (java.lang.Exception ex7)
						{
							string message5 = new java.lang.StringBuilder().append(depoSilinecekKokSertifika.getKokSertifikaNo()).append(CertStore.Messages[12]).append(ex7.getMessage()).toString();
							CertStore.Log.log(java.util.logging.Level.INFO, message5, ex6);
						}
					}
				}
				// One commit covers all additions and deletions from both loops.
				this.connection.commit();
			}
			catch (java.lang.Exception ex8)
			{
				// Only errors outside the per-certificate handlers reach this point, such as
				// failing to build depoVEN or to commit. They undo the whole synchronization.
				CertStore.Log.log(java.util.logging.Level.SEVERE, CertStore.Messages[2], ex8);
				tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.JDBCUtil.rollback(this.connection);
				throw new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException(CertStore.Messages[8], ex8);
			}
		}

		private void ImportRootCertificates(string text)
		{
			// The import is passed to CertStoreRootCertificateOps, which receives this store and
			// therefore its connection.
			tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreRootCertificateOps certStoreRootCertificateOps = new tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.ops.CertStoreRootCertificateOps(this);
			// The whole file is read into memory as one byte array before it is handed on.
			byte[] input = tr.gov.galrebex.renvevik.raldevia.asn.util.AsnIO.dosyadanOKU(text);
			certStoreRootCertificateOps.addSignedRootCertificates(input);
		}

		/// <summary>
		/// This logger is shared by all instances. The per-certificate outcomes in
		/// SynchronizeRootCertificates are logged at INFO level and whole-operation failures at
		/// SEVERE.
		/// </summary>
		internal static java.util.logging.Logger Log;

		private const int BatchSize = 2000;

		private string DbUrl;

		private string DbUserName;

		private string DbPassword;

		/// <summary>
		/// This is the long-lived connection that schema setup, synchronization and commits run on.
		/// It is separate from the short-lived source connection opened during synchronization.
		/// </summary>
		private java.sql.Connection connection;

		private static string CertDbHostName;

		private static string CertDbSchemaName;

		private static string CertDbUserName;

		private static string CertDbPasswordKey;

		/// <summary>
		/// Holds the statements, log fragments and error texts by index. The methods here rely on
		/// each index staying fixed.
		/// </summary>
		private static string[] Messages;
	}
}
