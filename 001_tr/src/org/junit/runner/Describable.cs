/*
 * Exposes a Description of the implementing object through one getter.
 */
namespace org.junit.runner
{
	public interface Describable
	{
		Description getDescription();
	}
}
