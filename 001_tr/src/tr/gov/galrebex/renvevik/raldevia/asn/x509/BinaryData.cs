/*
 * Exposes one public static 64-element byte array, EncodedBytes, allocated when the type loads. It
 * also has a static ResetData method and an internal constructor, and both have empty bodies.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    internal class BinaryData : java.lang.Object
    {
        
        // Placeholder: the real 64-byte value must be supplied from secure configuration.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        public static byte[] EncodedBytes = new byte[64];

        /// <summary>
        /// ResetData has no body, so calling it neither clears nor reassigns EncodedBytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ResetData()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal BinaryData()
        {
        }
    }
}
