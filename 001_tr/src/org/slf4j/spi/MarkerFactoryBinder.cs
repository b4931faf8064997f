/*
 * Hands out an IMarkerFactory plus a string naming the factory's class.
 */
using java.util;


namespace org.slf4j.spi
{
	public interface MarkerFactoryBinder
	{
		global::org.slf4j.IMarkerFactory getMarkerFactory();

		string getMarkerFactoryClassStr();
	}
}
