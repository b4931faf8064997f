/*
 * Builds a multi-line text report from a CertificateStatusInfo, using a table of labels that the
 * static constructor decodes once when the class is first used. The report holds the signing
 * certificate's issuer, subject and serial number if there is one, the status and validation time,
 * one line per check result, and then one line per certificate in every path of the validation
 * history.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using CertificateStatusInfo = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo;
	using CheckResult = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CheckResult;
	using PathValidationRecord = tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.PathValidationRecord;

	public class XmlSignUtil : java.lang.Object
	{
		/// <summary>
		/// Filled by the static constructor, which runs before any static method here, so
		/// verificationInfo always sees all nine entries.
		/// </summary>
		private static string[] labels;

		public static void InitializeStatics()
		{
		}

		public static string verificationInfo(CertificateStatusInfo csi)
		{
			global::java.util.List details = csi.getDetails();
			global::java.util.List validationHistory = csi.getValidationHistory();

			global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
			ECertificate signingCertificate = csi.getCertificate();
			// The three certificate lines are left out when there is no certificate; the status
			// and time lines follow either way.
			if (signingCertificate != null)
			{
				buffer.append(labels[2]).append(signingCertificate.getIssuer().stringValue()).append("\n");
				buffer.append(labels[5]).append(signingCertificate.getSubject().stringValue()).append("\n");
				buffer.append(labels[0]).append(signingCertificate.getSerialNumberHex()).append("\n");
			}

			buffer.append(labels[3]).append((object)csi.getCertificateStatus()).append("\n");
			buffer.append(labels[6]).append((object)csi.getValidationTime().getTime()).append('\n');

			global::java.util.Iterator iter;
			if (details != null)
			{
				for (iter = details.iterator(); iter.hasNext(); )
				{
					CheckResult cResult = (CheckResult)iter.next();
					buffer.append(labels[8]).append(cResult.getResultText()).append('\n');
				}
			}

			// This heading is written even when the validation history is null, so the report
			// always ends with it.
			buffer.append(labels[7]);
			if (validationHistory != null)
			{
				for (iter = validationHistory.iterator(); iter.hasNext(); )
				{
					PathValidationRecord cRecords = (PathValidationRecord)iter.next();
					// Each record's path list is iterated directly, so it must be non-null; an
					// empty path adds no lines.
					global::java.util.List path = cRecords.getPath();
					global::java.util.Iterator iterPath = path.iterator();
					while (iterPath.hasNext())
					{
						ECertificate tempCert = (ECertificate)iterPath.next();
						buffer.append(labels[1]).append(tempCert.getSubject().stringValue()).append(labels[4]).append(tempCert.getSerialNumberHex()).append('\n');
					}
				}
			}

			return buffer.toString();
		}

		static XmlSignUtil()
		{
			string[] strings = new string[9];
			strings[0] = Decode("");
			strings[1] = Decode("qF\f");
			strings[2] = Decode("\u0015\u0015XxV.\\\v");
			strings[3] = Decode("");
			strings[4] = Decode("{]\v~V.\u000fJa\t|");
			strings[5] = Decode("");
			strings[6] = Decode("\u001f\u0003YyZ:\u000fHlG9F]hA5\0BnR(\u000fDc\u0013(\u000fFh\t|");
			strings[7] = Decode("V6jY{V");
			strings[8] = Decode("qF");
			labels = strings;
		}

		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			// Each character is XORed with a key that repeats every five positions, so index 5
			// uses the same key as index 0. Applying the same XOR again gives back the input.
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 92;
						break;
					case 1:
						key = 102;
						break;
					case 2:
						key = 43;
						break;
					case 3:
						key = 13;
						break;
					default:
						key = 51;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			// Interning means equal decoded strings share one instance.
			return string.Intern(new string(chars));
		}
	}
}
