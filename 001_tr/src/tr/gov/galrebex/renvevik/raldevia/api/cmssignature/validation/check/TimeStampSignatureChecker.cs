/*
 * Validates the signature on a signed-data object by rebuilding a signer from its first signer
 * info and running crypto, message-digest and signing-certificate checks against it. The
 * constructor stores the signed data, and each call to _check reads it. The parameter map handed
 * to every sub-checker holds the signed data and a certificate under keys built once in the static
 * constructor. Any sub-check failure, parse failure or missing certificate sets status ocq with
 * message nxf; full success sets ocp with nxe.
 */
using System;

using ikvm.@internal;

using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

using com.garlabex.asn1j.runtime;

using java.util;

using Exception = System.Exception;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
    public class TimeStampSignatureChecker : BaseChecker
    {
	    private ESignedData signedData;
	    /// <summary>
	    /// Two map keys shared by all instances, filled once by the static constructor and used as
	    /// the parameter-map keys in _check.
	    /// </summary>
	    private static string[] parameterKeys;

	    static TimeStampSignatureChecker()
	    {
		    parameterKeys = new string[2];
		    parameterKeys[0] = DecodeKey("K'HjzU1UdbX=Iwt]1Xbi^");
		    parameterKeys[1] = DecodeKey("K'HjzU=_|yZ,Z");
	    }

	    public static void DoNothing()
	    {
	    }

	    /// <summary>
	    /// Each character is XORed with a mask picked by its position modulo 5, cycling 27, 120,
	    /// 27, 35, 61; for example index 7 gives 7 % 5 = 2, so mask 27. The result is interned.
	    /// </summary>
	    private static string DecodeKey(string encoded)
	    {
		    char[] chars = encoded.ToCharArray();
		    for (int i = 0; i < chars.Length; i++)
		    {
			    int mask;
			    switch (i % 5)
			    {
			    case 0:
				    mask = 27;
				    break;
			    case 1:
				    mask = 120;
				    break;
			    case 2:
				    mask = 27;
				    break;
			    case 3:
				    mask = 35;
				    break;
			    default:
				    mask = 61;
				    break;
			    }
			    chars[i] = (char)(chars[i] ^ mask);
		    }
		    return string.Intern(new string(chars));
	    }

	    public TimeStampSignatureChecker(ESignedData aSD) : base()
	    {
			this.signedData = null;
			this.signedData = aSD;
	    }

	    /// <summary>
	    /// The aSigner argument is not used; the signer checked is rebuilt from the stored signed
	    /// data.
	    /// </summary>
	    protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
	    {
		    aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nzf, new string[0]), ClassLiteral<TimeStampSignatureChecker>.Value);
		    CryptoChecker cryptoChecker = new CryptoChecker();
		    MessageDigestAttrChecker messageDigestAttrChecker = new MessageDigestAttrChecker();
		    SigningCertificateAttrChecker signingCertificateAttrChecker = new SigningCertificateAttrChecker();
		    ArrayList arrayList = new ArrayList();
		    arrayList.add(cryptoChecker);
		    arrayList.add(messageDigestAttrChecker);
		    arrayList.add(signingCertificateAttrChecker);
		    // Only the first signer info is checked.
		    ESignerInfo eSignerInfo = this.signedData.getSignerInfo(0);
		    ESignatureType esignature;
		    Signer signer;
		    try
		    {
			    esignature = SignatureParser.parse(eSignerInfo, false);
			    // The signed data is re-encoded and wrapped in a content info with the signed-data
			    // content type, so that a signer can be built over it.
			    EContentInfo eContentInfo = new EContentInfo(new global::tr.gov.galrebex.renvevik.raldevia.asn.cms.ContentInfo());
			    eContentInfo.setContentType(new Asn1ObjectIdentifier(_cmsValues.SignedDataContentTypeOid));
			    eContentInfo.setContent(this.signedData.getEncoded());
			    signer = ESignatureType.createSigner(esignature, new BaseSignedData(eContentInfo), eSignerInfo);
		    }
		    catch (Exception)
		    {
			    signer = null;
		    }
		    if (signer == null)
		    {
			    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxf, new string[0])));
			    aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
			    return false;
		    }
		    Map map = new HashMap();
		    map.put(parameterKeys[1], this.signedData);
		    ECertificate signerCertificate = signer.getSignerCertificate();
		    if (signerCertificate != null)
		    {
			    map.put(parameterKeys[0], signerCertificate);
		    }
		    else
		    {
			    // With no signer certificate, the first certificate in the signed data is used; if
			    // there is none, the check fails.
			    if (this.signedData.getCertificates() == null || this.signedData.getCertificates().size() == 0)
			    {
				    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxf, new string[0])));
				    aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				    return false;
			    }
			    map.put(parameterKeys[0], this.signedData.getCertificates().get(0));
		    }
		    bool flag2 = true;
		    Iterator iterator2 = arrayList.iterator();
		    while (iterator2.hasNext())
		    {
			    Checker checker = (Checker)iterator2.next();
			    checker.setParameters(map);
			    CheckerResult checkerResult = new CheckerResult();
			    // check runs before the AND, so every sub-checker runs and records its result even
			    // after an earlier one fails.
			    bool flag4 = checker.check(signer, checkerResult);
			    flag2 = flag2 && flag4;
			    aCheckerResult.addCheckerResult(checkerResult);
		    }
		    if (!flag2)
		    {
			    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxf, new string[0])));
			    aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
		    }
		    else
		    {
			    aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			    aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nxe, new string[0])));
		    }
		    return flag2;
	    }
    }
}
