/*
 * Defines a fixed set of object identifiers as integer arc arrays and exposes them through
 * read-only static properties. The static constructor fills every array once, and each property
 * getter returns its array directly, with no copying or lookup. Most entries form one tree under
 * the prefix 1.3.6.1.4.1.11311, where each child repeats its parent's arcs and adds one more;
 * three entries under 2.16.792 stand apart. The IKVM attributes on each property present it to
 * Java-side code as a public static final member and hide the getter method itself from that view.
 */
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
    /// <summary>
    /// All state is static; an instance carries no fields of its own, so creating one gives access
    /// to nothing beyond the static members.
    /// </summary>
    public class _raldeviaValues : java.lang.Object
    {
        /// <summary>
        /// Backing arrays for the properties below. They are null until the static constructor
        /// runs, and they are not readonly, so other code in the assembly can reassign them. Each
        /// array lists arcs from the root, so its length is the identifier's depth:
        /// RenvevikOidArray has 7 arcs and RaldeviaPrivateWriteOidArray has 11.
        /// </summary>
        internal static int[] RenvevikOidArray;
        internal static int[] RaldeviaOidArray;
        internal static int[] ServicesOidArray;
        internal static int[] ReferenceNoOidArray;
        internal static int[] CardSerialNoOidArray;
        internal static int[] CardManufacturerNoOidArray;
        internal static int[] TemplateNoOidArray;
        internal static int[] CertRequestNoOidArray;
        internal static int[] OrderDetailNoOidArray;
        internal static int[] CvcTemplateTypeOidArray;
        internal static int[] CmpResponseWaitTimeOidArray;
        internal static int[] CmpNewCertStatusOidArray;
        internal static int[] CmpRevokeAllOnErrorOidArray;
        internal static int[] CmpCaControlMsgOidArray;
        internal static int[] CmpServiceConfigTypeOidArray;
        internal static int[] CmpCaControlRequestOidArray;
        internal static int[] CmpCaControlReplyOidArray;
        internal static int[] RaldeviaManagerOidArray;
        internal static int[] RaldeviaRegistrarOidArray;
        internal static int[] RaldeviaAuditorOidArray;
        internal static int[] TkObjectOidArray;
        internal static int[] RaldeviaSdoOidArray;
        internal static int[] RaldeviaCardSerialNoOidArray;
        internal static int[] ClientOidArray;
        internal static int[] CryptoOidArray;
        internal static int[] RaldeviaPrivateWriteOidArray;

        /// <summary>
        /// NoInlining keeps this empty constructor as a real call; it sets nothing because every
        /// value lives in static fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public _raldeviaValues() { }

        /// <summary>
        /// Because the static constructor is explicit, the runtime runs this body exactly once, on
        /// first use of the type, so no getter can return null. Each array is a separate literal,
        /// so changing a parent arc here does not update its children; every dependent line must be
        /// edited to keep the tree consistent.
        /// </summary>
        static _raldeviaValues()
        {
            // Root of the 11311 tree; every other array in this group begins with these seven
            // arcs.
            RenvevikOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311 };
            // Adding arc 10 gives the branch that groups the services (arc 1), roles (arc 2) and
            // client entries (arc 3).
            RaldeviaOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10 };
            ServicesOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1 };
            // Each service identifier is ServicesOidArray plus one numbered arc, running from 1
            // through 14 without gaps. For example, CmpCaControlReplyOidArray is
            // 1.3.6.1.4.1.11311.10.1 followed by 14, ten arcs in all.
            ReferenceNoOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 1 };
            CardSerialNoOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 2 };
            CardManufacturerNoOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 3 };
            TemplateNoOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 4 };
            CertRequestNoOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 5 };
            OrderDetailNoOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 6 };
            CvcTemplateTypeOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 7 };
            // The entries from arc 8 to arc 14 carry Cmp in their names, but they sit in the same
            // services subtree, not a separate branch.
            CmpResponseWaitTimeOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 8 };
            CmpNewCertStatusOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 9 };
            CmpRevokeAllOnErrorOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 10 };
            CmpCaControlMsgOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 11 };
            CmpServiceConfigTypeOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 12 };
            CmpCaControlRequestOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 13 };
            CmpCaControlReplyOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 1, 14 };
            // The next three entries use arc 2 under RaldeviaOidArray instead of arc 1 and are
            // numbered 1 to 3 in that subtree, so they never collide with the service identifiers
            // above even where the last arc matches.
            RaldeviaManagerOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 2, 1 };
            RaldeviaRegistrarOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 2, 2 };
            RaldeviaAuditorOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 2, 3 };
            // This identifier and the next two start with 2.16.792, outside the 11311 tree, so
            // they do not share a prefix with the other entries and cannot be derived from
            // RenvevikOidArray.
            TkObjectOidArray = new int[] { 2, 16, 792, 1, 61, 0, 1, 5070, 1, 1 };
            // These two arrays share their first ten arcs and differ only in the final arc, 1
            // versus 2.
            RaldeviaSdoOidArray = new int[] { 2, 16, 792, 1, 2, 1, 1, 5, 2, 200, 1 };
            // This is a different identifier from CardSerialNoOidArray at 11311.10.1.2; the two
            // are not interchangeable, even though both names mention a card serial number.
            RaldeviaCardSerialNoOidArray = new int[] { 2, 16, 792, 1, 2, 1, 1, 5, 2, 200, 2 };
            // The client subtree takes arc 3 of the branch, after services at 1 and roles at 2;
            // CryptoOidArray and RaldeviaPrivateWriteOidArray each extend this array by one more arc.
            ClientOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 3 };
            CryptoOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 3, 1 };
            RaldeviaPrivateWriteOidArray = new int[] { 1, 3, 6, 1, 4, 1, 11311, 10, 3, 1, 1 };
        }

        /// <summary>
        /// Every property follows this pattern. The Modifiers attribute records public static final
        /// for Java-side callers, HideFromJava keeps the get accessor out of that view, and the
        /// getter returns the stored array itself, so all callers share one instance.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] RenvevikOid
        {
            [IKVM.Attributes.HideFromJava]
            get { return RenvevikOidArray; }
        }

        /// <summary>
        /// Returns the 8-arc branch array, the common parent of the service, role and client
        /// identifiers.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_raldevia
        {
            [IKVM.Attributes.HideFromJava]
            get { return RaldeviaOidArray; }
        }

        /// <summary>
        /// Returns the 9-arc services parent; the properties for its 14 children follow in arc
        /// order.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_servisler
        {
            [IKVM.Attributes.HideFromJava]
            get { return ServicesOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_refno
        {
            [IKVM.Attributes.HideFromJava]
            get { return ReferenceNoOidArray; }
        }

        /// <summary>
        /// Returns services arc 2, a 10-arc array, not the 11-arc array returned by
        /// id_RALDEVIA_CardSerialNumber further down.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kartSeriNo
        {
            [IKVM.Attributes.HideFromJava]
            get { return CardSerialNoOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_kartUreticiNo
        {
            [IKVM.Attributes.HideFromJava]
            get { return CardManufacturerNoOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_sablonNo
        {
            [IKVM.Attributes.HideFromJava]
            get { return TemplateNoOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_sertTalepNo
        {
            [IKVM.Attributes.HideFromJava]
            get { return CertRequestNoOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_siparisDetayNo
        {
            [IKVM.Attributes.HideFromJava]
            get { return OrderDetailNoOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cvcSablonTipi
        {
            [IKVM.Attributes.HideFromJava]
            get { return CvcTemplateTypeOidArray; }
        }

        /// <summary>
        /// Returns services arc 8, the first of the Cmp-named identifiers, which continue through
        /// arc 14 at id_cmpCAControlRepMsg.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cmpResponseWaitTime
        {
            [IKVM.Attributes.HideFromJava]
            get { return CmpResponseWaitTimeOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cmpYeniSertifikaDurumu
        {
            [IKVM.Attributes.HideFromJava]
            get { return CmpNewCertStatusOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cmpTekIstekHatadaTumIstekGeriAl
        {
            [IKVM.Attributes.HideFromJava]
            get { return CmpRevokeAllOnErrorOidArray; }
        }

        /// <summary>
        /// Returns arc 11; the request and reply properties below return arcs 13 and 14, with the
        /// service config type at arc 12 between them.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cmpCAControlMsg
        {
            [IKVM.Attributes.HideFromJava]
            get { return CmpCaControlMsgOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cmpServiceConfigType
        {
            [IKVM.Attributes.HideFromJava]
            get { return CmpServiceConfigTypeOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cmpCAControlReqMsg
        {
            [IKVM.Attributes.HideFromJava]
            get { return CmpCaControlRequestOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_cmpCAControlRepMsg
        {
            [IKVM.Attributes.HideFromJava]
            get { return CmpCaControlReplyOidArray; }
        }

        /// <summary>
        /// This property and the next two return the role arrays under arc 2, in arc order 1, 2, 3.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ESYAyonetici
        {
            [IKVM.Attributes.HideFromJava]
            get { return RaldeviaManagerOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ESYAkayitci
        {
            [IKVM.Attributes.HideFromJava]
            get { return RaldeviaRegistrarOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_ESYAdenetci
        {
            [IKVM.Attributes.HideFromJava]
            get { return RaldeviaAuditorOidArray; }
        }

        /// <summary>
        /// Returns the 10-arc array from the 2.16.792 tree; unlike most identifiers here, it has no
        /// parent array in this class.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_TK_nesoid
        {
            [IKVM.Attributes.HideFromJava]
            get { return TkObjectOidArray; }
        }

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_RALDEVIA_SDO
        {
            [IKVM.Attributes.HideFromJava]
            get { return RaldeviaSdoOidArray; }
        }

        /// <summary>
        /// Returns the 11-arc array ending in 2; compare id_kartSeriNo, which returns a 10-arc
        /// array from the 11311 tree.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_RALDEVIA_CardSerialNumber
        {
            [IKVM.Attributes.HideFromJava]
            get { return RaldeviaCardSerialNoOidArray; }
        }

        /// <summary>
        /// Returns the 9-arc client parent, which sits at arc 3 beside the services and roles
        /// subtrees.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] id_istemci
        {
            [IKVM.Attributes.HideFromJava]
            get { return ClientOidArray; }
        }

        /// <summary>
        /// Returns the client array plus arc 1, that is 1.3.6.1.4.1.11311.10.3.1.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] CryptoOid
        {
            [IKVM.Attributes.HideFromJava]
            get { return CryptoOidArray; }
        }

        /// <summary>
        /// Returns the deepest identifier in the class, 1.3.6.1.4.1.11311.10.3.1.1, eleven arcs
        /// long.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static int[] RaldeviaPrivateWriteOid
        {
            [IKVM.Attributes.HideFromJava]
            get { return RaldeviaPrivateWriteOidArray; }
        }
    }
}
