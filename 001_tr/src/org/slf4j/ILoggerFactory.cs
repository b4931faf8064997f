/*
 * Returns an org.slf4j.Logger for a given name, the factory's only operation.
 */
namespace org.slf4j
{
	public interface ILoggerFactory
	{
		global::org.slf4j.Logger getLogger(string name);
	}
}
