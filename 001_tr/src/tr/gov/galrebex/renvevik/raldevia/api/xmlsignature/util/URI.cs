/*
 * Provides a command-line entry point that builds a URI from the second entry of DefaultArguments
 * and prints that URI's scheme to standard output.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
  public partial class URI : java.lang.Object, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
  {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.Exception" })]
    public static void main(string[] args)
    {
      // The args parameter is ignored; index 1 requires DefaultArguments to hold at least two
      // entries.
      URI m = new URI(DefaultArguments[1]);
      global::java.lang.System.@out.println(m.getScheme());
    }
  }
}
