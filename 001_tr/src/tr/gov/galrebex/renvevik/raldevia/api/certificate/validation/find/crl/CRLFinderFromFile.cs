/*
 * Gathers certificate revocation lists from local disk. It reads an optional single-file parameter
 * and an optional directory parameter from mParameters, loads each file as an ECRL and returns
 * them together in one list. The certificate argument is not used. A failure that maps to a
 * java.lang.Exception is logged with the shared message and that file is skipped, so later files
 * are still tried; any other failure is rethrown.
 */
using IKVM.Runtime;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl
{
	public class CRLFinderFromFile : CRLFinder
	{
		private static readonly global::org.slf4j.Logger logger;

		private static readonly string[] Strings;

		static CRLFinderFromFile()
		{
			// Index 2 is the single-file parameter key, index 1 the directory key and index 0 the
			// error message both catch blocks log.
			Strings = new string[]
			{
				Decrypt("`\t\\\u000E:@\u0007AW(A\u0014[\u001E=M\rNW9M\nH\u001E(MFN\u001BŪJ\u0007B\u0016?ĕ"),
				Decrypt("@\u000FU\u001E5"),
				Decrypt("@\t\\\u000E:]\tC\u0002")
			};
			logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<CRLFinderFromFile>.Value);
		}

		public static void EnsureStaticInit()
		{
		}

		public CRLFinderFromFile()
		{
		}

		protected internal override global::java.util.List _findCRL(global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate
			 aCertificate)
		{
			global::java.util.ArrayList
				 vRetVal = new global::java.util.ArrayList();
			// With no parameters both blocks are skipped and an empty list is returned.
			if (mParameters != null)
			{
				string vCrlFile;
				if ((vCrlFile = mParameters.getParameterAsString(Strings[2])) != null)
				{
					try
					{
						vCrlFile = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.PathUtil.getRawPath(vCrlFile);
						global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL
							 vCrl = new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL(new global::java.io.File(vCrlFile));
						vRetVal.add(vCrl);
					}
					catch (global::System.Exception ex)
					{
						// A null mapping means the error has no Java exception form, so it is
						// rethrown rather than logged.
						global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (mapped == null)
						{
							throw;
						}

						logger.error(Strings[0], mapped);
					}
				}
			}
			if (mParameters != null)
			{
				string vCrlDirPath;
				if ((vCrlDirPath = mParameters.getParameterAsString(Strings[1])) != null)
				{
					vCrlDirPath = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.PathUtil.getRawPath(vCrlDirPath);

					global::java.io.File
						 vCrlDir = new global::java.io.File(vCrlDirPath);
					// list() returns null when the path is not a readable directory, and then
					// nothing is added.
					string[] vCrlFiles = vCrlDir.list();
					if (vCrlFiles != null)
					{
						for (int i = 0; i < vCrlFiles.Length; i++)
						{
							string vFileName = vCrlFiles[i];

							global::java.io.File vFile = new global::java.io.File(new global::java.lang.StringBuilder().append(vCrlDir).append(global::java.io.File.separator).append(vFileName).toString());
							// Subdirectories and other non-file entries are skipped without trying
							// to parse them.
							if (vFile.isFile())
							{
								try
								{
									vRetVal.add(new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL(vFile));
								}
								catch (global::System.Exception ex)
								{
									global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
									if (mapped == null)
									{
										throw;
									}

									logger.error(Strings[0], mapped);
								}
							}
						}
					}
				}
			}
			return vRetVal;
		}

		/// <summary>
		/// XORs each character with a key picked by its position modulo 5, so index 7 gives 7 % 5 =
		/// 2 and key 47. Running it twice gives back the input, and the result is interned.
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
						key = 102;
						break;
					case 2:
						key = 47;
						break;
					case 3:
						key = 119;
						break;
					default:
						key = 91;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
