/*
 * Binds the shared PKCS11Ops operations to CardType.GEMPLUS; calling the empty WarmUpGemPlus
 * forces the static constructor, which runs PKCS11Ops.RunClassInit.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card;
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops {
    public class GemPlusOps : PKCS11Ops {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static  void WarmUpGemPlus() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GemPlusOps() : base(CardType.GEMPLUS) {
        }

        [HideFromJava]
        static GemPlusOps() {
            PKCS11Ops.RunClassInit();
        }
    }
}
