using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
	/// <summary>
	/// SignaturePolicy ::= SEQUENCE { signPolicyHashAlg AlgorithmIdentifier, signPolicyInfo
	/// SignPolicyInfo, signPolicyHash OCTET STRING OPTIONAL } (ETSI TR 102 272).
	/// </summary>
	[Serializable]
	public class SignaturePolicy : Asn1Type
	{
		public tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier signPolicyHashAlg;

		public SignPolicyInfo signPolicyInfo;

		public Asn1OctetString signPolicyHash;

		public SignaturePolicy()
		{
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			signPolicyHashAlg = null;
			signPolicyInfo = null;
			signPolicyHash = null;
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
				throw new Asn1MissingRequiredException(buffer, "signPolicyHashAlg");
			signPolicyHashAlg = new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier();
			signPolicyHashAlg.decode(buffer, true, elemLength.value);
			if (!context.matchElemTag(0, 32, 16, elemLength, false))
				throw new Asn1MissingRequiredException(buffer, "signPolicyInfo");
			signPolicyInfo = new SignPolicyInfo();
			signPolicyInfo.decode(buffer, true, elemLength.value);
			if (context.matchElemTag(0, 0, 4, elemLength, false))
			{
				signPolicyHash = new Asn1OctetString();
				signPolicyHash.decode(buffer, true, elemLength.value);
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (signPolicyHash != null)
				length += signPolicyHash.encode(buffer, true);
			if (signPolicyInfo == null)
				throw new Asn1MissingRequiredException("signPolicyInfo");
			length += signPolicyInfo.encode(buffer, true);
			if (signPolicyHashAlg == null)
				throw new Asn1MissingRequiredException("signPolicyHashAlg");
			length += signPolicyHashAlg.encode(buffer, true);
			if (@explicit)
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			return length;
		}
	}
}
