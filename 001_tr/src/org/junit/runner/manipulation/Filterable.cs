/*
 * Applies a Filter to the implementer; the Throws attribute declares that filter may raise
 * NoTestsRemainException.
 */
using org.junit.runner.manipulation;


namespace org.junit.runner.manipulation
{
	public interface Filterable
	{
		[global::IKVM.Attributes.Throws(new string[] { "org.junit.runner.manipulation.NoTestsRemainException" })]
		void filter(Filter f);
	}
}
