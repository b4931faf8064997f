// Stand-in for java.rmi.server.UID: an identifier unique on this host (process-unique part, time, counter).
namespace java.rmi.server
{
	[global::System.Serializable]
	public sealed class UID : java.lang.Object, java.io.Serializable.__Interface
	{
		private static readonly int unique = new global::System.Random().Next();
		private static short lastCount = short.MinValue;
		private static readonly object sync = new object();
		private readonly int uniqueId;
		private readonly long time;
		private readonly short count;

		public UID()
		{
			lock (sync)
			{
				uniqueId = unique;
				time = java.lang.System.currentTimeMillis();
				count = lastCount++;
			}
		}

		public override string toString()
		{
			return java.lang.Integer.toString(uniqueId, 16) + ":" + java.lang.Long.toString(time, 16) + ":" + java.lang.Integer.toString(count, 16);
		}
		public override bool equals(object o) { return o is UID u && u.uniqueId == uniqueId && u.time == time && u.count == count; }
		public override int hashCode() { return (int)time + count; }
	}
}
