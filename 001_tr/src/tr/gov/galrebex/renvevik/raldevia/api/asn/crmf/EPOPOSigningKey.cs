using System;

//Referanslanan DLL'ler
using tr.gov.galrebex.renvevik.raldevia.asn.crmf;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using com.garlabex.asn1j.runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.asn;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.crmf
{
/// <summary>*
/// Description of typename POPOSigningKey .
/// -- ============ --
/// -- POPO objects --
/// -- ============ --
/// 
/// POPOSigningKey ::= SEQUENCE {
/// poposkInput           [0] POPOSigningKeyInput OPTIONAL,
/// algorithmIdentifier   AlgorithmIdentifier,
/// signature             BIT STRING }
/// -- The signature (using "algorithmIdentifier") is on the
/// -- DER-encoded value of poposkInput.  NOTE: If the CertReqMsg
/// -- certReq CertTemplate contains the subject field, then
/// -- poposkInput MUST be omitted and the signature MUST be
/// -- computed on the DER-encoded value of CertReqMsg certReq.  If
/// -- the CertReqMsg certReq CertTemplate does not contain the
/// -- subject field, poposkInput MUST be present and MUST be
/// -- signed.  This strategy ensures that the public key is not
/// -- present in both the poposkInput and CertTemplate fields.
/// 
/// POPOSigningKeyInput ::= SEQUENCE {
/// authInfo              CHOICE {
/// sender                [0] GeneralName,
/// -- used only if an authenticated identity has been
/// -- established for the sender (e.g., a DN from a
/// -- previously-issued and currently-valid certificate
/// publicKeyMAC          PKMACValue },
/// -- used if no authenticated GeneralName currently exists for
/// -- the sender; publicKeyMAC contains a password-based MAC
/// -- on the DER-encoded value of publicKey
/// publicKey             SubjectPublicKeyInfo } -- from X.509
/// </summary>
[Serializable]
public class EPOPOSigningKey : BaseASNWrapper
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public EPOPOSigningKey(POPOSigningKey aObject)
		: base(aObject)
	{
	}

	/// <summary>
	/// Decodes the bytes into a fresh POPOSigningKey; the Throws attribute declares RALDEVIAException
	/// for input that cannot be decoded.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
	public EPOPOSigningKey(byte[] aBytes)
		: base(aBytes, new POPOSigningKey())
	{
	}

	public virtual bool hasPOPOSigningKeyInput()
	{
		// poposkInput is OPTIONAL, so null means it was omitted. By the schema rule above, that
		// happens when the cert template carries the subject, and the signature then covers
		// certReq instead.
		return ((POPOSigningKey)this.mObject).poposkInput != null;
	}

	public virtual byte[] getSignatureValue()
	{
		// Callers get only the byte content of the BIT STRING, not its bit length.
		return ((POPOSigningKey)this.mObject).signature.value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual EAlgorithmIdentifier getAlgorithmIdentifier()
	{
		// Builds a new wrapper on every call around the decoded algorithm identifier.
		return new EAlgorithmIdentifier(((POPOSigningKey)this.mObject).algorithmIdentifier);
	}

	protected EPOPOSigningKey(SerializationInfo info, StreamingContext context)
		: base(info, context)
	{
	}
}

}
