/*
 * Provides one shared 64-byte array, allocated when the type is first initialized and reachable
 * through a public static field that any code can read, overwrite or replace.
 */
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.crmf
{

    internal class CrmfKeyMaterial : java.lang.Object
    {
        [Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
        public static byte[] KeyBytes;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CrmfKeyMaterial()
        {
        }

        static CrmfKeyMaterial()
        {
            KeyBytes = new byte[64];
        }
    }
}
