/*
 * Binds the shared PKCS11Ops operations to CardType.DATAKEY; calling the empty WarmUpDataKey
 * forces the static constructor, which runs PKCS11Ops.RunClassInit.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops {
    public class DataKeyOps : PKCS11Ops {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void WarmUpDataKey() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataKeyOps() : base(CardType.DATAKEY) {
        }

        [HideFromJava]
        static DataKeyOps() {
            PKCS11Ops.RunClassInit();
        }
    }
}
