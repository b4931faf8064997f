/*
 * Accepts Runnables through schedule and is told through finished when scheduling ends.
 */
namespace org.junit.runners.model
{
	public interface RunnerScheduler
	{
		void schedule(global::java.lang.Runnable r);

		void finished();
	}
}
