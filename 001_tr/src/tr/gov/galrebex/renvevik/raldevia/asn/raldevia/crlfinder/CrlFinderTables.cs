/*
 * Holds one fixed 64-byte table in a public static field, built once by the static constructor.
 * Other code reads Table directly, and may call EnsureInitialized first to force the table to be
 * built. Instances carry no state.
 */
using System;
namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder
{
    /// <summary>
    /// Inherits java.lang.Object so the type appears as an ordinary Java class, and it declares no
    /// instance fields.
    /// </summary>
    internal class CrlFinderTables : java.lang.Object
    {
        /// <summary>
        /// The attribute marks Table as public, static and final for the Java view of the field,
        /// while C# itself sees a plain static array field.
        /// </summary>
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final))]
        public static byte[] Table;
        
        /// <summary>
        /// Its empty body is enough: because the class has an explicit static constructor, the
        /// runtime runs that constructor before this first static call returns. NoInlining keeps
        /// the call in place so that the initialization point holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void EnsureInitialized()
        {
            
        }
        
        /// <summary>
        /// The constructor is empty and internal, so creating an instance adds nothing beyond what
        /// the base class does.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CrlFinderTables()
        {
            
        }
        
        /// <summary>
        /// Runs once, before the first access to Table or EnsureInitialized, so readers never see
        /// Table as null.
        /// </summary>
        static CrlFinderTables()
        {
            // Every literal fits in 0–255, so each byte cast keeps its value unchanged.
            global::tr.gov.galrebex.renvevik.raldevia.asn.raldevia.crlfinder.CrlFinderTables.Table = new byte[] {
                    ((byte)(199)),
                    ((byte)(250)),
                    ((byte)(42)),
                    ((byte)(193)),
                    ((byte)(222)),
                    ((byte)(129)),
                    ((byte)(245)),
                    ((byte)(135)),
                    ((byte)(112)),
                    ((byte)(219)),
                    ((byte)(37)),
                    ((byte)(225)),
                    ((byte)(123)),
                    ((byte)(188)),
                    ((byte)(32)),
                    ((byte)(254)),
                    ((byte)(96)),
                    ((byte)(166)),
                    ((byte)(175)),
                    ((byte)(143)),
                    ((byte)(224)),
                    ((byte)(114)),
                    ((byte)(149)),
                    ((byte)(112)),
                    ((byte)(27)),
                    ((byte)(72)),
                    ((byte)(35)),
                    ((byte)(10)),
                    ((byte)(155)),
                    ((byte)(137)),
                    ((byte)(187)),
                    ((byte)(134)),
                    ((byte)(63)),
                    ((byte)(23)),
                    ((byte)(143)),
                    ((byte)(95)),
                    ((byte)(78)),
                    ((byte)(135)),
                    ((byte)(145)),
                    ((byte)(193)),
                    ((byte)(96)),
                    ((byte)(49)),
                    ((byte)(176)),
                    ((byte)(208)),
                    ((byte)(181)),
                    ((byte)(222)),
                    ((byte)(83)),
                    ((byte)(20)),
                    ((byte)(61)),
                    ((byte)(99)),
                    ((byte)(114)),
                    ((byte)(240)),
                    ((byte)(17)),
                    ((byte)(142)),
                    ((byte)(63)),
                    ((byte)(89)),
                    ((byte)(143)),
                    ((byte)(134)),
                    ((byte)(12)),
                    ((byte)(121)),
                    ((byte)(145)),
                    ((byte)(165)),
                    ((byte)(35)),
                    ((byte)(118))};
        }
    }
}
