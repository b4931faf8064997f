// Stand-in for java.util.concurrent.atomic (AtomicBoolean, AtomicInteger, AtomicLong, AtomicReference), over System.Threading.Interlocked.
namespace java.util.concurrent.atomic
{
	[global::System.Serializable]
	public class AtomicBoolean : java.lang.Object, java.io.Serializable.__Interface
	{
		private int value;
		public AtomicBoolean() { }
		public AtomicBoolean(bool initial) { value = initial ? 1 : 0; }
		public bool get() { return global::System.Threading.Volatile.Read(ref value) != 0; }
		public void set(bool v) { global::System.Threading.Volatile.Write(ref value, v ? 1 : 0); }
		public void lazySet(bool v) { set(v); }
		public bool getAndSet(bool v) { return global::System.Threading.Interlocked.Exchange(ref value, v ? 1 : 0) != 0; }
		public bool compareAndSet(bool expect, bool update) { int e = expect ? 1 : 0; return global::System.Threading.Interlocked.CompareExchange(ref value, update ? 1 : 0, e) == e; }
		public override string toString() { return get() ? "true" : "false"; }
	}

	[global::System.Serializable]
	public class AtomicInteger : java.lang.Number
	{
		private int value;
		public AtomicInteger() { }
		public AtomicInteger(int initial) { value = initial; }
		public int get() { return global::System.Threading.Volatile.Read(ref value); }
		public void set(int v) { global::System.Threading.Volatile.Write(ref value, v); }
		public int getAndSet(int v) { return global::System.Threading.Interlocked.Exchange(ref value, v); }
		public bool compareAndSet(int expect, int update) { return global::System.Threading.Interlocked.CompareExchange(ref value, update, expect) == expect; }
		public int incrementAndGet() { return global::System.Threading.Interlocked.Increment(ref value); }
		public int decrementAndGet() { return global::System.Threading.Interlocked.Decrement(ref value); }
		public int getAndIncrement() { return global::System.Threading.Interlocked.Increment(ref value) - 1; }
		public int getAndDecrement() { return global::System.Threading.Interlocked.Decrement(ref value) + 1; }
		public int addAndGet(int d) { return global::System.Threading.Interlocked.Add(ref value, d); }
		public int getAndAdd(int d) { return global::System.Threading.Interlocked.Add(ref value, d) - d; }
		public override int intValue() { return get(); }
		public override long longValue() { return get(); }
		public override float floatValue() { return get(); }
		public override double doubleValue() { return get(); }
		public override string toString() { return get().ToString(); }
	}

	[global::System.Serializable]
	public class AtomicLong : java.lang.Number
	{
		private long value;
		public AtomicLong() { }
		public AtomicLong(long initial) { value = initial; }
		public long get() { return global::System.Threading.Interlocked.Read(ref value); }
		public void set(long v) { global::System.Threading.Interlocked.Exchange(ref value, v); }
		public long getAndSet(long v) { return global::System.Threading.Interlocked.Exchange(ref value, v); }
		public bool compareAndSet(long expect, long update) { return global::System.Threading.Interlocked.CompareExchange(ref value, update, expect) == expect; }
		public long incrementAndGet() { return global::System.Threading.Interlocked.Increment(ref value); }
		public long decrementAndGet() { return global::System.Threading.Interlocked.Decrement(ref value); }
		public long getAndIncrement() { return global::System.Threading.Interlocked.Increment(ref value) - 1; }
		public long addAndGet(long d) { return global::System.Threading.Interlocked.Add(ref value, d); }
		public long getAndAdd(long d) { return global::System.Threading.Interlocked.Add(ref value, d) - d; }
		public override int intValue() { return (int)get(); }
		public override long longValue() { return get(); }
		public override float floatValue() { return get(); }
		public override double doubleValue() { return get(); }
		public override string toString() { return get().ToString(); }
	}

	[global::System.Serializable]
	public class AtomicReference : java.lang.Object, java.io.Serializable.__Interface
	{
		private object value;
		public AtomicReference() { }
		public AtomicReference(object initial) { value = initial; }
		public object get() { return global::System.Threading.Volatile.Read(ref value); }
		public void set(object v) { global::System.Threading.Volatile.Write(ref value, v); }
		public object getAndSet(object v) { return global::System.Threading.Interlocked.Exchange(ref value, v); }
		public bool compareAndSet(object expect, object update) { return ReferenceEquals(global::System.Threading.Interlocked.CompareExchange(ref value, update, expect), expect); }
		public override string toString() { return java.lang.String.valueOf(get()); }
	}
}
