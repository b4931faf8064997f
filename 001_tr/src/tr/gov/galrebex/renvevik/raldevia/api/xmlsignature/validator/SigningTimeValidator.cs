/*
 * Checks whether the signing time in an XML signature's signed properties falls within the signer
 * certificate's validity period, and returns the outcome as a ValidationResult. validate goes from
 * the qualifying properties down to the signed signature properties, then compares the signing
 * time with notBefore and notAfter. It logs a warning and returns one when the time falls outside
 * that period. The static constructor fills the message array through Decode, and the entries are
 * translated with I18n when a result is built.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using java.lang;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class SigningTimeValidator : Object, Validator
	{
		private static Logger log;

		private static readonly string[] messages;

		/// <summary>
		/// Returns a valid result built with messages[0] when there are no qualifying or signed
		/// properties. It returns a valid result built with messages[2] when the signing time is
		/// absent or in range, and a warning built with messages[4] otherwise; messages[3] is the
		/// second argument in all three cases.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ValidationResult validate(XMLSignature aSignature, ECertificate certificate)
		{
			QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			if (qualifyingProperties != null)
			{
				SignedProperties signedProperties = qualifyingProperties.getSignedProperties();
				if (signedProperties != null)
				{
					SignedSignatureProperties signedSignatureProperties = signedProperties.getSignedSignatureProperties();
					if (signedSignatureProperties.getSigningTime() != null)
					{
						Calendar notBefore = certificate.getNotBefore();
						Calendar notAfter = certificate.getNotAfter();
						GregorianCalendar gregorianCalendar = signedSignatureProperties.getSigningTime().toGregorianCalendar();
						// before and after are strict comparisons, so a signing time exactly equal
						// to notBefore or notAfter counts as inside the period, while one second
						// before notBefore gives a warning.
						if (gregorianCalendar.before(notBefore) || gregorianCalendar.after(notAfter))
						{
							string msg = I18n.translate(SigningTimeValidator.messages[4], new object[0]);
							SigningTimeValidator.log.warn(msg);
							ValidationResult.InitializeStatics();
							return new ValidationResult(ValidationResultType.WarningResult, I18n.translate(SigningTimeValidator.messages[3], new object[0]), msg, null, Object.instancehelper_getClass(this));
						}
					}
					// Reached both when no signing time is present and when it lies within the
					// validity period.
					SigningTimeValidator.log.debug(SigningTimeValidator.messages[1]);
					ValidationResult.InitializeStatics();
					return new ValidationResult(ValidationResultType.ValidResult, I18n.translate(SigningTimeValidator.messages[3], new object[0]), I18n.translate(SigningTimeValidator.messages[2], new object[0]), null, Object.instancehelper_getClass(this));
				}
			}
			ValidationResult.InitializeStatics();
			return new ValidationResult(ValidationResultType.ValidResult, I18n.translate(SigningTimeValidator.messages[3], new object[0]), I18n.translate(SigningTimeValidator.messages[0], new object[0]), null, Object.instancehelper_getClass(this));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			// Uses the runtime class, so a subclass reports its own simple name.
			return Object.instancehelper_getClass(this).getSimpleName();
		}

		/// <summary>
		/// XORs character i with the (i mod 5)th value of a repeating five-value key, so applying
		/// it twice returns the input; the result is interned.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 68;
					break;
				case 1:
					key = 17;
					break;
				case 2:
					key = 76;
					break;
				case 3:
					key = 101;
					break;
				default:
					key = 47;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static SigningTimeValidator()
		{
			// Indices 0 to 4 are the only entries validate reads.
			string[] array = new string[5];
			array[0] = Decode("2p \u000CK%e%\nAjb%\u0002A-\u007F+1F)tb\u000B@0W#\u0010A ");
			array[1] = Decode("\u0017x+\u000BF*vl&J6e%\u0003F'p8\0\u000F-bl\u0008N0r$\u000CA#1\u001F\u000CH*t(E\u007F6~<\0]0hb");
			array[2] = Decode("2p \u000CK%e%\nAjb%\u0002A-\u007F+1F)tb\u0013N(x(");
			array[3] = Decode("2p \u000CK%e%\nAjr$\0L/??\u000CH*x\"\u0002{-|)");
			array[4] = Decode("2p \u000CK%e%\nAjb%\u0002A-\u007F+1F)tb\u000B@0F%\u0011G-\u007F\u000F\0]0x*\u000CL%e)5J6x#\u0001");
			SigningTimeValidator.messages = array;
			SigningTimeValidator.log = LoggerFactory.getLogger(ClassLiteral<SigningTimeValidator>.Value);
		}
	}
}
