/*
 * Collects certificates from the local file system as a CertificateFinder. _findCertificate reads
 * two path parameters from the inherited mParameters. It loads one certificate from the first path
 * and one from each regular file in the directory named by the second, and returns them all in one
 * list. The parameter keys and the error message are made once by Decode in the static constructor
 * and kept in texts, next to a class-wide logger. A file that fails to load is logged and skipped,
 * so one bad file does not stop the rest.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace tr
{
	namespace gov
	{
		namespace galrebex
		{
			namespace renvevik
			{
				namespace raldevia
				{
					namespace api
					{
						namespace certificate
						{
							namespace validation
							{
								namespace find
								{
									namespace certificate
									{
										public class CertificateFinderFromFile : global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.CertificateFinder
										{
											private static org.slf4j.Logger logger;

											/// <summary>
											/// Holds the decoded strings: indexes 0 and 1 are the
											/// parameter keys read in _findCertificate, and index 2
											/// is the message logged when a file cannot be loaded.
											/// </summary>
											private static string[] texts;

											[MethodImpl(MethodImplOptions.NoInlining)]
											public static void InitializeFileFinder()
											{
											}
											
											/// <summary>
											/// Runs once, before the class is first used, so texts
											/// and logger are set before _findCertificate reads
											/// them.
											/// </summary>
											static CertificateFinderFromFile()
											{
												string[] val = new string[3];
												val[0] = Decode("_/ppxB/o|");
												val[1] = Decode("_)y`w");
												val[2] = Decode("\u007F/ppx_!m)j^2w`\u007FR+b){R,d`jR`beĨU!nh}Ċ");
												texts = val;
												logger = org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<CertificateFinderFromFile>.Value);
											}

											/// <summary>
											/// Each character is XORed with one of five masks
											/// picked by its index modulo 5. Index 7 (7 % 5 = 2)
											/// uses mask 3, and index 10 wraps back to mask 59.
											/// Because XOR undoes itself, running the result
											/// through Decode again gives back the input. The
											/// result is interned so equal strings share one
											/// instance.
											/// </summary>
											private static string Decode(string encoded)
											{
												char[] array = encoded.ToCharArray();
												for (int i = 0; i < array.Length; i++)
												{
													int mask;
													switch (i % 5)
													{
														case 0:
															mask = 59;
															break;
														case 1:
															mask = 64;
															break;
														case 2:
															mask = 3;
															break;
														case 3:
															mask = 9;
															break;
														default:
															mask = 25;
															break;
													}
													array[i] = (char)(array[i] ^ mask);
												}
												return string.Intern(new string(array));
											}
											
											[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
											[MethodImpl(MethodImplOptions.NoInlining)]
											protected internal override global::java.util.List _findCertificate(global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSertifika)
											{
												// The list is built from parameters alone and the
												// certificate argument is never read. With no
												// parameters, or with neither key set, the method
												// returns an empty list rather than null.
												global::java.util.ArrayList alinanList = new global::java.util.ArrayList();
												if (mParameters != null)
												{
													string parameterAsString = mParameters.getParameterAsString(texts[0]);
													if (parameterAsString != null)
													{
														try
														{
															// The configured path goes through
															// PathUtil.getRawPath before a java.io.File is built
															// from it.
															string text = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.PathUtil.getRawPath(parameterAsString);
															
															alinanList.add(new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(new global::java.io.File(text)));
														}
														catch (global::System.Exception val)
														{
															// MapException converts the caught .NET exception to
															// java.lang.Exception. A null result means it does
															// not map to one, so it is rethrown unchanged
															// instead of being logged and swallowed.
															global::java.lang.Exception ex = ByteCodeHelper.MapException<global::java.lang.Exception>(val, ByteCodeHelper.MapFlags.None);
															if (ex == null)
															{
																throw;
															}
															logger.error(texts[2], ex);
														}
													}
												}
												// This step runs whether or not the single-file step
												// succeeded, and nothing removes duplicates. A file
												// named by the first parameter that also sits in
												// this directory is added twice.
												if (mParameters != null)
												{
													string parameterAsString2 = mParameters.getParameterAsString(texts[1]);
													if (parameterAsString2 != null)
													{
														string text2 = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.PathUtil.getRawPath(parameterAsString2);
														global::java.io.File file = new global::java.io.File(text2);
														// File.list returns null when the path is not a
														// readable directory, and this step then adds
														// nothing.
														string[] array = file.list();
														if (array != null)
														{
															string[] array2 = array;
															int num = array2.Length;
															for (int i = 0; i < num; i++)
															{
																string text3 = array2[i];
																// Each entry is only a name, so the full path is
																// rebuilt by joining the directory, the platform
																// separator and the name.
																global::java.io.File file2 = new global::java.io.File(new global::java.lang.StringBuilder().append(file).append(global::java.io.File.separator).append(text3).toString());
																// Subdirectories and other non-regular entries are
																// skipped, and the scan does not recurse.
																if (file2.isFile())
																{
																	try
																	{
																		alinanList.add(new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(file2));
																	}
																	catch (global::System.Exception val3)
																	{
																		global::java.lang.Exception ex3 = ByteCodeHelper.MapException<global::java.lang.Exception>(val3, ByteCodeHelper.MapFlags.None);
																		if (ex3 == null)
																		{
																			throw;
																		}
																		// Logging each failed entry keeps the loop going, so
																		// the returned list holds only the files that
																		// parsed.
																		logger.error(texts[2], ex3);
																	}
																}
															}
														}
													}
												}
												return alinanList;
											}
											
											[MethodImpl(MethodImplOptions.NoInlining)]
											public CertificateFinderFromFile()
											{
											}
											
											[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
											[MethodImpl(MethodImplOptions.NoInlining)]
											protected internal override global::java.util.List _findCertificate()
											{
												// Passes null, which the other overload never reads,
												// so both overloads return the same list.
												return _findCertificate(null);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
