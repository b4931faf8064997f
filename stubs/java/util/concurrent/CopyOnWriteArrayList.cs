// Stand-in for java.util.concurrent.CopyOnWriteArrayList: changes are made under a lock on a fresh copy of the items, so an iterator walks the list as it stood when the iterator was made.
namespace java.util.concurrent
{
	[global::System.Serializable]
	public class CopyOnWriteArrayList : ArrayList
	{
		public CopyOnWriteArrayList() { }
		[IKVM.Attributes.HideFromJava] protected CopyOnWriteArrayList(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		public override bool add(object o)
		{
			lock (this) { items = new global::System.Collections.Generic.List<object>(items) { o }; }
			return true;
		}
		public override bool remove(object o)
		{
			lock (this)
			{
				int i = indexOf(o);
				if (i < 0) return false;
				var copy = new global::System.Collections.Generic.List<object>(items);
				copy.RemoveAt(i);
				items = copy;
				return true;
			}
		}
		public override Iterator iterator() { return new ArrayList(this).iterator(); }
	}
}
