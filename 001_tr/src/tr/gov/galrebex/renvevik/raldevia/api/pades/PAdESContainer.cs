/*
 * Reads and extends PDF documents that carry embedded signatures, and exposes each signature as a
 * PAdESSignature in rootSignatures. read opens the PDF with the shared reader, walks its signature
 * fields, parses each field's contents as a CAdES container, and appends one signature per field.
 * createSignature builds the first new signature on that reader, and each later one on the temp
 * file of the last signature, so signatures stack on earlier output. write copies the last
 * signature's temp file out. ResolveSignatureType derives an overall level from the order of
 * signatures and timestamps.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using com.itextpdf.text.pdf;
using java.io;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.pades.core;
using tr.gov.galrebex.renvevik.raldevia.api.pades.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades
{
	public class PAdESContainer : AbstractSignatureContainer
	{
		public PAdESContainer()
		{
		}

		public PAdESContainer(Context context)
		{
			this.context = context;
		}

		public override Signature createSignature(ECertificate certificate)
		{
			try
			{
				PdfReader pdfReader = this.reader;
				int length = this.rootSignatures.size();
				bool flag = length > 0;
				if (flag)
				{
					// Once signatures exist, the new one is built on the output already produced
					// by the last signature rather than on the original document, so earlier
					// signatures are kept.
					PAdESSignature lastSignature = (PAdESSignature)this.rootSignatures.get(this.rootSignatures.size() - 1);
					InputStream tempFile = lastSignature.getTempFile();
					pdfReader = new PdfReader(tempFile);
				}
				// The index passed is the list size before the add, so it is the new signature's
				// position in rootSignatures.
				PAdESSignature rootPAdESSignature = new PAdESSignature(this, pdfReader, certificate, this.rootSignatures.size());
				this.rootSignatures.add(rootPAdESSignature);
				return rootPAdESSignature;
			}
			catch (System.Exception ex)
			{
				// A non-null mapped Java exception is wrapped in SignatureRuntimeException;
				// anything that does not map is rethrown unchanged.
				java.lang.Exception obj = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				bool flag = obj == null;
				if (flag)
				{
					throw;
				}
				throw new SignatureRuntimeException(obj);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		public override void addExternalSignature(Signature signature)
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException();
		}

		public override List getSignatures()
		{
			return this.rootSignatures;
		}

		public override SignatureFormat getSignatureFormat()
		{
			return SignatureFormat.PadesValue;
		}

		public override SignaturePackage getPackage()
		{
			// No package applies, so callers get null rather than an object.
			return null;
		}

		public override ContainerValidationResult verifyAll()
		{
			return base.verifyAll();
		}

		public override void setContext(Context context)
		{
			this.context = context;
		}

		public override Context getContext()
		{
			return this.context;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		public override bool isSignatureContainer(InputStream stream)
		{
			try
			{
				// Only the first HeaderLength bytes are read and compared against PdfHeader. The
				// return value of read is not checked, so a short stream leaves trailing zeros in
				// the array.
				byte[] array = new byte[HeaderLength];
				stream.read(array, 0, HeaderLength);
				int num = 0;
				foreach (byte b in array)
				{
					// The length check runs before the byte comparison. If the first four bytes
					// match PdfHeader, the fifth pass returns true without comparing the fifth
					// byte.
					bool flag2 = num == PAdESContainer.PdfHeader.Length - 1;
					if (flag2)
					{
						return true;
					}
					int num2 = (int)((sbyte)PAdESContainer.PdfHeader[num]);
					bool flag3 = (int)((sbyte)b) != num2;
					if (flag3)
					{
						break;
					}
					num++;
				}
			}
			catch (System.Exception ex)
			{
				java.lang.Exception obj = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				bool flag2 = obj == null;
				if (flag2)
				{
					throw;
				}
				throw new SignatureException(obj);
			}
			return false;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		public override void detachSignature(Signature signature)
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		public override void read(InputStream stream)
		{
			try
			{
				// Replaces the shared reader, which createSignature then uses for a container that
				// has no signatures yet. Each call appends to rootSignatures without clearing it.
				this.reader = new PdfReader(stream);
				AcroFields acroFields = this.reader.getAcroFields();
				ArrayList signatureNames = acroFields.getSignatureNames();
				Iterator iterator = ((List)signatureNames).iterator();
				while (iterator.hasNext())
				{
					string text = (string)iterator.next();
					PdfDictionary signatureDictionary = acroFields.getSignatureDictionary(text);
					bool flag2 = signatureDictionary == null;
					if (flag2)
					{
						// Fields whose signature dictionary cannot be obtained are skipped.
						continue;
					}
					PdfName pdfName = signatureDictionary.getAsName(PdfName.SUBFILTER);
					PdfString pdfString = signatureDictionary.getAsString(PdfName.CONTENTS);
					byte[] originalBytes = pdfString.getOriginalBytes();
					PAdESContainer.logger.debug(PAdESContainer.Messages[1], text);
					PAdESContainer.logger.debug(PAdESContainer.Messages[0], pdfName.toString());
					// The SubFilter name decides the kind of signature: RFC 3161 marks a document
					// timestamp. The detached flag is only logged.
					bool isTimestamp = PdfName.ETSI_RFC3161.equals(pdfName);
					bool isDetached = PdfName.ETSI_CADES_DETACHED.equals(pdfName);
					PAdESContainer.logger.debug(PAdESContainer.Messages[3], java.lang.Boolean.valueOf(isDetached));
					PAdESContainer.logger.debug(PAdESContainer.Messages[2], java.lang.Boolean.valueOf(isTimestamp));
					// The context is cloned for each signature, so the signed bytes set here do
					// not leak into the shared context or into other signatures.
					Context context = this.context.clone();
					context.setData(PAdESUtil.getSignable(this.reader, signatureDictionary));
					// The raw Contents bytes are parsed as a CAdES container. The signed data
					// comes through the cloned context.
					SignatureContainer innerContainer = SignatureFactory.readContainer(SignatureFormat.CadesValue, new ByteArrayInputStream(originalBytes), context);
					PAdESSignature padessignature = new PAdESSignature(text, this.reader, acroFields, signatureDictionary, this, innerContainer, signatureNames.indexOf(text), isTimestamp);
					DocSecurityStore securityStore = padessignature.getSecurityStore();
					bool flag5 = securityStore != null;
					if (flag5)
					{
						PAdESContainer.logger.debug(securityStore.toStringInternal());
					}
					this.rootSignatures.add(padessignature);
				}
			}
			catch (IOException ex)
			{
				// Only IOException is caught here and wrapped in SignatureException. Other
				// failures propagate as they are.
				IOException ex2 = ByteCodeHelper.MapException<IOException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				throw new SignatureException(ex2);
			}
		}

		/// <summary>
		/// Signatures are visited in list order, starting from ES_BES. A timestamp after ES_XL
		/// returns ES_A at once, and a timestamp after ES_T raises the level to ES_XL. A
		/// non-timestamp ES_BES or ES_EPES signature leaves the level unchanged. Anything else sets
		/// ES_T, or ES_XL when it has a security store. Example: a BES signature followed by a
		/// timestamp with no store gives BES, then ES_T.
		/// </summary>
		internal virtual SignatureType ResolveSignatureType()
		{
			SignatureType result = SignatureType.ES_BES;
			for (int num2 = 0; num2 < this.rootSignatures.size(); num2++)
			{
				PAdESSignature padessignature = (PAdESSignature)this.rootSignatures.get(num2);
				SignatureType signatureType = ((Signature)padessignature.getUnderlyingObject()).getSignatureType();
				if (result == SignatureType.ES_XL && padessignature.isTimestamp())
				{
					return SignatureType.ES_A;
				}
				if (result == SignatureType.ES_T && padessignature.isTimestamp())
				{
					result = SignatureType.ES_XL;
					continue;
				}
				bool flag2 = !padessignature.isTimestamp();
				if (flag2 && (signatureType == SignatureType.ES_BES || signatureType == SignatureType.ES_EPES))
				{
					continue;
				}
				result = SignatureType.ES_T;
				bool flag4 = padessignature.getSecurityStore() != null;
				if (flag4)
				{
					result = SignatureType.ES_XL;
				}
			}
			return result;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException" })]
		public override void write(OutputStream stream)
		{
			try
			{
				// Writes only the output of the last signature, which already contains the earlier
				// ones. The list must not be empty, or the get call fails and is wrapped as
				// SignatureException.
				PAdESSignature lastSignedAndUnwrittenSignature = (PAdESSignature)this.rootSignatures.get(this.rootSignatures.size() - 1);
				StreamUtil.copy(lastSignedAndUnwrittenSignature.getTempFile(), stream);
			}
			catch (System.Exception ex)
			{
				java.lang.Exception obj = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				bool flag = obj == null;
				if (flag)
				{
					throw;
				}
				throw new SignatureException(obj);
			}
		}

		public override object getUnderlyingObject()
		{
			return this;
		}

		static PAdESContainer()
		{
			// Log message templates, indexed by the debug calls in read.
			PAdESContainer.Messages = new string[]
			{
				PAdESContainer.Decode("eSk\u0019nZRl\r=\u0016]t"),
				PAdESContainer.Decode("eOn\u0011fBS{\u001A=\u0016]t"),
				PAdESContainer.Decode("bOd\u001AtBGd\u000F=\u0016]t"),
				PAdESContainer.Decode("ugm:T\u000C\u0006r\u0002")
			};
			PAdESContainer.logger = LoggerFactory.getLogger(ClassLiteral<PAdESContainer>.Value);
			PAdESContainer.PdfHeader = new byte[] { 37, 80, 68, 70, 45 };
		}

		/// <summary>
		/// Each character is XORed with one of five keys chosen by its position modulo 5. The
		/// result is interned.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 54;
					break;
				case 1:
					key = 38;
					break;
				case 2:
					key = 9;
					break;
				case 3:
					key = 127;
					break;
				default:
					key = 7;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		private static Logger logger;

		private Context context;

		/// <summary>
		/// Set by read. It is the base document for the first signature that createSignature makes.
		/// </summary>
		private PdfReader reader;

		private const int HeaderLength = 5;

		private static byte[] PdfHeader;

		private static string[] Messages;
	}
}
