/*
 * Callback that receives progress as two ints; the IKVM attributes record it as the public static
 * nested type ProgressObserver of org.sqlite.DB.
 */
namespace org.sqlite
{
	[global::IKVM.Attributes.NonNestedOuterClass("org.sqlite.DB")]
	[global::IKVM.Attributes.InnerClass("org.sqlite.DB$ProgressObserver", global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Interface | global::IKVM.Attributes.Modifiers.Abstract)]
	public interface ProgressObserver
	{
		void progress(int i, int j);
	}
}
