/*
 * An empty, obsolete class derived from java.lang.Object, whose only member is a public
 * parameterless constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.util {
    
    
    /// <summary>
    /// Deprecation is marked twice: once with the .NET Obsolete attribute and once as Java's
    /// Deprecated annotation.
    /// </summary>
    [global::System.Obsolete()]
    [global::java.lang.DeprecatedAttribute(new object[] {
        ((byte)(64)), 
        "Ljava/lang/Deprecated;"})]
    public class UtilExtensions : global::java.lang.Object {
        
        // NoInlining makes the empty constructor stay a real call that the JIT will not inline.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UtilExtensions() {
        }
    }
}
