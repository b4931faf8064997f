/*
 * Checks a certificate store password and provides helpers for certificate identity and logging.
 * validatePassword opens a database session, reads a stored byte parameter, decrypts it with the
 * supplied password and compares the plaintext with CertDbPasswordKey, then commits and closes the
 * session. GetIssuerAndSerial turns encoded certificate bytes into an issuer and hex serial pair.
 */
#region Imports

using System;
using System.Text;
using java.util.logging;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model;

using tr.gov.galrebex.renvevik.raldevia.api.common.util.bag;

#endregion

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore
{
    public partial class CertStore : java.lang.Object
    {
        /// <summary>
        /// Parses the encoded certificate and returns its issuer string first and its hex serial
        /// number second.
        /// </summary>
        private Pair GetIssuerAndSerial(byte[] certBytes)
        {
            ECertificate certificate = new ECertificate(certBytes);
            string issuer = certificate.getIssuer().stringValue();
            string serialNumber = certificate.getSerialNumberHex();
            return new Pair(issuer, serialNumber);
        }

        public virtual bool validatePassword(string aDepoParola)
        {
            java.sql.Connection conn = null;

            try
            {
                conn = DepoVTKatmani.yeniOturum(DbUrl);
                DepoVEN DEPO_VEN = DepoVTKatmani.yeniDepoVEN(conn);

                // If the value is missing or is not a byte array, a CertStoreException is thrown;
                // the outer catch logs it and rewraps it with Messages[65].
                DepoSistemParametresi param = DEPO_VEN.sistemParametresiOku(Messages[16]);
                if (param.getParamDegeri() == null)
                {
                    throw new CertStoreException(Messages[66]);
                }

                if (!(param.getParamDegeri() is byte[]))
                {
                    throw new CertStoreException(Messages[67]);
                }

                byte[] authSonuc;
                try
                {
                    // A wrong password shows up as a decryption exception, which is logged and
                    // returned as false rather than thrown.
                    EncryptedCertEntry paramOku = new EncryptedCertEntry(this, aDepoParola, (byte[]) param.getParamDegeri());
                    authSonuc = paramOku.Decrypt();
                }
                catch (Exception e)
                {
                    Log.log(Level.SEVERE, Messages[68], e);
                    return false;
                }

                // The plaintext is decoded with Encoding.Default and must exactly equal
                // CertDbPasswordKey for the password to be accepted.
                string sonuc = Encoding.Default.GetString(authSonuc);
                if (sonuc.Equals(CertDbPasswordKey))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (NotFoundException e)
            {
                Log.log(Level.SEVERE, Messages[64], e);
                throw new CertStoreException(Messages[64], e);
            }
            catch (CertStoreException e)
            {
                Log.log(Level.SEVERE, Messages[65], e);
                throw new CertStoreException(Messages[65], e);
            }
            finally
            {
                // Commit and close run on every exit path, including after returning true or
                // false; an error here replaces that result with a CertStoreException.
                try
                {
                    conn.commit();
                    JDBCUtil.close(conn);
                }
                catch (Exception e)
                {
                    Log.log(Level.SEVERE, Messages[65], e);
                    throw new CertStoreException(Messages[65], e);
                }
            }
        }

        private static void ConfigureLogging()
        {
            try
            {
                // The second argument makes the handler append to an existing log file; any setup
                // exception is swallowed, so logging setup never stops the caller.
                var fileHandler = new FileHandler(Messages[63], true);
                fileHandler.setFormatter(new SimpleFormatter());
                Log.addHandler(fileHandler);
                Log.setLevel(Level.FINE);
            }
            catch (Exception e)
            {
            }
        }
    }
}
