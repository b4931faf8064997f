/*
 * Wraps a Statement for a FrameworkMethod and target object, returning the Statement to run.
 */
using org.junit.runners.model;


namespace org.junit.rules
{
	public interface MethodRule
	{
		Statement apply(Statement s, FrameworkMethod fm, object obj);
	}
}
