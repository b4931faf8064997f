/*
 * Wraps a Statement using a test Description, returning the Statement to run in its place.
 */
using org.junit.runner;
using org.junit.runners.model;


namespace org.junit.rules
{
	public interface TestRule
	{
		Statement apply(Statement s, Description d);
	}
}
