/*
 * Fetches certificates over LDAP from the addresses in a certificate's Authority Information
 * Access extension, as a CertificateFinderFromAIA. _getAddresses selects the LDAP entries from
 * that extension. _getCertificate reads raw bytes from one address through
 * BaglantiUtil.dizindenVeriOku, passing the parameter stored under parameterKey. The static
 * constructor decodes that key and two debug messages before any lookup runs. A missing response
 * and bytes that fail to parse both end in a debug log entry and a null result.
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
										public class CertificateFinderFromLDAP : global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.CertificateFinderFromAIA
										{
											private static org.slf4j.Logger logger;

											/// <summary>
											/// Key looked up in mParameters for the value passed
											/// along with each LDAP address.
											/// </summary>
											private static string parameterKey;

											/// <summary>
											/// Index 0 is logged when the bytes fail to parse, and
											/// index 1 when no bytes come back.
											/// </summary>
											private static string[] texts;

											[MethodImpl(MethodImplOptions.NoInlining)]
											public static void InitializeLdapFinder()
											{
											}

											[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;)Ljava/util/List<Ljava/lang/String;>;")]
											[MethodImpl(MethodImplOptions.NoInlining)]
											protected internal override global::java.util.List _getAddresses(global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSertifika)
											{
												// Gives null when the extension is absent, and
												// otherwise the list of LDAP addresses only.
												global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAuthorityInfoAccessSyntax authorityInfoAccessSyntax = aSertifika.getExtensions().getAuthorityInfoAccessSyntax();
												if (authorityInfoAccessSyntax != null)
												{
													return authorityInfoAccessSyntax.getLdapAddresses();
												}
												return null;
											}
											
											[MethodImpl(MethodImplOptions.NoInlining)]
											public CertificateFinderFromLDAP()
											{
											}
											
											[MethodImpl(MethodImplOptions.NoInlining)]
											protected internal override global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate _getCertificate(string aAdres)
											{
												string text = mParameters.getParameterAsString(parameterKey);
												byte[] array = BaglantiUtil.dizindenVeriOku(aAdres, text);
												// A null read means nothing was fetched. That case
												// is logged with texts[1] and returns null without
												// trying to parse.
												if (array != null)
												{
													// Starts as null so that a parse failure caught
													// below falls through to return null.
													global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate result = null;
													try
													{
														result = new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(array);
													}
													catch (global::tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException val)
													{
														logger.debug(texts[0], val);
													}
													return result;
													
												}
												logger.debug(texts[1]);
												return null;
											}
											
											/// <summary>
											/// Sets parameterKey, texts and logger once, before any
											/// instance method reads them.
											/// </summary>
											static CertificateFinderFromLDAP()
											{
												parameterKey = Decode("8@?)z(@5)");
												string[] val = new string[2];
												val[0] = Decode("\u001FL74}:@&!`9\t\u00043zm\t!%w3M `q.[*2");
												val[1] = Decode("\u0010m\u0004\u00103(H+`b9[,`{7\\+!y=MŴn");
												texts = val;
												logger = org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<CertificateFinderFromLDAP>.Value);
											}

											/// <summary>
											/// Uses the same position-based XOR as the other
											/// finders, with masks 92, 41, 69, 64 and 20 for i % 5
											/// = 0 to 4. For example, index 9 (9 % 5 = 4) uses 20.
											/// Results are interned.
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
															mask = 92;
															break;
														case 1:
															mask = 41;
															break;
														case 2:
															mask = 69;
															break;
														case 3:
															mask = 64;
															break;
														default:
															mask = 20;
															break;
													}
													array[i] = (char)(array[i] ^ mask);
												}
												return string.Intern(new string(array));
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
