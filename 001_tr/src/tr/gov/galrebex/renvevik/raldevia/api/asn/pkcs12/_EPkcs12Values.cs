/*
 * Builds the PKCS #12 object identifiers once, in the static constructor, from arc arrays held by
 * _pkcs12Values, and exposes each one through a read-only static property. C# runs that
 * constructor before the first read of any static property or field of the class, so all twenty
 * identifiers exist as soon as any one of them is used. The properties return the internal fields
 * directly, and code in the same assembly can also reach those fields without going through the
 * properties.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.pkcs12;
using Asn1Oid = global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.pkcs12{public class EPkcs12Values{[MethodImpl(MethodImplOptions.NoInlining)]public static void ReservedSlot(){
}static EPkcs12Values(){
// Each Asn1Oid.InitializeStatics() call runs immediately before an Asn1Oid is constructed, and every assignment
// in this constructor keeps that pairing. Keep the pairing when adding or reordering identifiers.
Asn1Oid.InitializeStatics();
// Identifiers are built from the root arcs downward: first the RSADSI, PKCS and PKCS #12 roots,
// then the password-based encryption identifiers, then the bag and certificate type branches. The
// properties below list them in the same order.
RsadsiOid=new Asn1Oid(_pkcs12Values.RsadsiArc);
Asn1Oid.InitializeStatics();
PkcsOid=new Asn1Oid(_pkcs12Values.PkcsArc);
Asn1Oid.InitializeStatics();
Pkcs12Oid=new Asn1Oid(_pkcs12Values.Pkcs12Arc);
Asn1Oid.InitializeStatics();
Pkcs12PbeIdsOid=new Asn1Oid(_pkcs12Values.Pkcs12PbeIdsArc);
Asn1Oid.InitializeStatics();
// The six identifiers from here through PbeWithShaAnd40BitRc2CbcOid name the PKCS #12
// password-based encryption schemes, one per key size and cipher in their names.
PbeWithShaAnd128BitRc4Oid=new Asn1Oid(_pkcs12Values.PbeWithSha128BitRc4Arc);
Asn1Oid.InitializeStatics();
PbeWithShaAnd40BitRc4Oid=new Asn1Oid(_pkcs12Values.PbeWithSha40BitRc4Arc);
Asn1Oid.InitializeStatics();
PbeWithShaAnd3KeyTripleDesCbcOid=new Asn1Oid(_pkcs12Values.PbeWithSha3KeyTripleDesArc);
Asn1Oid.InitializeStatics();
PbeWithShaAnd2KeyTripleDesCbcOid=new Asn1Oid(_pkcs12Values.PbeWithSha2KeyTripleDesArc);
Asn1Oid.InitializeStatics();
PbeWithShaAnd128BitRc2CbcOid=new Asn1Oid(_pkcs12Values.PbeWithSha128BitRc2Arc);
Asn1Oid.InitializeStatics();
PbeWithShaAnd40BitRc2CbcOid=new Asn1Oid(_pkcs12Values.Pbe40BitRc2CbcArc);
Asn1Oid.InitializeStatics();
// The parent arcs for bag types and certificate types are built here, ahead of the six bag
// identifiers and two certificate identifiers that follow them.
BagTypesOid=new Asn1Oid(_pkcs12Values.BagTypesArc);
Asn1Oid.InitializeStatics();
CertTypesOid=new Asn1Oid(_pkcs12Values.CertTypesArc);
Asn1Oid.InitializeStatics();
BagTypesKeyBagOid=new Asn1Oid(_pkcs12Values.BagTypesKeyBagArc);
Asn1Oid.InitializeStatics();
BagTypesShroudedKeyBagOid=new Asn1Oid(_pkcs12Values.BagTypesShroudedKeyBagArc);
Asn1Oid.InitializeStatics();
BagTypesCertBagOid=new Asn1Oid(_pkcs12Values.BagTypesCertBagArc);
Asn1Oid.InitializeStatics();
BagTypesCrlBagOid=new Asn1Oid(_pkcs12Values.BagTypesCrlBagArc);
Asn1Oid.InitializeStatics();
BagTypesSecretBagOid=new Asn1Oid(_pkcs12Values.BagTypesSecretBagArc);
Asn1Oid.InitializeStatics();
BagTypesSafeContentsBagOid=new Asn1Oid(_pkcs12Values.BagTypesSafeContentsBagArc);
Asn1Oid.InitializeStatics();
CertTypesX509CertificateOid=new Asn1Oid(_pkcs12Values.CertTypesX509CertificateArc);
Asn1Oid.InitializeStatics();
CertTypesSdsiCertificateOid=new Asn1Oid(_pkcs12Values.CertTypesSdsiCertificateArc);
}
/// <summary>
/// Each getter only returns the stored field. HideFromJava keeps these getters hidden from Java
/// code running under IKVM. If the static constructor throws, every later access raises
/// TypeInitializationException instead of returning null.
/// </summary>
public static Asn1Oid OID_RSADSI{[HideFromJava]get=>RsadsiOid;}
public static Asn1Oid OID_PKCS{[HideFromJava]get=>PkcsOid;}
public static Asn1Oid OID_PKCS_12{[HideFromJava]get=>Pkcs12Oid;}
public static Asn1Oid OID_PKCS_12PBEIDS{[HideFromJava]get=>Pkcs12PbeIdsOid;}
public static Asn1Oid OID_PBEWITHSHAAND128BITRC4{[HideFromJava]get=>PbeWithShaAnd128BitRc4Oid;}
public static Asn1Oid OID_PBEWITHSHAAND40BITRC4{[HideFromJava]get=>PbeWithShaAnd40BitRc4Oid;}
public static Asn1Oid OID_PBEWITHSHAAND3_KEYTRIPLEDES_CBC{[HideFromJava]get=>PbeWithShaAnd3KeyTripleDesCbcOid;}
public static Asn1Oid OID_PBEWITHSHAAND2_KEYTRIPLEDES_CBC{[HideFromJava]get=>PbeWithShaAnd2KeyTripleDesCbcOid;}
public static Asn1Oid OID_PBEWITHSHAAND128BITRC2_CBC{[HideFromJava]get=>PbeWithShaAnd128BitRc2CbcOid;}
public static Asn1Oid OID_PBEWITHSHAAND40BITRC2_CBC{[HideFromJava]get=>PbeWithShaAnd40BitRc2CbcOid;}
public static Asn1Oid OID_bagtypes{[HideFromJava]get=>BagTypesOid;}
public static Asn1Oid OID_certTypes{[HideFromJava]get=>CertTypesOid;}
public static Asn1Oid OID_bagtypes_KeyBag{[HideFromJava]get=>BagTypesKeyBagOid;}
public static Asn1Oid OID_bagtypes_ShroudedKeyBag{[HideFromJava]get=>BagTypesShroudedKeyBagOid;}
public static Asn1Oid OID_bagtypes_CertBag{[HideFromJava]get=>BagTypesCertBagOid;}
public static Asn1Oid OID_bagtypes_CRLBag{[HideFromJava]get=>BagTypesCrlBagOid;}
public static Asn1Oid OID_bagtypes_SecretBag{[HideFromJava]get=>BagTypesSecretBagOid;}
public static Asn1Oid OID_bagtypes_SafeContentsBag{[HideFromJava]get=>BagTypesSafeContentsBagOid;}
public static Asn1Oid OID_certTypes_x509Certificate{[HideFromJava]get=>CertTypesX509CertificateOid;}
public static Asn1Oid OID_certTypes_sdsiCertificate{[HideFromJava]get=>CertTypesSdsiCertificateOid;}
/// <summary>
/// The backing fields are internal and not readonly, so a property returns whatever value is stored
/// when it is read. Within this class they are assigned only in the static constructor above.
/// </summary>
internal static Asn1Oid RsadsiOid;
internal static Asn1Oid PkcsOid;
internal static Asn1Oid Pkcs12Oid;
internal static Asn1Oid Pkcs12PbeIdsOid;
internal static Asn1Oid PbeWithShaAnd128BitRc4Oid;
internal static Asn1Oid PbeWithShaAnd40BitRc4Oid;
internal static Asn1Oid PbeWithShaAnd3KeyTripleDesCbcOid;
internal static Asn1Oid PbeWithShaAnd2KeyTripleDesCbcOid;
internal static Asn1Oid PbeWithShaAnd128BitRc2CbcOid;
internal static Asn1Oid PbeWithShaAnd40BitRc2CbcOid;
internal static Asn1Oid BagTypesOid;
internal static Asn1Oid CertTypesOid;
internal static Asn1Oid BagTypesKeyBagOid;
internal static Asn1Oid BagTypesShroudedKeyBagOid;
internal static Asn1Oid BagTypesCertBagOid;
internal static Asn1Oid BagTypesCrlBagOid;
internal static Asn1Oid BagTypesSecretBagOid;
internal static Asn1Oid BagTypesSafeContentsBagOid;
internal static Asn1Oid CertTypesX509CertificateOid;
internal static Asn1Oid CertTypesSdsiCertificateOid;
}
}
