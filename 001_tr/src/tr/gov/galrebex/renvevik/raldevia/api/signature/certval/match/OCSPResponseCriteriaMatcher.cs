/*
 * Decides whether an OCSP response fits a set of search criteria by checking, in turn, the
 * responder ID by key, the responder ID by name, the production time and a digest of the encoded
 * response. The ID and time checks run only when the criteria carry that value. A failed ID or
 * digest check logs a warning from a static message table and returns false. The static
 * constructor fills that table through Decode before it creates the logger.
 */
using IKVM.Runtime;
using java.lang;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval.match
{
	public class OCSPResponseCriteriaMatcher : Object
	{
		private static Logger logger;

		private static string[] messages;

		public OCSPResponseCriteriaMatcher()
		{
		}

		public virtual bool match(OCSPSearchCriteria aCriteria, EOCSPResponse aResponse)
		{
			EBasicOCSPResponse basicOCSPResponse = aResponse.getBasicOCSPResponse();
			EResponseData tbsResponseData = basicOCSPResponse.getTbsResponseData();

			// The key comparison runs only when the response names its responder by key (type 2),
			// so a response that uses the name form skips this check.
			if (aCriteria.getOCSPResponderIDByKey() != null && tbsResponseData.getResponderIDType() == 2)
			{
				if (!Arrays.equals(aCriteria.getOCSPResponderIDByKey(), tbsResponseData.getResponderIdByKey()))
				{
					logger.warn(messages[4]);
					return false;
				}
			}

			if (aCriteria.getOCSPResponderIDByName() != null && tbsResponseData.getResponderIDType() == 1)
			{
				if (!String.instancehelper_equals(aCriteria.getOCSPResponderIDByName(), (object)tbsResponseData.getResponderIdByName().stringValue()))
				{
					logger.warn(messages[1]);
					return false;
				}
			}

			// A producedAt mismatch is only logged and does not make the match fail.
			if ((object)aCriteria.getProducedAt() != null)
			{
				if (!basicOCSPResponse.getProducedAt().getTime().equals((object)aCriteria.getProducedAt()))
				{
					logger.warn(messages[2] + basicOCSPResponse.getProducedAt().getTime() + messages[0] + (object)aCriteria.getProducedAt());
				}
			}

			try
			{
				// The expected digest is accepted if it equals the hash of either the whole
				// encoded response or only the basic response.
				byte[] value3 = DigestUtil.digest(aCriteria.getDigestAlg(), aResponse.getEncoded());
				byte[] value4 = DigestUtil.digest(aCriteria.getDigestAlg(), basicOCSPResponse.getEncoded());
				if (!Arrays.equals(value3, aCriteria.getDigestValue()) && !Arrays.equals(value4, aCriteria.getDigestValue()))
				{
					logger.warn(messages[3]);
					return false;
				}
			}
			catch (System.Exception ex16)
			{
				// Only exceptions that map to a Java exception are handled: their stack trace is
				// printed and the match fails. Anything else is rethrown.
				Exception ex17 = ByteCodeHelper.MapException<Exception>(ex16, ByteCodeHelper.MapFlags.None);
				if (ex17 == null)
				{
					throw;
				}
				ex17.printStackTrace();
				return false;
			}
			return true;
		}

		static OCSPResponseCriteriaMatcher()
		{
			// The array size covers indexes 0 to 4, which match reads.
			messages = new string[5];
			messages[0] = Decode("jV4");
			messages[1] = Decode("\t\t}\"!8\u0012uv)#\u0008y70)\u00134!->\u00134$!9\u000B{8 /\t4? j\u0019mv*+\u0016q");
			messages[2] = Decode("\t\t}\"!8\u0012uv)#\u0008y70)\u00134!->\u00134$!9\u000B{87/[d$+.\u000Ew3 j\u001A`v");
			messages[3] = Decode("\t\t}\"!8\u0012uv #\u001Cq%0j\u0016}%)+\u000Fw>d=\u0012`>d8\u001Eg&+$\u0008qv #\u001Cq%0k[");
			messages[4] = Decode("\t\t}\"!8\u0012uv)#\u0008y70)\u00134!->\u00134$!9\u000B{8 /\t4? j\u0019mv//\u0002");
			logger = LoggerFactory.getLogger(ClassLiteral<OCSPResponseCriteriaMatcher>.Value);
		}

		/// <summary>
		/// Each character is XORed with one of five keys chosen by its index mod 5, so the key
		/// cycle restarts every fifth character. The result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = String.instancehelper_toCharArray(text);
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 0x4A;
					break;
				case 1:
					key = 0x7B;
					break;
				case 2:
					key = 0x14;
					break;
				case 3:
					key = 0x56;
					break;
				default:
					key = 0x44;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return String.instancehelper_intern(new string(chars));
		}
	}
}
