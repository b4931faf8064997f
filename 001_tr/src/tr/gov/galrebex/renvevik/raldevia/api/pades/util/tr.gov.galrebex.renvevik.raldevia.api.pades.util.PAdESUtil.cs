/*
 * Helpers for PDF signing: read a signature's signed byte ranges into a signable buffer, build a
 * signature appearance over a temporary file, rank and check signature and timestamp types, make
 * short random ids, clear signature fields and build certificate validation systems. The static
 * constructor fills the Strings table through Decode, and createAppearence and removeSignature
 * read that table. None of the methods share state except that table.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using com.itextpdf.text;
using com.itextpdf.text.io;
using com.itextpdf.text.pdf;
using java.io;
using java.lang;
using java.math;
using java.rmi.server;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.revocation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.signature.config;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using SignatureType = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.util
{
	public class PAdESUtil : Object
	{
		public static bool RevocationCheckedOnce;

		/// <summary>
		/// Filled once by the static constructor: entry 0 is the temp-file prefix used by
		/// createAppearence, and entry 1 is the message prefix used by removeSignature.
		/// </summary>
		private static readonly string[] Strings;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Signable getSignable(PdfReader reader, PdfDictionary v)
		{
			// The array holds offset/length pairs, which createRanged turns into one source that
			// covers only those regions of the file.
			PdfArray asArray = v.getAsArray(PdfName.ghy);
			RandomAccessFileOrArray safeFile = reader.getSafeFile();
			RASInputStream rASInputStream = null;
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			try
			{
				rASInputStream = new RASInputStream(new RandomAccessSourceFactory().createRanged(safeFile.createSourceView(), asArray.asLongArray()));
				byte[] array = new byte[8192];
				int num;
				// Copies in 8 KB chunks until read returns zero or less, so the buffer ends up
				// with the ranges joined in order.
				while ((num = rASInputStream.read(array, 0, array.Length)) > 0)
				{
					byteArrayOutputStream.write(array, 0, num);
				}
			}
			catch (System.Exception causeF01)
			{
				// MapException gives null for an exception it cannot map; that exception is
				// rethrown as is, and any other is wrapped.
				Exception cause = ByteCodeHelper.MapException<Exception>(causeF01, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				throw new ExceptionConverter(cause);
			}
			finally
			{
				// The stream is closed even when reading failed, and a failure to close is wrapped
				// as well.
				try
				{
					if (rASInputStream != null)
					{
						rASInputStream.close();
					}
				}
				catch (IOException causeF02)
				{
					throw new ExceptionConverter(causeF02);
				}
			}
			SignableBytes.NoOperation();
			return new SignableBytes(byteArrayOutputStream.toByteArray(), null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException" })]
		public static PdfSignatureAppearance createAppearence(PdfReader reader, VisibleSignature visibleSignature)
		{
			try
			{
				File file = File.createTempFile(Strings[0], null);
				// The stamper writes to the temporary file instead of a stream, and the true
				// argument makes it append to the existing document.
				PdfStamper pdfStamper = PdfStamper.createSignature(reader, null, '\0', file, true);
				PdfSignatureAppearance signatureAppearance = pdfStamper.getSignatureAppearance();
				// Without a visible signature, the appearance stays invisible and takes no
				// location or text.
				if (visibleSignature == null)
				{
					return signatureAppearance;
				}
				if (visibleSignature.getImage() != null)
				{
					signatureAppearance.setImage(Image.getInstance(visibleSignature.getImage()));
				}
				Position position = visibleSignature.getPosition();
				// If no position is given, an image, location and text can still be set, but no
				// rectangle or page is assigned.
				if (position != null)
				{
					signatureAppearance.setVisibleSignature(new Rectangle(position.getX(), position.getY(), position.getWidth(), position.getHeight()), position.getPage(), null);
				}
				signatureAppearance.setLocation(visibleSignature.getLocation());
				signatureAppearance.setLayer2Text(visibleSignature.getText());
				return signatureAppearance;
			}
			catch (System.Exception causeF05)
			{
				Exception q = ByteCodeHelper.MapException<Exception>(causeF05, ByteCodeHelper.MapFlags.None);
				if (q == null)
				{
					throw;
				}
				throw new SignatureRuntimeException(q);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isSupported(SignatureType type)
		{
			// Only mapped ordinals 1 to 5 count as supported, and GetLevel ranks the same five
			// values.
			switch (SignatureEnumMaps.SignatureTypeOrdinals[type.ordinal()])
			{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isPre(SignatureType from, SignatureType to)
		{
			// Unsupported types get level -1, so an unsupported from is earlier than any supported
			// to: from unmapped (-1) and to mapped 3 gives true. Two unsupported types give false.
			return GetLevel(from) < GetLevel(to);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int GetLevel(SignatureType type)
		{
			switch (SignatureEnumMaps.SignatureTypeOrdinals[type.ordinal()])
			{
			case 1:
				return 1;
			case 2:
				return 2;
			case 3:
				return 3;
			case 4:
				return 4;
			case 5:
				return 5;
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PAdESUtil()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CreateRandomId()
		{
			try
			{
				// Hashes the text of a fresh UID, so each call starts from a different input.
				byte[] array = DigestUtil.digest(DigestAlg.phu, java.lang.String.instancehelper_getBytes(new UID().toString()));
				// abs removes the sign that BigInteger reads from the top bit of the digest, and
				// leading zero digits are dropped in the hex text.
				string text = new BigInteger(array).abs().toString(16);
				// Keeps the last 8 hex digits, for example "…3fa91c07" becomes "3fa91c07".
				return text.Substring(text.Length - 8);
			}
			catch (System.Exception causeF01)
			{
				Exception q = ByteCodeHelper.MapException<Exception>(causeF01, ByteCodeHelper.MapFlags.None);
				if (q == null)
				{
					throw;
				}
				throw new RuntimeException(q);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void removeSignature(string fieldName, PdfStamper stamper)
		{
			bool num = stamper.getAcroFields().clearSignatureField(fieldName);
			// clearSignatureField reports false when the field could not be cleared, and that case
			// is raised as an error naming the field.
			if (!num)
			{
				string message = new StringBuilder().append(Strings[1]).append(fieldName).toString();
				throw new SignatureRuntimeException(message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ValidationSystem getCertValidationSystem(Config config, Calendar time, ECertificate certificate, bool useExternalResources)
		{
			CertValidationPolicies certificateValidationPolicies = config.getCertificateValidationPolicies();
			// The policy depends on the certificate, so different certificates can get different
			// validation systems.
			ValidationPolicy policyFor = certificateValidationPolicies.getPolicyFor(certificate);
			ValidationSystem validationSystem;
			try
			{
				validationSystem = CertificateValidation.createValidationSystem(policyFor);
			}
			catch (System.Exception causeF01)
			{
				Exception q = ByteCodeHelper.MapException<Exception>(causeF01, ByteCodeHelper.MapFlags.None);
				if (q == null)
				{
					throw;
				}
				throw new SignatureRuntimeException(q);
			}
			ValidationSystem validationSystem2 = validationSystem;
			// With external resources off, the clone's revocation checkers are pointed at the
			// clone and lose their finders. The clone also gets a find system that carries only
			// the original's trusted-certificate finders.
			if (!useExternalResources)
			{
				validationSystem2 = (ValidationSystem)validationSystem.clone();
				Iterator iterator = validationSystem2.getCheckSystem().getRevocationCheckers().iterator();
				while (iterator.hasNext())
				{
					RevocationChecker revocationChecker = (RevocationChecker)iterator.next();
					revocationChecker.setParentSystem(validationSystem2);
					revocationChecker.getFinders().clear();
				}
				FindSystem findSystem = new FindSystem();
				FindSystem findSystem2 = validationSystem.getFindSystem();
				findSystem.setTrustedCertificateFinders(findSystem2.getTrustedCertificateFinders());
				validationSystem2.setFindSystem(findSystem);
			}
			// The validation time is set on whichever system is returned, the clone or the
			// original.
			validationSystem2.setBaseValidationTime(time);
			return validationSystem2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isSupported(TimestampType type)
		{
			int num = SignatureEnumMaps.TimestampTypeOrdinals[type.ordinal()];
			// Only mapped ordinals 1 and 2 are supported timestamp types.
			return num == 1 || num == 2;
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// XORs each character with one of five masks, chosen by its position mod 5. Index
				// 7, for example, uses the mask for case 2. The result is interned.
				switch (i % 5)
				{
				case 0:
					mask = 26;
					break;
				case 1:
					mask = 4;
					break;
				case 2:
					mask = 105;
					break;
				case 3:
					mask = 71;
					break;
				default:
					mask = 7;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs before any static member is used, so Strings is filled before createAppearence or
		/// removeSignature read it.
		/// </summary>
		static PAdESUtil()
		{
			string[] array = new string[2];
			array[0] = Decode("j`\u000f");
			array[1] = Decode("芑袮蜵蠻而蠻蘵推莡蕾芪曷褮蜹蠠而\u82f1褮莡蠡袂芫");
			Strings = array;
		}
	}
}
