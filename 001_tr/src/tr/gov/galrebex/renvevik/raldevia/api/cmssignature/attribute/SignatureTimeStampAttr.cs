/*
 * Builds the signature time-stamp attribute value for a CMS signer. setValue reads the signer
 * info, digest algorithm, time-stamp settings and optional signer certificate from mAttParams. It
 * digests the signer's signature value with the settings' algorithm and sends the digest to a
 * TSClient. When a certificate is supplied, it checks that the returned token's time falls inside
 * the certificate's validity, then stores the token through _setValue. toTime parses the time back
 * out of an existing attribute, and the static constructor fills Messages before any member runs.
 */
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov
{
	namespace galrebex
	{
		namespace renvevik
		{
			namespace raldevia
			{
				namespace api
				{
					namespace cmssignature
					{
						namespace attribute
						{
							/// <summary>
							/// An attribute value whose content is a time-stamp token over the
							/// signer's signature.
							/// </summary>
							public class SignatureTimeStampAttr : AttributeValue
							{
								/// <summary>
								/// Fallback digest algorithm used when mAttParams has no entry
								/// under the key at Messages[0].
								/// </summary>
								private static readonly DigestAlg DefaultDigestAlg;

								/// <summary>
								/// Attribute OID returned by both the OID property and
								/// getAttributeOID.
								/// </summary>
								internal static Asn1ObjectIdentifier TimeStampOid;

								/// <summary>
								/// Log texts, exception texts and parameter keys, all referenced by
								/// index in this class.
								/// </summary>
								internal static readonly string[] Messages;

								static SignatureTimeStampAttr()
								{
									Messages = new string[14]
									{
										Reveal("9aM\u000Bi-w^\u001De=aX\u0014q"),
										Reveal("9aJ\u0011q'wW\u001Fi*{K\u000C\u007F/wZ\u0019b,"),
										Reveal("3_t9XIzx5Q\u0008MpxW\u0005Ww9[\u0008Zp"),
										Reveal("=Wt=E\u001D_t(\u0016\u001B[j(Y\u0007M|xP\u001BQtxE\u000CLo=DIWjxX\u001CRu"),
										Reveal("9aJ\u0011q'{K\u0007\u007F'xV"),
										Reveal("9aM\u000Bi-w^\u001De=aX\u0014qINx*W\u0004[m=DIWjxX\u0006J97PIJ`(SIzp?S\u001AJX4Q"),
										Reveal("9aM\u000Be6wW\u001Ey"),
										Reveal("(Z}1X\u000E\u001Ej1Q\u0007_m-D\u000CJp5S\u001AJx5FI_m,D\0\\l,SG\u00107"),
										Reveal("9aM\u000Bi-w^\u001De=aX\u0014qIZ|(D\u000C]x,S\r\u0012}1Q\u000CMmxW\u0005Y9,W\u0002[wxP\u001BQtxB\u001Am|,B\0P~+"),
										Reveal("=Wt=E\u001D_t(\u0016\u001B[j(Y\u0007M|xP\u0006L9+_\u000EPx,C\u001B[m1[\u000CMm9[\u0019\u001Ep+\u0016\u001B[z=_\u001F[}"),
										Reveal("9aM\u000Be6wW\u001EyINx*W\u0004[m=DIHx4C\u000C\u001Ep+\u0016\u0007QmxE\u000CJ"),
										Reveal(",Lk7DIIq1Z\u000C\u001E~=B\u001DWw?\u0016\u001AW~6W\u001DKk=B\0S|+B\u0008Si"),
										Reveal("9aM\u000Be6wW\u001EyINx*W\u0004[m=DIWjxX\u0006J97PIJ`(SIjJ\u000BS\u001DJp6Q\u001A"),
										Reveal("(Mwi\u0016\r[z7R\u000C\u001E|*D\u0006L")
									};
									// Assigned after Messages, so every Messages entry is
									// available once this constructor finishes.
									DefaultDigestAlg = DigestAlg.SHA1;
									TimeStampOid = AttributeOIDs.id_aa_signatureTimeStampToken;
								}

								/// <summary>
								/// XORs each character with one of five fixed values, chosen by the
								/// character's index modulo 5, so applying it twice restores the
								/// input.
								/// </summary>
								private static string Reveal(string text)
								{
									char[] chars = text.ToCharArray();
									for (int i = 0; i < chars.Length; i++)
									{
										int mask;
										switch (i % 5)
										{
										case 0:
											mask = 105;
											break;
										case 1:
											mask = 62;
											break;
										case 2:
											mask = 25;
											break;
										case 3:
											mask = 88;
											break;
										default:
											mask = 54;
											break;
										}
										chars[i] = (char)(chars[i] ^ mask);
									}
									// Interning makes equal results share one string instance.
									return string.Intern(new string(chars));
								}

								public static Asn1ObjectIdentifier OID
								{
									get
									{
										return TimeStampOid;
									}
								}

								/// <summary>
								/// Reads the time stored in the first value of an existing
								/// attribute. Any failure to parse that value is rethrown as
								/// RALDEVIAException with the original exception as its cause.
								/// </summary>
								public static Calendar toTime(EAttribute aAttribute)
								{
									try
									{
										// The first attribute value is read as a ContentInfo
										// wrapping SignedData, whose encapsulated content is the
										// TSTInfo carrying the time.
										EContentInfo contentInfo = new EContentInfo(aAttribute.getValue(0));
										ESignedData signedData = new ESignedData(contentInfo.getContent());
										ETSTInfo tstInfo = new ETSTInfo(signedData.getEncapsulatedContentInfo().getContent());
										return tstInfo.getTime();
									}
									catch (java.lang.Exception ex)
									{
										// Any Java exception from the parsing chain becomes a
										// RALDEVIAException with the original as its cause.
										throw new RALDEVIAException(Messages[13], ex);
									}
								}

								public SignatureTimeStampAttr()
								{
								}

								public override void setValue()
								{
									// The check avoids building the debug call when debug logging
									// is off.
									if (msLogger.isDebugEnabled())
									{
										msLogger.debug(Messages[7]);
									}
									ESignerInfo signerInfo = (ESignerInfo)mAttParams.get(Messages[4]);
									object digestAlgParam = mAttParams.get(Messages[0]);
									if (digestAlgParam == null)
									{
										digestAlgParam = DefaultDigestAlg;
									}
									object tsSettingsParam = mAttParams.get(Messages[6]);
									if (tsSettingsParam == null)
									{
										// Time-stamp settings are mandatory, while the digest
										// algorithm and certificate parameters are optional.
										throw new NullParameterException(Messages[10]);
									}
									DigestAlg digestAlg;
									try
									{
										digestAlg = (DigestAlg)digestAlgParam;
									}
									catch (InvalidCastException ex)
									{
										// A parameter of the wrong type surfaces as
										// InvalidCastException, which is rethrown as
										// CMSSignatureException.
										throw new CMSSignatureException(Messages[5], ex);
									}
									TSSettings tsSettings;
									try
									{
										tsSettings = (TSSettings)tsSettingsParam;
									}
									catch (InvalidCastException ex)
									{
										throw new CMSSignatureException(Messages[12], ex);
									}
									if (digestAlg == tsSettings.getDigestAlg() && digestAlgParam != null)
									{
										msLogger.debug(Messages[8]);
									}
									// The settings' algorithm replaces whichever value came from
									// the parameter or the default, so the digest sent to the
									// server always uses tsSettings.getDigestAlg().
									digestAlg = tsSettings.getDigestAlg();
									ContentInfo timeStamp;
									try
									{
										TSClient tsClient = new TSClient();
										// Only the digest of the signature bytes is sent, not the
										// signed content. The server's response is unwrapped to
										// its ContentInfo.
										timeStamp = (ContentInfo)tsClient.timestamp(DigestUtil.digest(digestAlg, signerInfo.getSignature()), tsSettings).getContentInfo().getObject();
									}
									catch (java.lang.Exception ex)
									{
										// The error is logged only when debug is enabled, but it
										// is thrown in every case.
										if (msLogger.isDebugEnabled())
										{
											msLogger.error(Messages[11], ex);
										}
										throw new CMSSignatureException(Messages[11], ex);
									}
									if (timeStamp == null)
									{
										if (msLogger.isDebugEnabled())
										{
											msLogger.error(Messages[3]);
										}
										// A null ContentInfo in the response is treated as a
										// failed time-stamp.
										throw new CMSSignatureException(Messages[2]);
									}
									if (msLogger.isDebugEnabled())
									{
										msLogger.debug(Messages[9]);
									}
									object signerCertParam = mAttParams.get(Messages[1]);
									if (signerCertParam != null)
									{
										ECertificate signerCert = (ECertificate)signerCertParam;
										Calendar timeStampTime;
										try
										{
											ESignedData signedData = new ESignedData(timeStamp.content.value);
											ETSTInfo tstInfo = new ETSTInfo(signedData.getEncapsulatedContentInfo().getContent());
											timeStampTime = tstInfo.getTime();
										}
										catch (java.lang.Exception ex)
										{
											msLogger.error(Messages[13], ex);
											throw new CMSSignatureException(Messages[13], ex);
										}
										// Both bounds are exclusive: a token time exactly equal to
										// notBefore or notAfter makes compareTo return 0, which
										// triggers the expiry exception.
										if (timeStampTime.compareTo(signerCert.getNotBefore()) <= 0 || timeStampTime.compareTo(signerCert.getNotAfter()) >= 0)
										{
											throw new CertificateExpiredException(signerCert, CMSSignatureI18n.getMsg(E_KEYS.CERTIFICATE_EXPIRED, new string[0]));
										}
									}
									// Called only after every check has passed, so a failed check
									// stores no value.
									_setValue(timeStamp);
								}

								public override bool isSigned()
								{
									// Returns false for every instance, since the token covers the
									// finished signature value that setValue digests.
									return false;
								}

								public override Asn1ObjectIdentifier getAttributeOID()
								{
									return TimeStampOid;
								}
							}
						}
					}
				}
			}
		}
	}
}
