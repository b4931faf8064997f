/*
 * Hands out an ILoggerFactory plus a string naming the factory's class.
 */
namespace org.slf4j.spi
{
	public interface LoggerFactoryBinder
	{
		global::org.slf4j.ILoggerFactory getLoggerFactory();

		string getLoggerFactoryClassStr();
	}
}
