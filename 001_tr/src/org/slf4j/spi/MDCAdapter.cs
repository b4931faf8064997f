/*
 * Stores string key-value context entries, and can copy out or replace the whole map.
 */
using java.util;


namespace org.slf4j.spi
{
	public interface MDCAdapter
	{
		void put(string key, string val);

		string get(string key);

		void remove(string key);

		void clear();

		global::java.util.Map getCopyOfContextMap();

		void setContextMap(global::java.util.Map contextMap);
	}
}
