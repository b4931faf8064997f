/*
 * Wraps a PBMParameter ASN.1 object in the base wrapper class. The object can be taken as given,
 * decoded from bytes, or created fresh with default contents. The file defines no accessors of its
 * own, so reading or changing the parameters goes through the base class or the underlying object.
 */
using System;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using java.security;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cmp;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp{
[Serializable]
	public class EPBMParameter:tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper
{

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void EnsureInitialized(){}




/// <summary>
/// Passes aObject to the base constructor as it is, with no decoding or validation.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public EPBMParameter(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.PBMParameter aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject){
}


/// <summary>
/// Decodes aBytes into a fresh PBMParameter; a bad encoding surfaces as RALDEVIAException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new string[]{
 "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
public EPBMParameter(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type) new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.PBMParameter()){
}


/// <summary>
/// Starts from a freshly constructed PBMParameter, so its fields hold whatever that constructor
/// leaves until they are filled in.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public EPBMParameter() : base((global::com.garlabex.asn1j.runtime.Asn1Type) new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.PBMParameter()){
}


}
}
