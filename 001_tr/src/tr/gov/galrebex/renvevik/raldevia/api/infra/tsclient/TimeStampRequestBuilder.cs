namespace tr.gov.galrebex.renvevik.raldevia.api.infra.tsclient
{
	using TimeStampReq = tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.TimeStampReq;
	using TimeStampReq_version = tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.TimeStampReq_version;
	using MessageImprint = tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp.MessageImprint;
	using AlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier;
	using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
	using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;

	/// <summary>
	/// Builds an RFC 3161 timestamp request for a digest: version 1, the message imprint (the settings'
	/// digest algorithm and the digest), a random 64-bit nonce and a request for the TSA certificate.
	/// </summary>
	public class TimeStampRequestBuilder : java.lang.Object
	{
		private readonly TimeStampReq mRequest;
		private readonly string mIdentity;

		public TimeStampRequestBuilder()
		{
		}

		public TimeStampRequestBuilder(byte[] aDigest, TSSettings aSettings)
		{
			if (aDigest == null || aSettings == null || aSettings.getDigestAlg() == null)
			{
				throw new RALDEVIAException("A timestamp request needs a digest and its algorithm");
			}
			if (aDigest.Length != aSettings.getDigestAlg().getDigestLength())
			{
				throw new RALDEVIAException("The digest is not " + aSettings.getDigestAlg().getName() + " long");
			}
			byte[] nonce = new byte[8];
			new java.security.SecureRandom().nextBytes(nonce);
			nonce[0] &= 0x7F;
			mRequest = new TimeStampReq(new TimeStampReq_version(TimeStampReq_version.v1), new MessageImprint(new AlgorithmIdentifier(aSettings.getDigestAlg().getOID()), aDigest));
			mRequest.nonce = new com.garlabex.asn1j.runtime.Asn1BigInteger(new java.math.BigInteger(1, nonce));
			mRequest.certReq = new com.garlabex.asn1j.runtime.Asn1Boolean(true);
			mIdentity = aSettings.isUseIdentity() ? createIdentity(aSettings, aDigest) : null;
		}

		public virtual TimeStampReq getRequest()
		{
			return mRequest;
		}

		/// <summary>The DER encoding of the request.</summary>
		public virtual byte[] encode()
		{
			return BaseASNWrapper.derEncode(mRequest);
		}

		/// <summary>The identity header of the request (null when the settings use none).</summary>
		public virtual string getIdentity()
		{
			return mIdentity;
		}

		/// <summary>
		/// The identity header a server that bills its customers wants: its format belongs to that server and
		/// is not known here, so a request that needs one is refused.
		/// </summary>
		public virtual string createIdentity(TSSettings aSettings, byte[] aDigest)
		{
			throw new RALDEVIAException("The customer identity of the timestamp server is not available");
		}
	}
}
