/*
 * Builds three time-stamp protocol object identifiers from arcs held by _pkixtspValues in a static
 * constructor, and exposes each one through a read-only static property.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp;
using Asn1Oid = global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp{public class EPKIXTSPValues{[MethodImpl(MethodImplOptions.NoInlining)]public static void ReservedSlot(){
}static EPKIXTSPValues(){
// Like the PKCS #12 table, each identifier is built once after its own Asn1Oid.InitializeStatics() call.
Asn1Oid.InitializeStatics();
CtTstInfoOid=new Asn1Oid(_pkixtspValues.TstInfoOid);
Asn1Oid.InitializeStatics();
RaldeviaTsReqexOid=new Asn1Oid(_pkixtspValues.RaldeviaReqExOid);
Asn1Oid.InitializeStatics();
TsPolicyOid=new Asn1Oid(_pkixtspValues.TsPolicyOid);
}
/// <summary>
/// As with the PKCS #12 table, the first read of any of these properties runs the static
/// constructor, so all three identifiers are built together.
/// </summary>
public static Asn1Oid OID_ct_TSTInfo{[HideFromJava]get=>CtTstInfoOid;}
public static Asn1Oid OID_raldevia_ts_reqex{[HideFromJava]get=>RaldeviaTsReqexOid;}
public static Asn1Oid OID_ts_policy{[HideFromJava]get=>TsPolicyOid;}
internal static Asn1Oid CtTstInfoOid;
internal static Asn1Oid RaldeviaTsReqexOid;
internal static Asn1Oid TsPolicyOid;
}
}
