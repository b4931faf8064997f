/*
 * Classifies an OCSP response as VALID, INVALID or FAILURE, logging a fixed debug message on each
 * call. check wraps the response in an OCSPResponseStatusInfo and runs the check system only when
 * the response status is 0. It then returns that same wrapper with its status set. The static
 * constructor builds the message and the slf4j logger before any check runs.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp
{
	public class OCSPResponseController : java.lang.Object
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		private static org.slf4j.Logger logger;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		private static string debugMessage;

		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeOcspStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OCSPResponseController()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"
		})]
		public virtual OCSPResponseStatusInfo check(ValidationSystem aValidationSystem, tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse aOCSPResponse)
		{
			logger.debug(debugMessage);
			var oCSPResponseStatusInfo = new OCSPResponseStatusInfo(aOCSPResponse);
			// In OCSP, status 0 means a successful response; any other code skips path checking
			// and is reported as FAILURE.
			if (aOCSPResponse.getResponseStatus() == 0)
			{
				var checkSystem = aValidationSystem.getCheckSystem();
				// The check system receives the same wrapper that is marked afterwards, and any
				// result other than VALID becomes INVALID.
				var pathValidationResult = checkSystem.checkOCSPResponse(oCSPResponseStatusInfo, aOCSPResponse);
				if (pathValidationResult == PathValidationResult.VALID)
				{
					oCSPResponseStatusInfo.setOCSPResponseStatus(OCSPResponseStatusInfo.OCSPResponseStatus.VALID);
				}
				else
				{
					oCSPResponseStatusInfo.setOCSPResponseStatus(OCSPResponseStatusInfo.OCSPResponseStatus.INVALID);
				}
			}
			else
			{
				oCSPResponseStatusInfo.setOCSPResponseStatus(OCSPResponseStatusInfo.OCSPResponseStatus.FAILURE);
			}
			return oCSPResponseStatusInfo;
		}

		static OCSPResponseController()
		{
			// The message is stored encoded and restored by XORing each character with a key
			// picked by index modulo 5, cycling through 22, 9, 40, 68 and 41. For example, index 7
			// gives 7 % 5 = 2, so its key is 40.
			var charArray = "YJ{\u0014\tul^%Kħ)C+Gb{G(Õ6pI4ĘzhK%B".ToCharArray();
			for (int index = 0; index < charArray.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 22;
						break;
					case 1:
						key = 9;
						break;
					case 2:
						key = 40;
						break;
					case 3:
						key = 68;
						break;
					default:
						key = 41;
						break;
				}
				charArray[index] = (char)(charArray[index] ^ key);
			}
			// The decoded text is interned as a Java string before it is stored.
			debugMessage = java.lang.String.instancehelper_intern(new string(charArray));
			logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.ocsp.OCSPResponseController>.Value);
		}
	}
}
