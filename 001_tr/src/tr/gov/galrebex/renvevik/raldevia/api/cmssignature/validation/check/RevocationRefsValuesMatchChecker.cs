/*
 * Checks that a CMS signer's complete revocation references attribute agrees with its revocation
 * values attribute. _check reads the first unsigned attribute of each kind and decodes both. It
 * then compares the reference count with the CRL plus OCSP value count and calls
 * checkValueMatches. That method sorts the references into CRL and OCSP lists, and for each
 * reference a matcher looks for an embedded value whose metadata agrees and whose DER encoding
 * digests to the referenced hash. The check runs only when the parameter stored under
 * checkParameterKey is Boolean TRUE.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using java.math;
using java.util;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using BasicOCSPResponse = tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class RevocationRefsValuesMatchChecker : BaseChecker
	{
		/// <summary>
		/// Parameter name that _check looks up; its text is built once by the static constructor.
		/// </summary>
		private static readonly string checkParameterKey;

		public RevocationRefsValuesMatchChecker()
			: base()
		{
		}

		/// <summary>
		/// Returns true only when every CRL reference and every OCSP reference finds a matching
		/// embedded value. One CrlOcspRef entry can add to both lists.
		/// </summary>
		private bool checkValueMatches(ECompleteRevocationReferences @ref, ERevocationValues values)
		{
			CrlOcspRef[] crlOcspRef = ((CompleteRevocationRefs)@ref.getObject()).elements;
			ArrayList crlIdList = new ArrayList();
			ArrayList ocspIdList = new ArrayList();
			foreach (CrlOcspRef cr in crlOcspRef)
			{
				// Id lists that are null or empty are left out, so they never require a match.
				if (cr.crlids != null && cr.crlids.crls.elements.Length != 0)
				{
					crlIdList.add(cr.crlids);
				}
				if (cr.ocspids != null && cr.ocspids.ocspResponses.elements.Length != 0)
				{
					ocspIdList.add(cr.ocspids);
				}
			}
			bool isEqual = true;
			bool ocspMatches = true;
			// When the signature embeds no CRL or no OCSP values, any non-empty reference of that
			// kind leaves nothing to match.
			if (((RevocationValues)values.getObject()).crlVals != null)
			{
				CertificateList[] crls = ((RevocationValues)values.getObject()).crlVals.elements;
				isEqual = checkCrlMatches(crlIdList, crls);
			}
			else
			{
				isEqual = crlIdList.isEmpty();
			}
			if (((RevocationValues)values.getObject()).ocspVals != null)
			{
				BasicOCSPResponse[] ocsps = ((RevocationValues)values.getObject()).ocspVals.elements;
				ocspMatches = checkOcspMatches(ocspIdList, ocsps);
			}
			else
			{
				ocspMatches = ocspIdList.isEmpty();
			}
			return isEqual && ocspMatches;
		}

		/// <summary>
		/// Walks every CrlValidatedID of every CRLListID. The first id with no match makes the
		/// whole result false, and so does any exception from hashing or encoding.
		/// </summary>
		private bool checkCrlMatches(ArrayList crlIdList, CertificateList[] crls)
		{
			Iterator iterator = crlIdList.iterator();
			while (iterator.hasNext())
			{
				CRLListID crlListId = (CRLListID)iterator.next();
				CrlValidatedID[] crlValidatedIds = crlListId.crls.elements;
				foreach (CrlValidatedID crlValidatedId in crlValidatedIds)
				{
					OtherHash otherHash = crlValidatedId.crlHash;
					CrlIdentifier identifier = crlValidatedId.crlIdentifier;
					try
					{
						if (!checkOtherHashMatches(otherHash, identifier, crls))
						{
							return false;
						}
					}
					catch (Exception)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Same walk as the CRL version, over the OcspResponsesID entries; an unmatched id or any
		/// exception gives false.
		/// </summary>
		private bool checkOcspMatches(ArrayList ocspIdList, BasicOCSPResponse[] ocsps)
		{
			Iterator iterator = ocspIdList.iterator();
			while (iterator.hasNext())
			{
				OcspListID ocspListId = (OcspListID)iterator.next();
				OcspResponsesID[] ocspResponsesIDs = ocspListId.ocspResponses.elements;
				foreach (OcspResponsesID ocspResponsesID in ocspResponsesIDs)
				{
					OtherHash otherHash = ocspResponsesID.ocspRepHash;
					OcspIdentifier identifier = ocspResponsesID.ocspIdentifier;
					try
					{
						if (!checkOtherHashMatches(otherHash, identifier, ocsps))
						{
							return false;
						}
					}
					catch (Exception)
					{
						return false;
					}
				}
			}
			return true;
		}

		[Throws(new string[] {
			"java.lang.Exception"})]
		private bool checkOtherHashMatches(OtherHash otherHash, CrlIdentifier identifier, CertificateList[] crls)
		{
			Asn1OctetString hash;
			DigestAlg alg;
			// Choice 1 carries a bare hash, which is taken as SHA-1. Any other choice carries its
			// own algorithm identifier, which DigestAlg.fromOID resolves.
			if (otherHash.getChoiceID() == 1)
			{
				hash = (Asn1OctetString)otherHash.getElement();
				alg = DigestAlg.SHA1;
			}
			else
			{
				OtherHashAlgAndValue hashAlgAndValue = (OtherHashAlgAndValue)otherHash.getElement();
				alg = DigestAlg.fromOID(hashAlgAndValue.hashAlgorithm.algorithm.value);
				hash = hashAlgAndValue.hashValue;
			}
			string issueDateTime = null;
			Name issuer = null;
			BigInteger crlNumber = null;
			// Without an identifier every CRL is a candidate, and only the hash decides.
			if (identifier != null)
			{
				issueDateTime = identifier.crlIssuedTime.value;
				issuer = identifier.crlissuer;
				if (identifier.crlNumber != null)
				{
					crlNumber = identifier.crlNumber.value;
				}
			}
			for (int i = 0; i < crls.Length; i++)
			{
				if (identifier != null)
				{
					// thisUpdate is cast to UTCTime and compared as text with crlIssuedTime, so
					// both need the same string form. A thisUpdate of another time type makes the
					// cast throw, and checkCrlMatches turns that into false.
					string thisUpdateTime = ((Asn1UTCTime)crls[i].tbsCertList.thisUpdate.getElement()).value;
					if (!issueDateTime.Equals(thisUpdateTime))
					{
						continue;
					}
					if (!UtilEsitlikler.esitMi(issuer, crls[i].tbsCertList.issuer))
					{
						continue;
					}
					// The CRL number is compared only when the reference carries one. In that case
					// a CRL with no CRL number is skipped.
					if (crlNumber != null)
					{
						BigInteger number = new ECRL(crls[i]).getCRLNumber();
						if (number == null || !crlNumber.equals(number))
						{
							continue;
						}
					}
				}
				// A candidate that passes the filters is re-encoded as DER and hashed. For
				// example, if two CRLs share issuer and thisUpdate, the first one whose digest
				// equals the stored bytes returns true.
				byte[] crlBytes = getAsnBytes(crls[i]);
				byte[] hashValue = DigestUtil.digest(alg, crlBytes);
				if (Arrays.equals(hash.value, hashValue))
				{
					return true;
				}
			}
			return false;
		}

		[Throws(new string[] {
			"java.lang.Exception"})]
		private bool checkOtherHashMatches(OtherHash otherHash, OcspIdentifier identifier, BasicOCSPResponse[] ocsps)
		{
			Asn1OctetString hash;
			DigestAlg alg;
			if (otherHash.getChoiceID() == 1)
			{
				hash = (Asn1OctetString)otherHash.getElement();
				alg = DigestAlg.SHA1;
			}
			else
			{
				OtherHashAlgAndValue hashAlgAndValue = (OtherHashAlgAndValue)otherHash.getElement();
				alg = DigestAlg.fromOID(hashAlgAndValue.hashAlgorithm.algorithm.value);
				hash = hashAlgAndValue.hashValue;
			}
			// Each OCSP response is filtered by its producedAt text and responder id before it is
			// hashed.
			string agThisUpdateTime = identifier.producedAt.value;
			ResponderID agResponderID = identifier.ocspResponderID;
			for (int i = 0; i < ocsps.Length; i++)
			{
				string thisUpdateTime = ocsps[i].tbsResponseData.producedAt.value;
				if (!thisUpdateTime.Equals(agThisUpdateTime))
				{
					continue;
				}
				if (!UtilEsitlikler.esitMi(agResponderID, ocsps[i].tbsResponseData.responderID))
				{
					continue;
				}
				byte[] ocspBytes = getAsnBytes(ocsps[i]);
				byte[] hashValue = DigestUtil.digest(alg, ocspBytes);
				if (Arrays.equals(hash.value, hashValue))
				{
					return true;
				}
			}
			return false;
		}

		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"})]
		private byte[] getAsnBytes(CertificateList crl)
		{
			// DER gives a single encoding for a value, which makes the digest comparable with the
			// one stored in the reference.
			Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
			crl.encode(buffer);
			return buffer.getMsgCopy();
		}

		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"})]
		private byte[] getAsnBytes(BasicOCSPResponse ocsp)
		{
			Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
			ocsp.encode(buffer);
			return buffer.getMsgCopy();
		}

		/// <summary>
		/// Returns true with status UNKNOWN both when the check is disabled and when everything
		/// matches. A missing attribute sets WARNING and returns false. Decode errors and
		/// mismatches return false without setting a status here.
		/// </summary>
		protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
		{
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.REVOCATION_REFS_VALUES_MATCH_CHECKER, new string[0]), ClassLiteral<RevocationRefsValuesMatchChecker>.Value);
			// Any value other than Boolean TRUE under the key, including no entry at all, skips
			// the check.
			if (!java.lang.Boolean.TRUE.equals(getParameters().get(checkParameterKey)))
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.REVOCATION_REFS_VALUES_MATCH_SUCCESSFUL, new string[0])));
				aCheckerResult.setResultStatus(CheckerResult.Status.UNKNOWN);
				return true;
			}
			List refsAttributes = aSigner.getUnsignedAttribute(AttributeOIDs.id_aa_ets_revocationRefs);
			if (refsAttributes.isEmpty())
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.NO_COMPLETE_REVOCATION_REFERENCES_ATTRIBUTE, new string[0])));
				aCheckerResult.setResultStatus(CheckerResult.Status.WARNING);
				return false;
			}
			// Only the first attribute instance and its first value are examined.
			EAttribute crAttribute = (EAttribute)refsAttributes.get(0);
			ECompleteRevocationReferences refs;
			try
			{
				refs = new ECompleteRevocationReferences(crAttribute.getValue(0));
			}
			catch (Exception e)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.COMPLETE_REVOCATION_REFERENCES_DECODE_ERROR, new string[0]), e));
				return false;
			}
			List valuesAttributes = aSigner.getUnsignedAttribute(AttributeOIDs.id_aa_ets_revocationValues);
			if (valuesAttributes.isEmpty())
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.NO_REVOCATION_VALUES_ATTRIBUTE, new string[0])));
				aCheckerResult.setResultStatus(CheckerResult.Status.WARNING);
				return false;
			}
			EAttribute revValuesAttribute = (EAttribute)valuesAttributes.get(0);
			ERevocationValues values;
			try
			{
				values = new ERevocationValues(revValuesAttribute.getValue(0));
			}
			catch (Exception e)
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.REVOCATION_VALUES_DECODE_ERROR, new string[0]), e));
				return false;
			}
			// Count check before any hashing is done. For example, a reference count of 3 passes
			// on to the detailed match against 2 CRLs plus 1 OCSP response, but fails here against
			// 2 CRLs alone.
			if (refs.getRefCount() != values.getBasicOCSPResponseCount() + values.getCRLCount())
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.REVOCATION_REFS_VALUES_MATCH_UNSUCCESSFUL, new string[0])));
				return false;
			}
			if (!this.checkValueMatches(refs, values))
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.REVOCATION_REFS_VALUES_MATCH_UNSUCCESSFUL, new string[0])));
				return false;
			}
			aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.REVOCATION_REFS_VALUES_MATCH_SUCCESSFUL, new string[0])));
			aCheckerResult.setResultStatus(CheckerResult.Status.UNKNOWN);
			return true;
		}

		/// <summary>
		/// Builds checkParameterKey once at type initialization. Each character of the literal is
		/// XOR-ed with one of five keys chosen by its index modulo 5, and the result is interned.
		/// </summary>
		static RevocationRefsValuesMatchChecker()
		{
			char[] array = "OC\u001A=%\\Y\u0003!#MU\u001F&(MY\u001A7%ZR\u001F7(JO\u0019".ToCharArray();
			for (int i = 0; i < array.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 31;
						break;
					case 1:
						key = 28;
						break;
					case 2:
						key = 92;
						break;
					case 3:
						key = 114;
						break;
					default:
						key = 119;
						break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			checkParameterKey = string.Intern(new string(array));
		}
	}
}
