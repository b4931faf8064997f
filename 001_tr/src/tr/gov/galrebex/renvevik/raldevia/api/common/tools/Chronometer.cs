namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	/// <summary>
	/// A named stopwatch for rough profiling: start/stop pairs add up run time and a count;
	/// toString(label) reports both, reset clears them.
	/// </summary>
	public class Chronometer : java.lang.Object
	{
		private readonly string name;
		private readonly System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
		private long runs;

		/// <summary>Class-initialisation trigger that callers invoke before first use.</summary>
		public static void InitializeStatics()
		{
		}

		public Chronometer(string name)
		{
			this.name = name;
		}

		public virtual void start()
		{
			watch.Start();
		}

		public virtual void stop()
		{
			if (watch.IsRunning)
			{
				watch.Stop();
				runs++;
			}
		}

		public virtual void reset()
		{
			watch.Reset();
			runs = 0;
		}

		public virtual long getElapsedMillis()
		{
			return watch.ElapsedMilliseconds;
		}

		public virtual string toString(string label)
		{
			return new java.lang.StringBuilder().append(label).append(" ").append(name).append(": ").append(watch.ElapsedMilliseconds).append(" ms / ").append(runs).toString();
		}

		public override string toString()
		{
			return toString("");
		}
	}
}
