/*
 * Checks each data object format in a signature's signed properties against the signed data it
 * describes. validate walks from the qualifying properties down to the signed data object
 * properties. It maps each format's object reference to a SignedInfo Reference by Id and, for
 * same-document references, compares the MIME type and encoding of the matching XMLObject with
 * those in the format. The first failure ends the run with an invalid result; otherwise a valid
 * result is returned. Message keys are built once in the static constructor and shared by all
 * instances.
 */
using IKVM.Attributes;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator
{
	public class DataObjectFormatValidator : Object, Validator
	{
		private static org.slf4j.Logger logger;

		/// <summary>
		/// Translation keys used by index 0 to 5 in validate; filled by the static constructor
		/// before any instance can run.
		/// </summary>
		private static string[] messageKeys;

		public DataObjectFormatValidator()
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual ValidationResult validate(XMLSignature aSignature, ECertificate certificate)
		{
			QualifyingProperties qualifyingProperties = aSignature.getQualifyingProperties();
			if (qualifyingProperties == null)
			{
				return null;
			}
			SignedProperties signedProperties = qualifyingProperties.getSignedProperties();
			if (signedProperties == null)
			{
				return null;
			}
			SignedDataObjectProperties signedDataObjectProperties = signedProperties.getSignedDataObjectProperties();
			if (signedDataObjectProperties == null)
			{
				return null;
			}
			int formatCount = signedDataObjectProperties.getDataObjectFormatCount();
			if (formatCount <= 0)
			{
				return null;
			}
			// Formats are checked in order, and the first invalid one returns at once, so later
			// formats are not examined.
			for (int num2 = 0; num2 < formatCount; num2++)
			{
				DataObjectFormat dataObjectFormat = signedDataObjectProperties.getDataObjectFormat(num2);
				string objectReference = dataObjectFormat.getObjectReference();
				// Drops the first character of the object reference, so "#ref1" is matched against
				// the Id "ref1".
				string text = String.instancehelper_substring(objectReference, 1);
				Reference reference = null;
				SignedInfo signedInfo = aSignature.getSignedInfo();
				// Takes the first Reference whose Id equals the trimmed value; references without
				// an Id are skipped.
				for (int num3 = 0; num3 < signedInfo.getReferenceCount(); num3++)
				{
					Reference reference2 = signedInfo.getReference(num3);
					if (reference2.getId() != null && String.instancehelper_equals(reference2.getId(), text))
					{
						reference = reference2;
						break;
					}
				}
				string text2;
				// A format that points at no Reference makes the whole signature invalid.
				if (reference == null)
				{
					text2 = I18n.translate(messageKeys[3], new object[0]);
					logger.warn(text2);
					return new ValidationResult(ValidationResultType.InvalidResult, I18n.translate(messageKeys[5], new object[0]), text2, null, Object.instancehelper_getClass(this));
				}
				// Only URIs starting with '#' are compared; any other URI, or a '#' URI that
				// matches no object Id, passes this format unchecked.
				if (String.instancehelper_startsWith(reference.getURI(), "#"))
				{
					text2 = String.instancehelper_substring(reference.getURI(), 1);
					for (int num4 = 0; num4 < aSignature.getObjectCount(); num4++)
					{
						XMLObject xmlObject = aSignature.getObject(num4);
						if (String.instancehelper_equals(text2, xmlObject.getId()))
						{
							logger.debug(messageKeys[2]);
							string text3 = xmlObject.getMIMEType();
							string mimeType = dataObjectFormat.getMIMEType();
							// A null object MIME type skips the check. Case is ignored, so
							// "text/XML" matches "text/xml", but a null format MIME type against a
							// non-null object one counts as a mismatch.
							if (text3 != null && !String.instancehelper_equalsIgnoreCase(text3, mimeType))
							{
								string mimeMessage = I18n.translate(messageKeys[0], new object[] { mimeType, text3 });
								logger.warn(mimeMessage);
								return new ValidationResult(ValidationResultType.InvalidResult, mimeMessage, I18n.translate(messageKeys[5], new object[0]), null, Object.instancehelper_getClass(this));
							}
							string text4 = xmlObject.getEncoding();
							string encoding = dataObjectFormat.getEncoding();
							// Same rule as the MIME check: skipped when the object has no
							// encoding, otherwise compared without case.
							if (text4 != null && !String.instancehelper_equalsIgnoreCase(text4, encoding))
							{
								string encodingMessage = I18n.translate(messageKeys[1], new object[] { encoding, text4 });
								logger.warn(encodingMessage);
								return new ValidationResult(ValidationResultType.InvalidResult, encodingMessage, I18n.translate(messageKeys[5], new object[0]), null, Object.instancehelper_getClass(this));
							}
						}
					}
				}
			}
			// Reached only when every format either passed or was skipped.
			return new ValidationResult(ValidationResultType.ValidResult, I18n.translate(messageKeys[5], new object[0]), I18n.translate(messageKeys[4], new object[0]), null, Object.instancehelper_getClass(this));
		}

		public virtual string getName()
		{
			return Object.instancehelper_getClass(this).getSimpleName();
		}

		/// <summary>
		/// Each character is XORed with a mask that cycles every five positions, chosen by i % 5.
		/// Running it twice restores the input, and the result is interned.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 28;
					break;
				case 1:
					mask = 6;
					break;
				case 2:
					mask = 75;
					break;
				case 3:
					mask = 92;
					break;
				default:
					mask = 96;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return String.instancehelper_intern(new string(chars));
		}

		/// <summary>
		/// Fills messageKeys in index order and creates the class logger once, before validate can
		/// use either.
		/// </summary>
		static DataObjectFormatValidator()
		{
			string[] array = new string[6];
			array[0] = Decode("jg'5\u0004}r\"3\u000E2b*(\u0001Sd!9\u0003h@$.\r}re1\tqc\u00065\u0013qg??\u0008");
			array[1] = Decode("jg'5\u0004}r\"3\u000E2b*(\u0001Sd!9\u0003h@$.\r}re9\u000E\u007Fi/5\u000E{K\"/\r}r(4");
			array[2] = Decode("Nc-9\u0012yh(9\u0004<b*(\u0001<d.0\u000Fra8|\u0014s&$>\nye?|");
			array[3] = Decode("jg'5\u0004}r\"3\u000E2b*(\u0001Sd!9\u0003h@$.\r}re2\u000FNc-9\u0012yh(9");
			array[4] = Decode("jg'5\u0004}r\"3\u000E2b*(\u0001Sd!9\u0003h@$.\r}re*\u0001po/");
			array[5] = Decode("jg'5\u0004}r\"3\u000E2e#9\u0003w(/=\u0014}I)6\u0005\u007Fr\r3\u0012qg?");
			messageKeys = array;
			logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<DataObjectFormatValidator>.Value);
		}
	}
}
