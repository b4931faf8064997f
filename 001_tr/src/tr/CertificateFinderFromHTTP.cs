/*
 * Fetches certificates over HTTP from the addresses in a certificate's Authority Information
 * Access extension, by overriding the two hooks of CertificateFinderFromAIA. _getAddresses picks
 * the HTTP entries from that extension. _getCertificate downloads and parses the certificate at
 * one such address. The parameter key and the log message come from Decode in the static
 * constructor, and a class-wide logger records failed fetches at debug level.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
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
										public class CertificateFinderFromHTTP : global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.CertificateFinderFromAIA
										{
											private static org.slf4j.Logger logger;

											/// <summary>
											/// Index 0 is the key of the parameter passed to the
											/// download call, and index 1 is the debug message for
											/// a failed fetch.
											/// </summary>
											private static string[] texts;

											[MethodImpl(MethodImplOptions.NoInlining)]
											public static void InitializeHttpFinder()
											{
											}

											[MethodImpl(MethodImplOptions.NoInlining)]
											public CertificateFinderFromHTTP()
											{
											}
											
											/// <summary>
											/// Fills texts and logger once, before any instance
											/// method can use them.
											/// </summary>
											static CertificateFinderFromHTTP()
											{
												string[] val = new string[2];
												val[0] = Decode("");
												val[1] = Decode("");
												texts = val;
												logger = org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<CertificateFinderFromHTTP>.Value);
											}

											/// <summary>
											/// Uses the same position-based XOR as the file finder
											/// but with its own masks. Character i is XORed with
											/// 97, 59, 33, 117 or 79 for i % 5 = 0 to 4, so index 6
											/// (6 % 5 = 1) uses 59. The output is interned.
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
															mask = 97;
															break;
														case 1:
															mask = 59;
															break;
														case 2:
															mask = 33;
															break;
														case 3:
															mask = 117;
															break;
														default:
															mask = 79;
															break;
													}
													array[i] = (char)(array[i] ^ mask);
												}
												return string.Intern(new string(array));
											}
											
											[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;)Ljava/util/List<Ljava/lang/String;>;")]
											[MethodImpl(MethodImplOptions.NoInlining)]
											protected internal override global::java.util.List _getAddresses(global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
											{
												// Returns null, not an empty list, when the
												// certificate has no Authority Information Access
												// extension. Otherwise it returns only the HTTP
												// addresses.
												global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAuthorityInfoAccessSyntax authorityInfoAccessSyntax = aCertificate.getExtensions().getAuthorityInfoAccessSyntax();
												if (authorityInfoAccessSyntax != null)
												{
													return authorityInfoAccessSyntax.getHttpAddresses();
												}
												return null;
											}
											
											[MethodImpl(MethodImplOptions.NoInlining)]
											protected internal override global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate _getCertificate(string aAddress)
											{
												try
												{
													string parameterAsString = mParameters.getParameterAsString(texts[0]);
													// The address and the configured parameter value go
													// to ConnectionUtil.urldenVeriOku, which returns the
													// raw bytes that are parsed on the next line.
													byte[] bytes = global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.ConnectionUtil.urldenVeriOku(aAddress, parameterAsString);
													return new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(bytes);
												}
												catch (global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException val)
												{
													// A RALDEVIAException from either the download or
													// the parse is logged and turned into null, so an
													// unreachable address yields no certificate instead
													// of an exception. Other exception types are not
													// caught here.
													logger.debug(texts[1], val);
													return null;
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
}
