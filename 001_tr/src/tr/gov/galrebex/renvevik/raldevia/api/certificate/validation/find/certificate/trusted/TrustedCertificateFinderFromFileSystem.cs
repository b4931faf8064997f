/*
 * Collects trusted certificates from the local file system and builds a new list on every call,
 * with no caching. It reads two string parameters from mParameters: one names a single certificate
 * file, the other a directory whose regular files are each parsed as a certificate. Both paths
 * pass through PathUtil.getRawPath first. A file that fails to parse is logged and skipped, so the
 * result holds only the certificates that loaded, possibly none.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.io;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.trusted
{
	public class TrustedCertificateFinderFromFileSystem : TrustedCertificateFinder
	{
		/// <summary>
		/// DecodeMessage cycles through these five values, XORing them with the characters of each
		/// stored message string.
		/// </summary>
		private static readonly int[] MessageKey = { 113, 116, 24, 94, 48 };

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TriggerStaticInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TrustedCertificateFinderFromFileSystem()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		protected internal override List _findTrustedCertificate()
		{
			// With mParameters null, both steps below are skipped and this list is returned empty.
			ArrayList certificates = new ArrayList();
			string certificatePath;
			// messages[4] is the key for the single-file parameter; if it has no value, this step
			// is skipped.
			if (mParameters != null && (certificatePath = mParameters.getParameterAsString(messages[4])) != null)
			{
				try
				{
					certificatePath = PathUtil.getRawPath(certificatePath);
					certificates.add(new ECertificate(new File(certificatePath)));
				}
				catch (global::System.Exception ex)
				{
					java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					if (mapped == null)
					{
						throw;
					}
					// The log text is messages[3], then the path, then messages[0]. The path is
					// the resolved one unless getRawPath itself threw.
					logger.error(new java.lang.StringBuilder().append(messages[3]).append(certificatePath).append(messages[0]).toString(), mapped);
				}
			}
			string directoryPath;
			// The directory parameter, keyed by messages[1], is handled on its own, so both
			// sources can add to the same list.
			if (mParameters != null && (directoryPath = mParameters.getParameterAsString(messages[1])) != null)
			{
				directoryPath = PathUtil.getRawPath(directoryPath);
				File directory = new File(directoryPath);
				// File.list returns null when the path is not a readable directory, and then
				// nothing is added.
				string[] fileNames = directory.list();
				if (fileNames != null)
				{
					foreach (string fileName in fileNames)
					{
						// Only direct entries are examined: subdirectories fail isFile and are not
						// searched.
						File file = new File(new java.lang.StringBuilder().append(directory).append(File.separator).append(fileName).toString());
						if (file.isFile())
						{
							try
							{
								certificates.add(new ECertificate(file));
							}
							catch (global::System.Exception ex)
							{
								// A non-mappable exception is rethrown and the whole result is
								// lost; any other is logged, and the loop moves to the next entry.
								java.lang.Exception mapped = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
								if (mapped == null)
								{
									throw;
								}
								logger.error(messages[2], mapped);
							}
						}
					}
				}
			}
			return certificates;
		}

		/// <summary>
		/// XORs character i with MessageKey[i % 5] and interns the result; applying the same key
		/// twice gives back the input.
		/// </summary>
		private static string DecodeMessage(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ MessageKey[i % 5]);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The base statics are set up first, then the message table, which holds both parameter
		/// keys and the log texts, and then the logger.
		/// </summary>
		static TrustedCertificateFinderFromFileSystem()
		{
			TrustedCertificateFinder.InitializeStatics();
			string[] texts = new string[5];
			texts[0] = DecodeMessage("");
			texts[1] = DecodeMessage("\u0015\u001Db7^");
			texts[2] = DecodeMessage("");
			texts[3] = DecodeMessage("");
			texts[4] = DecodeMessage("\u0015\u001Bk'Q\u0008\u001Bt+");
			messages = texts;
			logger = LoggerFactory.getLogger(ClassLiteral<TrustedCertificateFinderFromFileSystem>.Value);
		}
	}
}
