/*
 * Accepts a Sorter to apply to the implementer; sort returns nothing.
 */
using org.junit.runner.manipulation;


namespace org.junit.runner.manipulation
{
	public interface Sortable
	{
		void sort(Sorter s);
	}
}
