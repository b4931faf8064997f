/*
 * Supplies the java.io.PrintStream that callers write output to, through out().
 */
namespace org.junit.@internal
{
	public interface JUnitSystem
	{
		global::java.io.PrintStream @out();
	}
}
