/*
 * Wraps a KeyRecRepContent ASN.1 object that the base class holds in mObject. The object can be
 * decoded from bytes, taken as given, or started empty with only its status set. setKeyPairHistory
 * replaces the stored history. getRecoveredCertificateSerials walks that history to build a text
 * list of hex serial numbers, and getKeyRecoveryStatus wraps the status value. A static two-entry
 * string table, filled once by the static constructor, supplies the text used when there is no
 * history or an entry holds no plain certificate.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using java.security.cert;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp{
[Serializable]
	public class EKeyRecRepContent:tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper
{
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    private static readonly string[] messages;

static EKeyRecRepContent(){
	messages = new string[]{ Decode("\u0004B\u0004"), Decode("\u001BB") };
}

/// <summary>
/// XORs each character with one of five masks picked by its position modulo 5, so the sixth
/// character reuses the first mask. For example, index 7 gives 7 % 5 = 2, so the mask is 59. The
/// result is interned.
/// </summary>
private static string Decode(string encoded){
	char[] chars = encoded.ToCharArray();
	for (int i = 0; i < chars.Length; i++) {
		int mask;
		switch (i % 5) {
		case 0:
			mask = 36;
			break;
		case 1:
			mask = 125;
			break;
		case 2:
			mask = 59;
			break;
		case 3:
			mask = 83;
			break;
		default:
			mask = 58;
			break;
		}
		chars[i] = (char)(chars[i] ^ mask);
	}
	return string.Intern(new string(chars));
}

/// <summary>
/// The body is empty; calling it runs the static constructor first if it has not yet run, so
/// messages is filled.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void EnsureInitialized(){}



[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new string[]{
 "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
public EKeyRecRepContent(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type) new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent()){
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public EKeyRecRepContent(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject){
}


/// <summary>
/// Only status is set here, so getRecoveredCertificateSerials returns messages[1] until
/// setKeyPairHistory is called.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public EKeyRecRepContent(global::tr.gov.galrebex.renvevik.raldevia.api.asn.cmp.EPKIStatusInfo statusInfo) : base((global::com.garlabex.asn1j.runtime.Asn1Type) new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent()){
((global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent) this.mObject).status = (global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIStatusInfo) statusInfo.getObject();
}


[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual void setKeyPairHistory(global::tr.gov.galrebex.renvevik.raldevia.api.asn.cmp.ECertifiedKeyPair[] keyPairHistory){
	global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent_keyPairHist.EnsureInitialized();
	global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent content = (global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent) this.mObject;
	// Replaces any earlier history outright; the wrappers are unwrapped to their underlying
	// CertifiedKeyPair objects.
	content.keyPairHist = new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent_keyPairHist((global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertifiedKeyPair[]) global::tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.unwrapArray(keyPairHistory));
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual string getRecoveredCertificateSerials(){
	// Each serial is appended with a leading space, so serials 255 and 16 give " ff 10". An empty
	// history array returns an empty string.
	string serials = "";
	global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent content = (global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent) this.mObject;
	if (content.keyPairHist == null) {
		return EKeyRecRepContent.messages[1];
	}
	global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertifiedKeyPair[] pairs = content.keyPairHist.elements;
	int j = pairs.Length;
	for (int i = 0; i < j; i++) {
		global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertifiedKeyPair cp = pairs[i];
		// An entry contributes a serial only when its choice is a CMPCertificate that holds an
		// X.509 Certificate; any other choice appends messages[0] instead.
		if ((object)cp.certOrEncCert.getElement() is tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate && (object)((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate)cp.certOrEncCert.getElement()).getElement() is tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate){
			serials +=" " +  ( (tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)((tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate)cp.certOrEncCert.getElement()).getElement()).tbsCertificate.serialNumber.value.toString(16);
		
		}
		else{
			serials +=  EKeyRecRepContent.messages[0];
		}
	}

	return serials;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.cmp.EPKIStatus getKeyRecoveryStatus(){
	tr.gov.galrebex.renvevik.raldevia.api.asn.cmp.EPKIStatus.EnsureInitialized();
	tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent content = (global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.KeyRecRepContent) this.mObject;
	// Reads status.status, so status must be present in the content, as it is after the statusInfo
	// constructor or a successful decode.
	return new global::tr.gov.galrebex.renvevik.raldevia.api.asn.cmp.EPKIStatus((global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIStatus) content.status.status);
}


}
}
