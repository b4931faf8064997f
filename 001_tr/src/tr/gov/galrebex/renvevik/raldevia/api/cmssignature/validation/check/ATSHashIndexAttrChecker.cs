/*
 * Checks an ATS hash index attribute against a signer's unsigned attributes. The index and its
 * digest algorithm come from the first signer info of the stored signed data. Every other unsigned
 * attribute is then DER-encoded and hashed, and each hash must appear in the index. Attributes of
 * type npa are hashed only when their time is earlier than the time in the encapsulated timestamp
 * token, and npn attributes are hashed with no index lookup. All these hashes gather in
 * computedHashes, and a final pass requires every index entry to be among them.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.util;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public class ATSHashIndexAttrChecker : BaseChecker
	{
		/// <summary>
		/// Gives both the index attribute, read from signer info 0, and the reference time, read by
		/// parsing the encapsulated content as a timestamp info.
		/// </summary>
		private ESignedData signedData;

		/// <summary>
		/// Filled by _check and both helper methods, and read only by the final reverse check in
		/// _check.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/garlabex/asn1j/runtime/Asn1OctetString;>;")]
		private List computedHashes;

		/// <summary>
		/// Both texts are built by Decode once, at class load; entry 0 is used when the index
		/// attribute cannot be read, entry 1 when hashing the other attributes throws.
		/// </summary>
		private static readonly string[] Messages = new string[]
		{
			Decode("Ud\u001E!V0a\u0004'Hu6\u000B+Pd\u007F\u0002)\u0004qb\u001FcLqe\u0004cM~r\t6\u0004qb\u0018<Mrc\u0018+"),
			Decode("Ud\u001E!V0a\u0004'Hu6\u000F/Hsc\0/Pyx\u000Bn@yq\t=P0y\nnQ~e\u0005)JurL/Pdd\u0005,Qds\u001F")
		};

		/// <summary>
		/// XORs each character with key[i % 5], so the sixth character reuses the first key value,
		/// then interns the result.
		/// </summary>
		private static string Decode(string encoded)
		{
			int[] key = new int[] { 16, 22, 108, 78, 36 };
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ key[i % key.Length]);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/cmssignature/signature/Signer;Ljava/util/List<Lcom/garlabex/asn1j/runtime/Asn1OctetString;>;Ltr/gov/galrebex/renvevik/raldevia/api/crypto/alg/DigestAlg;)Z")]
		private bool checkTimeStampsBefore(Signer signer, List all, DigestAlg digestAlg)
		{
			try
			{
				global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer asn1DerEncodeBuffer = new global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer();
				ETSTInfo eTSTInfo = new ETSTInfo(this.signedData.getEncapsulatedContentInfo().getContent());
				Calendar time = eTSTInfo.getTime();
				List unsignedAttribute = signer.getSignerInfo().getUnsignedAttribute(AttributeOIDs.npa);
				Iterator iterator = unsignedAttribute.iterator();
				while (iterator.hasNext())
				{
					EAttribute eAttribute = (EAttribute)iterator.next();
					Calendar time2 = SignatureTimeStampAttr.toTime(eAttribute);
					// Skips an attribute whose time is equal to or later than the token time, so
					// it is neither hashed nor checked.
					if (!time.after(time2))
					{
						continue;
					}
					((Attribute)eAttribute.getObject()).encode(asn1DerEncodeBuffer);
					global::com.garlabex.asn1j.runtime.Asn1OctetString asn1OctetString = new global::com.garlabex.asn1j.runtime.Asn1OctetString(DigestUtil.digest(digestAlg, asn1DerEncodeBuffer.getMsgCopy()));
					this.computedHashes.add(asn1OctetString);
					// Reset after each digest so the next encode starts from an empty buffer;
					// otherwise each hash would cover every earlier attribute too.
					asn1DerEncodeBuffer.reset();
					if (!all.contains(asn1OctetString))
					{
						return false;
					}
				}
			}
			catch (RALDEVIAException)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool collectAttributeHashes(Signer signer, DigestAlg digestAlg)
		{
			try
			{
				List unsignedAttribute = signer.getSignerInfo().getUnsignedAttribute(AttributeOIDs.npn);
				global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer asn1DerEncodeBuffer = new global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer();
				Iterator iterator = unsignedAttribute.iterator();
				while (iterator.hasNext())
				{
					EAttribute eAttribute = (EAttribute)iterator.next();
					((Attribute)eAttribute.getObject()).encode(asn1DerEncodeBuffer);
					global::com.garlabex.asn1j.runtime.Asn1OctetString asn1OctetString = new global::com.garlabex.asn1j.runtime.Asn1OctetString(DigestUtil.digest(digestAlg, asn1DerEncodeBuffer.getMsgCopy()));
					this.computedHashes.add(asn1OctetString);
					asn1DerEncodeBuffer.reset();
				}
			}
			catch (RALDEVIAException)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ATSHashIndexAttrChecker(ESignedData aSignedData)
		{
			this.computedHashes = new ArrayList();
			this.signedData = aSignedData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool _check(Signer aSigner, CheckerResult aCheckerResult)
		{
			// get(0) throws when there is no npb attribute, which lands in the catch below with
			// message 0.
			aCheckerResult.setCheckerName(CMSSignatureI18n.getMsg(E_KEYS.nzk, new string[0]), global::ikvm.@internal.ClassLiteral<ATSHashIndexAttrChecker>.Value);
			EATSHashIndex eATSHashIndex;
			try
			{
				EAttribute eAttribute = (EAttribute)this.signedData.getSignerInfo(0).getUnsignedAttribute(AttributeOIDs.npb).get(0);
				eATSHashIndex = new EATSHashIndex(eAttribute.getValue(0));
			}
			catch (System.Exception e)
			{
				// Only exceptions that map to a Java exception are reported as a failed check; any
				// other is rethrown unchanged.
				if (ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
				aCheckerResult.addMessage(new ValidationMessage(ATSHashIndexAttrChecker.Messages[0]));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			// The index hashes, checked one by one with contains, so a match depends on the equals
			// of the octet string type.
			List unsignedAttribute = Arrays.asList(eATSHashIndex.getUnsignedAttrsHashIndex());
			DigestAlg digestAlg = DigestAlg.fromAlgorithmIdentifier(eATSHashIndex.gethashIndAlgorithm());
			List list = Arrays.asList(((UnsignedAttributes)aSigner.getSignerInfo().getUnsignedAttributes().getObject()).elements);
			global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer asn1DerEncodeBuffer = new global::com.garlabex.asn1j.runtime.Asn1DerEncodeBuffer();
			Iterator iterator;
			try
			{
				iterator = list.iterator();
				while (iterator.hasNext())
				{
					Attribute attribute = (Attribute)iterator.next();
					// Null entries and npn or npa attributes are left here for the two helper
					// methods, which handle those types.
					if (attribute == null || attribute.type.equals(AttributeOIDs.npn) || attribute.type.equals(AttributeOIDs.npa))
					{
						continue;
					}
					attribute.encode(asn1DerEncodeBuffer);
					global::com.garlabex.asn1j.runtime.Asn1OctetString asn1OctetString = new global::com.garlabex.asn1j.runtime.Asn1OctetString(DigestUtil.digest(digestAlg, asn1DerEncodeBuffer.getMsgCopy()));
					this.computedHashes.add(asn1OctetString);
					asn1DerEncodeBuffer.reset();
					if (!unsignedAttribute.contains(asn1OctetString))
					{
						aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nyg, new string[0])));
						aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
						return false;
					}
				}
			}
			catch (RALDEVIAException)
			{
				aCheckerResult.addMessage(new ValidationMessage(ATSHashIndexAttrChecker.Messages[1]));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			// Short-circuit order: collectAttributeHashes runs only if checkTimeStampsBefore
			// passed, so npn hashes are missing from computedHashes after a failure.
			if (!this.checkTimeStampsBefore(aSigner, unsignedAttribute, digestAlg) || !this.collectAttributeHashes(aSigner, digestAlg))
			{
				aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nyg, new string[0])));
				aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
				return false;
			}
			// Reverse direction: with index {h1, h2} and attributes hashing only to {h1}, the
			// forward loops pass but h2 fails here.
			iterator = unsignedAttribute.iterator();
			while (iterator.hasNext())
			{
				global::com.garlabex.asn1j.runtime.Asn1OctetString asn1OctetString2 = (global::com.garlabex.asn1j.runtime.Asn1OctetString)iterator.next();
				if (!this.computedHashes.contains(asn1OctetString2))
				{
					aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nyh, new string[0])));
					aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocq);
					return false;
				}
			}
			// Status ocp marks success, and every failure path above sets ocq.
			aCheckerResult.addMessage(new ValidationMessage(CMSSignatureI18n.getMsg(E_KEYS.nyf, new string[0])));
			aCheckerResult.setResultStatus(Types.CheckerResult_Status.ocp);
			return true;
		}
	}
}
