/*
 * Supplies the HTTP side of the distribution-point CRL lookup in CRLFinderFromCDP: which addresses
 * to try, how to fetch one, and which issuer name to take. Addresses and issuers come from the
 * HTTP entries of the certificate's CRL distribution points extension. DownloadCRL opens a URL
 * connection using the timeout from setTimeOut and parses the response as an ECRL. On a malformed
 * URL, an I/O error or a RALDEVIAException it logs the error and returns null, so callers must
 * handle null.
 */
using IKVM.Runtime;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;




namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl
{
	public class CRLFinderFromHTTP : CRLFinderFromCDP
	{
		private static readonly global::org.slf4j.Logger logger;

		private static readonly string[] Strings;

		static CRLFinderFromHTTP()
		{
			Strings = new string[]
			{
				Decrypt("gLrI\u0015Wp\u000FI0A}Q\r1\u0004{L\u001B;V"),
				Decrypt("pv[I\u0001vR\u001E\u00080@l[\u001A'\u0004wMI:Kj\u001E\u001F5HwZSt"),
				Decrypt("gLrI7Ep\u001E\u0007;P>\\\u000CtV{_\rz"),
				Decrypt("c{J\u001D=Jy\u001E*\u0006h>X\u001B;I>_\r0V{M\u001An\u0004")
			};
			logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<CRLFinderFromHTTP>.Value);
		}

		public static void EnsureStaticInit()
		{
		}

		public CRLFinderFromHTTP()
		{
		}

		internal override global::java.util.List _getAddresses(global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate
			 aCertificate)
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRLDistributionPoints
				 vDPs_ = aCertificate.getExtensions().getCRLDistributionPoints();
			// Without a distribution points extension an empty list is returned, never null.
			if (vDPs_ == null)
			{
				return new global::java.util.ArrayList();
			}
			global::java.util.List vHTTPAddrs_ = vDPs_.getHttpAddresses();
			// A null or empty HTTP address list also becomes a new empty list.
			if (vHTTPAddrs_ != null && !vHTTPAddrs_.isEmpty())
			{
				return vHTTPAddrs_;
			}
			return new global::java.util.ArrayList();
		}

		internal override global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL DownloadCRL(string aAddress)
		{
			try
			{
				logger.debug(new global::java.lang.StringBuilder().append(Strings[3]).append(aAddress).toString());
				global::java.net.URL vURL = new global::java.net.URL(aAddress);
				global::java.net.URLConnection vConnection = vURL.openConnection();
				// The timeout is set before getInputStream, which is where the connection is
				// actually made and read.
				setTimeOut(vConnection);
				global::java.io.InputStream vStream = vConnection.getInputStream();
				return new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL(vStream);
			}
			catch (global::java.net.MalformedURLException ex)
			{
				logger.error(new global::java.lang.StringBuilder().append(Strings[1]).append(aAddress).toString(), ex);
			}
			catch (global::java.io.IOException ex)
			{
				logger.error(Strings[2], ex);
			}
			catch (global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException ex)
			{
				logger.error(Strings[0], ex);
			}
			return null;
		}

		internal override global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName _getCRLIssuer(global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate
			 aCertificate)
		{
			global::java.util.List
				 vIssuers_ = aCertificate.getExtensions().getCRLDistributionPoints().getHttpIssuers();
			if (vIssuers_ != null && !vIssuers_.isEmpty())
			{
				// Only the first HTTP issuer is returned, and the method returns null when the
				// list is null or empty.
				return (global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName)vIssuers_.get(0);
			}
			return null;
		}

		/// <summary>
		/// Same XOR scheme as above with different keys, so for example index 3 uses key 105.
		/// </summary>
		private static string Decrypt(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 36;
						break;
					case 1:
						key = 30;
						break;
					case 2:
						key = 62;
						break;
					case 3:
						key = 105;
						break;
					default:
						key = 84;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
