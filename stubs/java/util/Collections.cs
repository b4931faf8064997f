// Stand-in for the java.util collection classes (ArrayList, LinkedList, Vector, HashMap, Hashtable, TreeMap, sets...), over System.Collections.Generic with Java equals/hashCode.
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;
using SCG = global::System.Collections.Generic;

namespace java.util
{
	/// <summary>Java equality for .NET dictionaries: equals/hashCode of the key.</summary>
	internal sealed class JavaEq : SCG.IEqualityComparer<object>
	{
		internal static readonly JavaEq Instance = new JavaEq();
		public new bool Equals(object a, object b)
		{
			if (a == null || b == null) return a == b;
			return java.lang.Object.instancehelper_equals(a, b);
		}
		public int GetHashCode(object o) { return o == null ? 0 : java.lang.Object.instancehelper_hashCode(o); }
		internal static bool eq(object a, object b) { return Instance.Equals(a, b); }
		internal static int hash(object o) { return Instance.GetHashCode(o); }
	}

	/// <summary>Iterator over a .NET list with Java's remove and fail-fast behaviour.</summary>
	internal class ListItr : java.lang.Object, ListIterator
	{
		private readonly AbstractList list;
		private int cursor, lastRet = -1, expectedMod;
		internal ListItr(AbstractList l, int index) { list = l; cursor = index; expectedMod = l.modCount; }
		private void check() { if (list.modCount != expectedMod) throw new ConcurrentModificationException(); }
		public bool hasNext() { return cursor < list.size(); }
		public object next()
		{
			check();
			if (cursor >= list.size()) throw new NoSuchElementException();
			lastRet = cursor;
			return list.get(cursor++);
		}
		public bool hasPrevious() { return cursor > 0; }
		public object previous()
		{
			check();
			if (cursor <= 0) throw new NoSuchElementException();
			lastRet = --cursor;
			return list.get(cursor);
		}
		public int nextIndex() { return cursor; }
		public int previousIndex() { return cursor - 1; }
		public void remove()
		{
			if (lastRet < 0) throw new IllegalStateException();
			check();
			list.remove(lastRet);
			if (lastRet < cursor) cursor--;
			lastRet = -1;
			expectedMod = list.modCount;
		}
		public void set(object o) { if (lastRet < 0) throw new IllegalStateException(); check(); list.set(lastRet, o); }
		public void add(object o) { check(); list.add(cursor++, o); lastRet = -1; expectedMod = list.modCount; }
	}

	[global::System.Serializable]
	public abstract class AbstractCollection : java.lang.Object, Collection, global::System.Collections.IEnumerable
	{
		protected AbstractCollection() { }
		[HideFromJava] protected AbstractCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public abstract Iterator iterator();
		public abstract int size();
		public virtual bool isEmpty() { return size() == 0; }
		public virtual bool contains(object o)
		{
			for (Iterator i = iterator(); i.hasNext();) if (JavaEq.eq(o, i.next())) return true;
			return false;
		}
		public virtual object[] toArray()
		{
			var r = new object[size()];
			int k = 0;
			for (Iterator i = iterator(); i.hasNext();) r[k++] = i.next();
			return r;
		}
		public virtual object[] toArray(object[] a)
		{
			int n = size();
			if (a.Length < n) a = (object[])global::System.Array.CreateInstance(a.GetType().GetElementType(), n);
			int k = 0;
			for (Iterator i = iterator(); i.hasNext();) a[k++] = i.next();
			if (a.Length > n) a[n] = null;
			return a;
		}
		public virtual bool add(object o) { throw new UnsupportedOperationException(); }
		public virtual bool remove(object o)
		{
			for (Iterator i = iterator(); i.hasNext();)
				if (JavaEq.eq(o, i.next())) { i.remove(); return true; }
			return false;
		}
		public virtual bool containsAll(Collection c)
		{
			for (Iterator i = c.iterator(); i.hasNext();) if (!contains(i.next())) return false;
			return true;
		}
		public virtual bool addAll(Collection c)
		{
			bool m = false;
			foreach (object o in c.toArray()) if (add(o)) m = true;
			return m;
		}
		public virtual bool removeAll(Collection c)
		{
			if (c == null) throw new NullPointerException();
			bool m = false;
			for (Iterator i = iterator(); i.hasNext();) if (c.contains(i.next())) { i.remove(); m = true; }
			return m;
		}
		public virtual bool retainAll(Collection c)
		{
			if (c == null) throw new NullPointerException();
			bool m = false;
			for (Iterator i = iterator(); i.hasNext();) if (!c.contains(i.next())) { i.remove(); m = true; }
			return m;
		}
		public virtual void clear() { for (Iterator i = iterator(); i.hasNext();) { i.next(); i.remove(); } }
		public override string toString()
		{
			var sb = new global::System.Text.StringBuilder("[");
			bool first = true;
			for (Iterator i = iterator(); i.hasNext();)
			{
				if (!first) sb.Append(", ");
				first = false;
				object o = i.next();
				sb.Append(ReferenceEquals(o, this) ? "(this Collection)" : java.lang.String.valueOf(o));
			}
			return sb.Append(']').ToString();
		}
		public global::System.Collections.IEnumerator GetEnumerator()
		{
			for (Iterator i = iterator(); i.hasNext();) yield return i.next();
		}
	}

	[global::System.Serializable]
	public abstract class AbstractList : AbstractCollection, List
	{
		[global::System.NonSerialized] protected internal int modCount;
		protected AbstractList() { }
		[HideFromJava] protected AbstractList(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public abstract object get(int index);
		public virtual object set(int index, object element) { throw new UnsupportedOperationException(); }
		public virtual void add(int index, object element) { throw new UnsupportedOperationException(); }
		public virtual object remove(int index) { throw new UnsupportedOperationException(); }
		public override bool add(object o) { add(size(), o); return true; }
		public override Iterator iterator() { return new ListItr(this, 0); }
		public virtual ListIterator listIterator() { return new ListItr(this, 0); }
		public virtual ListIterator listIterator(int index)
		{
			if (index < 0 || index > size()) throw new IndexOutOfBoundsException("Index: " + index);
			return new ListItr(this, index);
		}
		public virtual int indexOf(object o)
		{
			int n = size();
			for (int i = 0; i < n; i++) if (JavaEq.eq(o, get(i))) return i;
			return -1;
		}
		public virtual int lastIndexOf(object o)
		{
			for (int i = size() - 1; i >= 0; i--) if (JavaEq.eq(o, get(i))) return i;
			return -1;
		}
		public virtual bool addAll(int index, Collection c)
		{
			object[] a = c.toArray();
			foreach (object o in a) add(index++, o);
			return a.Length > 0;
		}
		public override void clear() { for (int i = size() - 1; i >= 0; i--) remove(i); }
		public virtual List subList(int fromIndex, int toIndex)
		{
			if (fromIndex < 0 || toIndex > size() || fromIndex > toIndex) throw new IndexOutOfBoundsException("fromIndex: " + fromIndex + ", toIndex: " + toIndex);
			return new SubList(this, fromIndex, toIndex);
		}
		public override bool equals(object o)
		{
			if (ReferenceEquals(o, this)) return true;
			if (!(o is List l)) return false;
			Iterator a = iterator(), b = l.iterator();
			while (a.hasNext() && b.hasNext()) if (!JavaEq.eq(a.next(), b.next())) return false;
			return !(a.hasNext() || b.hasNext());
		}
		public override int hashCode()
		{
			int h = 1;
			for (Iterator i = iterator(); i.hasNext();) h = unchecked(31 * h + JavaEq.hash(i.next()));
			return h;
		}

		private sealed class SubList : AbstractList
		{
			private readonly AbstractList parent;
			private readonly int offset;
			private int count;
			internal SubList(AbstractList p, int from, int to) { parent = p; offset = from; count = to - from; modCount = p.modCount; }
			private void rc(int i) { if (i < 0 || i >= count) throw new IndexOutOfBoundsException("Index: " + i + ", Size: " + count); }
			public override object get(int i) { rc(i); return parent.get(offset + i); }
			public override object set(int i, object e) { rc(i); return parent.set(offset + i, e); }
			public override int size() { return count; }
			public override void add(int i, object e)
			{
				if (i < 0 || i > count) throw new IndexOutOfBoundsException();
				parent.add(offset + i, e); count++; modCount++;
			}
			public override object remove(int i) { rc(i); object r = parent.remove(offset + i); count--; modCount++; return r; }
		}
	}

	/// <summary>Shared body of ArrayList/LinkedList/Vector: a System.Collections.Generic.List.</summary>
	[global::System.Serializable]
	public abstract class ListBase : AbstractList, RandomAccess
	{
		protected internal SCG.List<object> items;
		protected ListBase() { items = new SCG.List<object>(); }
		protected ListBase(int capacity)
		{
			if (capacity < 0) throw new IllegalArgumentException("Illegal Capacity: " + capacity);
			items = new SCG.List<object>(capacity);
		}
		protected ListBase(Collection c) { items = new SCG.List<object>(c.toArray()); }
		[HideFromJava] protected ListBase(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected void rangeCheck(int index)
		{
			if (index < 0 || index >= items.Count) throw new IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
		}
		public override int size() { return items.Count; }
		public override bool isEmpty() { return items.Count == 0; }
		public override object get(int index) { rangeCheck(index); return items[index]; }
		public override object set(int index, object element) { rangeCheck(index); object old = items[index]; items[index] = element; return old; }
		public override bool add(object o) { modCount++; items.Add(o); return true; }
		public override void add(int index, object element)
		{
			if (index < 0 || index > items.Count) throw new IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
			modCount++; items.Insert(index, element);
		}
		public override object remove(int index) { rangeCheck(index); modCount++; object old = items[index]; items.RemoveAt(index); return old; }
		public override bool remove(object o)
		{
			int i = indexOf(o);
			if (i < 0) return false;
			modCount++; items.RemoveAt(i); return true;
		}
		public override int indexOf(object o)
		{
			for (int i = 0; i < items.Count; i++) if (JavaEq.eq(o, items[i])) return i;
			return -1;
		}
		public override bool contains(object o) { return indexOf(o) >= 0; }
		public override void clear() { modCount++; items.Clear(); }
		public override bool addAll(Collection c)
		{
			object[] a = c.toArray();
			modCount++; items.AddRange(a);
			return a.Length > 0;
		}
		public override bool addAll(int index, Collection c)
		{
			if (index < 0 || index > items.Count) throw new IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
			object[] a = c.toArray();
			modCount++; items.InsertRange(index, a);
			return a.Length > 0;
		}
		public override object[] toArray() { return items.ToArray(); }
		public override object[] toArray(object[] a)
		{
			int n = items.Count;
			if (a.Length < n) a = (object[])global::System.Array.CreateInstance(a.GetType().GetElementType(), n);
			for (int i = 0; i < n; i++) a[i] = items[i];
			if (a.Length > n) a[n] = null;
			return a;
		}
		public virtual void ensureCapacity(int n) { if (n > items.Capacity) items.Capacity = n; }
		public virtual void trimToSize() { items.TrimExcess(); }
		protected internal void removeRange(int from, int to) { modCount++; items.RemoveRange(from, to - from); }
		public virtual object clone()
		{
			var c = (ListBase)MemberwiseClone();
			c.items = new SCG.List<object>(items);
			c.modCount = 0;
			return c;
		}
	}

	[global::System.Serializable]
	public class ArrayList : ListBase, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		public ArrayList() { }
		public ArrayList(int initialCapacity) : base(initialCapacity) { }
		public ArrayList(Collection c) : base(c) { }
		[HideFromJava] protected ArrayList(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class LinkedList : ListBase, Deque, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		public LinkedList() { }
		public LinkedList(Collection c) : base(c) { }
		[HideFromJava] protected LinkedList(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public virtual void addFirst(object e) { add(0, e); }
		public virtual void addLast(object e) { add(e); }
		public virtual object getFirst() { if (items.Count == 0) throw new NoSuchElementException(); return items[0]; }
		public virtual object getLast() { if (items.Count == 0) throw new NoSuchElementException(); return items[items.Count - 1]; }
		public virtual object removeFirst() { if (items.Count == 0) throw new NoSuchElementException(); return remove(0); }
		public virtual object removeLast() { if (items.Count == 0) throw new NoSuchElementException(); return remove(items.Count - 1); }
		public virtual object peek() { return items.Count == 0 ? null : items[0]; }
		public virtual object peekFirst() { return peek(); }
		public virtual object peekLast() { return items.Count == 0 ? null : items[items.Count - 1]; }
		public virtual object element() { return getFirst(); }
		public virtual object poll() { return items.Count == 0 ? null : remove(0); }
		public virtual object pollFirst() { return poll(); }
		public virtual object pollLast() { return items.Count == 0 ? null : remove(items.Count - 1); }
		public virtual object remove() { return removeFirst(); }
		public virtual bool offer(object e) { return add(e); }
		public virtual bool offerFirst(object e) { addFirst(e); return true; }
		public virtual bool offerLast(object e) { return add(e); }
		public virtual void push(object e) { addFirst(e); }
		public virtual object pop() { return removeFirst(); }
		public virtual Iterator descendingIterator()
		{
			var l = new ArrayList(this);
			Collections.reverse(l);
			return l.iterator();
		}
	}

	[global::System.Serializable]
	public class Vector : ListBase, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		public Vector() : base(10) { }
		public Vector(int initialCapacity) : base(initialCapacity) { }
		public Vector(int initialCapacity, int capacityIncrement) : base(initialCapacity) { }
		public Vector(Collection c) : base(c) { }
		[HideFromJava] protected Vector(SerializationInfo info, StreamingContext context) : base(info, context) { }

		private void ec(int index) { if (index < 0 || index >= items.Count) throw new ArrayIndexOutOfBoundsException(index + " >= " + items.Count); }
		public virtual object elementAt(int index) { ec(index); return items[index]; }
		public virtual object firstElement() { if (items.Count == 0) throw new NoSuchElementException(); return items[0]; }
		public virtual object lastElement() { if (items.Count == 0) throw new NoSuchElementException(); return items[items.Count - 1]; }
		public virtual void addElement(object o) { add(o); }
		public virtual void insertElementAt(object o, int index) { add(index, o); }
		public virtual void setElementAt(object o, int index) { ec(index); items[index] = o; }
		public virtual void removeElementAt(int index) { ec(index); remove(index); }
		public virtual bool removeElement(object o) { return remove(o); }
		public virtual void removeAllElements() { clear(); }
		public virtual void copyInto(object[] a) { items.CopyTo(a); }
		public virtual int capacity() { return items.Capacity; }
		public virtual void setSize(int n)
		{
			modCount++;
			if (n < items.Count) items.RemoveRange(n, items.Count - n);
			else while (items.Count < n) items.Add(null);
		}
		public virtual int indexOf(object o, int index)
		{
			for (int i = index; i < items.Count; i++) if (JavaEq.eq(o, items[i])) return i;
			return -1;
		}
		public virtual Enumeration elements() { return Collections.enumeration(this); }
	}

	[global::System.Serializable]
	public class Stack : Vector
	{
		public Stack() { }
		public virtual object push(object o) { add(o); return o; }
		public virtual object pop() { if (items.Count == 0) throw new EmptyStackException(); return remove(items.Count - 1); }
		public virtual object peek() { if (items.Count == 0) throw new EmptyStackException(); return items[items.Count - 1]; }
		public virtual bool empty() { return items.Count == 0; }
		public virtual int search(object o) { int i = lastIndexOf(o); return i >= 0 ? items.Count - i : -1; }
	}

	/// <summary>A simple key/value entry.</summary>
	[global::System.Serializable]
	public class MapEntry : java.lang.Object, Map.Entry
	{
		internal object key, value;
		internal MapEntry(object k, object v) { key = k; value = v; }
		public virtual object getKey() { return key; }
		public virtual object getValue() { return value; }
		public virtual object setValue(object v) { object o = value; value = v; return o; }
		public override bool equals(object o) { return o is Map.Entry e && JavaEq.eq(key, e.getKey()) && JavaEq.eq(value, e.getValue()); }
		public override int hashCode() { return JavaEq.hash(key) ^ JavaEq.hash(value); }
		public override string toString() { return java.lang.String.valueOf(key) + "=" + java.lang.String.valueOf(value); }
	}

	[global::System.Serializable]
	public abstract class AbstractMap : java.lang.Object, Map
	{
		protected AbstractMap() { }
		[HideFromJava] protected AbstractMap(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public abstract Set entrySet();
		public virtual int size() { return entrySet().size(); }
		public virtual bool isEmpty() { return size() == 0; }
		public virtual bool containsKey(object key)
		{
			for (Iterator i = entrySet().iterator(); i.hasNext();) if (JavaEq.eq(key, ((Map.Entry)i.next()).getKey())) return true;
			return false;
		}
		public virtual bool containsValue(object value)
		{
			for (Iterator i = entrySet().iterator(); i.hasNext();) if (JavaEq.eq(value, ((Map.Entry)i.next()).getValue())) return true;
			return false;
		}
		public virtual object get(object key)
		{
			for (Iterator i = entrySet().iterator(); i.hasNext();) { var e = (Map.Entry)i.next(); if (JavaEq.eq(key, e.getKey())) return e.getValue(); }
			return null;
		}
		public virtual object put(object key, object value) { throw new UnsupportedOperationException(); }
		public virtual object remove(object key)
		{
			for (Iterator i = entrySet().iterator(); i.hasNext();)
			{
				var e = (Map.Entry)i.next();
				if (JavaEq.eq(key, e.getKey())) { object v = e.getValue(); i.remove(); return v; }
			}
			return null;
		}
		public virtual void putAll(Map m) { for (Iterator i = m.entrySet().iterator(); i.hasNext();) { var e = (Map.Entry)i.next(); put(e.getKey(), e.getValue()); } }
		public virtual void clear() { entrySet().clear(); }
		public virtual Set keySet() { return new KeyView(this); }
		public virtual Collection values() { return new ValueView(this); }
		public virtual object getOrDefault(object key, object def) { object v = get(key); return v != null || containsKey(key) ? v : def; }
		public virtual object putIfAbsent(object key, object value) { object v = get(key); if (v == null) v = put(key, value); return v; }
		public override bool equals(object o)
		{
			if (ReferenceEquals(o, this)) return true;
			if (!(o is Map m) || m.size() != size()) return false;
			for (Iterator i = entrySet().iterator(); i.hasNext();)
			{
				var e = (Map.Entry)i.next();
				if (e.getValue() == null) { if (!(m.get(e.getKey()) == null && m.containsKey(e.getKey()))) return false; }
				else if (!JavaEq.eq(e.getValue(), m.get(e.getKey()))) return false;
			}
			return true;
		}
		public override int hashCode()
		{
			int h = 0;
			for (Iterator i = entrySet().iterator(); i.hasNext();) h += JavaEq.hash(i.next());
			return h;
		}
		public override string toString()
		{
			var sb = new global::System.Text.StringBuilder("{");
			bool first = true;
			for (Iterator i = entrySet().iterator(); i.hasNext();)
			{
				if (!first) sb.Append(", ");
				first = false;
				var e = (Map.Entry)i.next();
				sb.Append(ReferenceEquals(e.getKey(), this) ? "(this Map)" : java.lang.String.valueOf(e.getKey())).Append('=')
				  .Append(ReferenceEquals(e.getValue(), this) ? "(this Map)" : java.lang.String.valueOf(e.getValue()));
			}
			return sb.Append('}').ToString();
		}

		private sealed class KeyView : AbstractSet
		{
			private readonly AbstractMap map;
			internal KeyView(AbstractMap m) { map = m; }
			public override Iterator iterator() { return new Proj(map.entrySet().iterator(), true); }
			public override int size() { return map.size(); }
			public override bool contains(object o) { return map.containsKey(o); }
			public override bool remove(object o) { if (!map.containsKey(o)) return false; map.remove(o); return true; }
			public override void clear() { map.clear(); }
		}

		private sealed class ValueView : AbstractCollection
		{
			private readonly AbstractMap map;
			internal ValueView(AbstractMap m) { map = m; }
			public override Iterator iterator() { return new Proj(map.entrySet().iterator(), false); }
			public override int size() { return map.size(); }
			public override bool contains(object o) { return map.containsValue(o); }
			public override void clear() { map.clear(); }
		}

		private sealed class Proj : java.lang.Object, Iterator
		{
			private readonly Iterator it; private readonly bool key;
			internal Proj(Iterator it, bool key) { this.it = it; this.key = key; }
			public bool hasNext() { return it.hasNext(); }
			public object next() { var e = (Map.Entry)it.next(); return key ? e.getKey() : e.getValue(); }
			public void remove() { it.remove(); }
		}
	}

	[global::System.Serializable]
	public abstract class AbstractSet : AbstractCollection, Set
	{
		protected AbstractSet() { }
		[HideFromJava] protected AbstractSet(SerializationInfo info, StreamingContext context) : base(info, context) { }
		public override bool equals(object o)
		{
			if (ReferenceEquals(o, this)) return true;
			if (!(o is Set s) || s.size() != size()) return false;
			return containsAll(s);
		}
		public override int hashCode()
		{
			int h = 0;
			for (Iterator i = iterator(); i.hasNext();) h += JavaEq.hash(i.next());
			return h;
		}
	}

	/// <summary>Insertion-ordered hash map with Java equals/hashCode keys (null key allowed).</summary>
	[global::System.Serializable]
	public class HashMap : AbstractMap, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private static readonly object NullKey = new object();
		private SCG.Dictionary<object, SCG.LinkedListNode<MapEntry>> index;
		private SCG.LinkedList<MapEntry> order;
		[global::System.NonSerialized] internal int modCount;
		private readonly bool accessOrder;

		public HashMap() { init(16); }
		public HashMap(int initialCapacity) { if (initialCapacity < 0) throw new IllegalArgumentException("Illegal initial capacity: " + initialCapacity); init(initialCapacity); }
		public HashMap(int initialCapacity, float loadFactor) : this(initialCapacity) { }
		internal HashMap(int initialCapacity, float loadFactor, bool accessOrder) : this(initialCapacity) { this.accessOrder = accessOrder; }
		public HashMap(Map m) { init(m.size()); putAll(m); }
		[HideFromJava] protected HashMap(SerializationInfo info, StreamingContext context) : base(info, context) { init(16); }

		private void init(int cap)
		{
			index = new SCG.Dictionary<object, SCG.LinkedListNode<MapEntry>>(global::System.Math.Max(cap, 0), JavaEq.Instance);
			order = new SCG.LinkedList<MapEntry>();
		}
		private static object K(object key) { return key ?? NullKey; }
		protected virtual void checkKey(object key, object value) { }

		public override int size() { return order.Count; }
		public override bool isEmpty() { return order.Count == 0; }
		public override bool containsKey(object key) { return index.ContainsKey(K(key)); }
		public override bool containsValue(object value)
		{
			foreach (var e in order) if (JavaEq.eq(value, e.value)) return true;
			return false;
		}
		public override object get(object key)
		{
			if (!index.TryGetValue(K(key), out var n)) return null;
			if (accessOrder) { order.Remove(n); order.AddLast(n); }
			return n.Value.value;
		}
		public override object put(object key, object value)
		{
			checkKey(key, value);
			if (index.TryGetValue(K(key), out var n))
			{
				object old = n.Value.value;
				n.Value.value = value;
				if (accessOrder) { order.Remove(n); order.AddLast(n); }
				return old;
			}
			modCount++;
			index[K(key)] = order.AddLast(new MapEntry(key, value));
			return null;
		}
		public override object remove(object key)
		{
			if (!index.TryGetValue(K(key), out var n)) return null;
			modCount++;
			index.Remove(K(key));
			order.Remove(n);
			return n.Value.value;
		}
		public override void clear() { modCount++; index.Clear(); order.Clear(); }
		public override Set entrySet() { return new EntrySet(this); }
		public virtual object clone()
		{
			var c = (HashMap)MemberwiseClone();
			c.init(size());
			foreach (var e in order) c.index[K(e.key)] = c.order.AddLast(new MapEntry(e.key, e.value));
			return c;
		}

		internal sealed class EntrySet : AbstractSet
		{
			private readonly HashMap map;
			internal EntrySet(HashMap m) { map = m; }
			public override int size() { return map.size(); }
			public override void clear() { map.clear(); }
			public override bool contains(object o) { return o is Map.Entry e && map.containsKey(e.getKey()) && JavaEq.eq(map.get(e.getKey()), e.getValue()); }
			public override Iterator iterator() { return new Itr(map); }
		}

		internal sealed class Itr : java.lang.Object, Iterator
		{
			private readonly HashMap map;
			private SCG.LinkedListNode<MapEntry> nextNode, last;
			private int expected;
			internal Itr(HashMap m) { map = m; nextNode = m.order.First; expected = m.modCount; }
			public bool hasNext() { return nextNode != null; }
			public object next()
			{
				if (map.modCount != expected) throw new ConcurrentModificationException();
				if (nextNode == null) throw new NoSuchElementException();
				last = nextNode; nextNode = nextNode.Next;
				return last.Value;
			}
			public void remove()
			{
				if (last == null) throw new IllegalStateException();
				if (map.modCount != expected) throw new ConcurrentModificationException();
				map.remove(last.Value.key);
				last = null;
				expected = map.modCount;
			}
		}
	}

	[global::System.Serializable]
	public class LinkedHashMap : HashMap
	{
		public LinkedHashMap() { }
		public LinkedHashMap(int initialCapacity) : base(initialCapacity) { }
		public LinkedHashMap(int initialCapacity, float loadFactor) : base(initialCapacity) { }
		public LinkedHashMap(int initialCapacity, float loadFactor, bool accessOrder) : base(initialCapacity, loadFactor, accessOrder) { }
		public LinkedHashMap(Map m) : base(m) { }
		[HideFromJava] protected LinkedHashMap(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public abstract class Dictionary : java.lang.Object
	{
		public abstract int size();
		public abstract bool isEmpty();
		public abstract Enumeration keys();
		public abstract Enumeration elements();
		public abstract object get(object key);
		public abstract object put(object key, object value);
		public abstract object remove(object key);
	}

	/// <summary>java.util.Hashtable: a HashMap that refuses null keys and values, plus the old Enumeration API.</summary>
	[global::System.Serializable]
	public class Hashtable : HashMap
	{
		public Hashtable() { }
		public Hashtable(int initialCapacity) : base(initialCapacity) { }
		public Hashtable(int initialCapacity, float loadFactor) : base(initialCapacity) { }
		public Hashtable(Map m) : base(m) { }
		[HideFromJava] protected Hashtable(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected override void checkKey(object key, object value) { if (key == null || value == null) throw new NullPointerException(); }
		public override object get(object key) { if (key == null) throw new NullPointerException(); return base.get(key); }
		public override bool containsKey(object key) { if (key == null) throw new NullPointerException(); return base.containsKey(key); }
		public virtual bool contains(object value) { if (value == null) throw new NullPointerException(); return containsValue(value); }
		public virtual Enumeration keys() { return Collections.enumeration(keySet()); }
		public virtual Enumeration elements() { return Collections.enumeration(values()); }
		public virtual void rehash() { }
	}

	[global::System.Serializable]
	public class HashSet : AbstractSet, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private HashMap map;
		private static readonly object PRESENT = new object();
		public HashSet() { map = new HashMap(); }
		public HashSet(int initialCapacity) { map = new HashMap(initialCapacity); }
		public HashSet(int initialCapacity, float loadFactor) { map = new HashMap(initialCapacity); }
		public HashSet(Collection c) { map = new HashMap(c.size()); addAll(c); }
		[HideFromJava] protected HashSet(SerializationInfo info, StreamingContext context) : base(info, context) { map = new HashMap(); }
		public override Iterator iterator() { return map.keySet().iterator(); }
		public override int size() { return map.size(); }
		public override bool isEmpty() { return map.isEmpty(); }
		public override bool contains(object o) { return map.containsKey(o); }
		public override bool add(object o) { if (map.containsKey(o)) return false; map.put(o, PRESENT); return true; }
		public override bool remove(object o) { if (!map.containsKey(o)) return false; map.remove(o); return true; }
		public override void clear() { map.clear(); }
		public virtual object clone() { var c = (HashSet)MemberwiseClone(); c.map = (HashMap)map.clone(); return c; }
	}

	[global::System.Serializable]
	public class LinkedHashSet : HashSet
	{
		public LinkedHashSet() { }
		public LinkedHashSet(int initialCapacity) : base(initialCapacity) { }
		public LinkedHashSet(Collection c) : base(c) { }
		[HideFromJava] protected LinkedHashSet(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	/// <summary>Sorted map over a sorted list of entries (binary search with the comparator or natural order).</summary>
	[global::System.Serializable]
	public class TreeMap : AbstractMap, NavigableMap, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private readonly Comparator cmp;
		private SCG.List<MapEntry> entries = new SCG.List<MapEntry>();
		[global::System.NonSerialized] internal int modCount;

		public TreeMap() { }
		public TreeMap(Comparator comparator) { cmp = comparator; }
		public TreeMap(Map m) { putAll(m); }
		public TreeMap(SortedMap m) { cmp = m.comparator(); putAll(m); }
		[HideFromJava] protected TreeMap(SerializationInfo info, StreamingContext context) : base(info, context) { }

		internal int compare(object a, object b)
		{
			if (cmp != null) return cmp.compare(a, b);
			if (a == null || b == null) throw new NullPointerException();
			return Comparators.natural(a, b);
		}
		private int find(object key)
		{
			int lo = 0, hi = entries.Count - 1;
			while (lo <= hi)
			{
				int mid = (lo + hi) >> 1;
				int c = compare(entries[mid].key, key);
				if (c < 0) lo = mid + 1; else if (c > 0) hi = mid - 1; else return mid;
			}
			return -(lo + 1);
		}
		public Comparator comparator() { return cmp; }
		public override int size() { return entries.Count; }
		public override bool containsKey(object key) { return find(key) >= 0; }
		public override object get(object key) { int i = find(key); return i >= 0 ? entries[i].value : null; }
		public override object put(object key, object value)
		{
			if (entries.Count == 0) compare(key, key);
			int i = find(key);
			if (i >= 0) { object old = entries[i].value; entries[i].value = value; return old; }
			modCount++;
			entries.Insert(-(i + 1), new MapEntry(key, value));
			return null;
		}
		public override object remove(object key)
		{
			int i = find(key);
			if (i < 0) return null;
			modCount++;
			object v = entries[i].value;
			entries.RemoveAt(i);
			return v;
		}
		public override void clear() { modCount++; entries.Clear(); }
		public virtual object firstKey() { if (entries.Count == 0) throw new NoSuchElementException(); return entries[0].key; }
		public virtual object lastKey() { if (entries.Count == 0) throw new NoSuchElementException(); return entries[entries.Count - 1].key; }
		public virtual Map.Entry firstEntry() { return entries.Count == 0 ? null : entries[0]; }
		public virtual Map.Entry lastEntry() { return entries.Count == 0 ? null : entries[entries.Count - 1]; }
		public virtual Map.Entry floorEntry(object key) { int i = find(key); if (i < 0) i = -(i + 1) - 1; return i >= 0 ? entries[i] : null; }
		public virtual Map.Entry ceilingEntry(object key) { int i = find(key); if (i < 0) i = -(i + 1); return i < entries.Count ? entries[i] : null; }
		public virtual object floorKey(object key) { return floorEntry(key)?.getKey(); }
		public virtual object ceilingKey(object key) { return ceilingEntry(key)?.getKey(); }
		public virtual SortedMap headMap(object toKey) { var m = new TreeMap(cmp); foreach (var e in entries) if (compare(e.key, toKey) < 0) m.put(e.key, e.value); return m; }
		public virtual SortedMap tailMap(object fromKey) { var m = new TreeMap(cmp); foreach (var e in entries) if (compare(e.key, fromKey) >= 0) m.put(e.key, e.value); return m; }
		public virtual SortedMap subMap(object fromKey, object toKey) { var m = new TreeMap(cmp); foreach (var e in entries) if (compare(e.key, fromKey) >= 0 && compare(e.key, toKey) < 0) m.put(e.key, e.value); return m; }
		public override Set entrySet() { return new EntrySet(this); }
		public virtual object clone() { var c = (TreeMap)MemberwiseClone(); c.entries = new SCG.List<MapEntry>(); foreach (var e in entries) c.entries.Add(new MapEntry(e.key, e.value)); return c; }

		private sealed class EntrySet : AbstractSet
		{
			private readonly TreeMap map;
			internal EntrySet(TreeMap m) { map = m; }
			public override int size() { return map.size(); }
			public override void clear() { map.clear(); }
			public override Iterator iterator() { return new Itr(map); }
		}

		private sealed class Itr : java.lang.Object, Iterator
		{
			private readonly TreeMap map;
			private int pos, expected, last = -1;
			internal Itr(TreeMap m) { map = m; expected = m.modCount; }
			public bool hasNext() { return pos < map.entries.Count; }
			public object next()
			{
				if (map.modCount != expected) throw new ConcurrentModificationException();
				if (pos >= map.entries.Count) throw new NoSuchElementException();
				last = pos;
				return map.entries[pos++];
			}
			public void remove()
			{
				if (last < 0) throw new IllegalStateException();
				map.entries.RemoveAt(last); map.modCount++; expected = map.modCount;
				pos = last; last = -1;
			}
		}
	}

	[global::System.Serializable]
	public class TreeSet : AbstractSet, NavigableSet, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private TreeMap map;
		private static readonly object PRESENT = new object();
		public TreeSet() { map = new TreeMap(); }
		public TreeSet(Comparator comparator) { map = new TreeMap(comparator); }
		public TreeSet(Collection c) : this() { addAll(c); }
		public TreeSet(SortedSet s) : this(s.comparator()) { addAll(s); }
		[HideFromJava] protected TreeSet(SerializationInfo info, StreamingContext context) : base(info, context) { map = new TreeMap(); }
		public override Iterator iterator() { return map.keySet().iterator(); }
		public override int size() { return map.size(); }
		public override bool contains(object o) { return map.containsKey(o); }
		public override bool add(object o) { if (map.containsKey(o)) return false; map.put(o, PRESENT); return true; }
		public override bool remove(object o) { if (!map.containsKey(o)) return false; map.remove(o); return true; }
		public override void clear() { map.clear(); }
		public virtual Comparator comparator() { return map.comparator(); }
		public virtual object first() { return map.firstKey(); }
		public virtual object last() { return map.lastKey(); }
		public virtual object lower(object e) { object k = map.floorKey(e); if (k != null && map.compare(k, e) == 0) { var h = headSet(e); return h.isEmpty() ? null : h.last(); } return k; }
		public virtual object floor(object e) { return map.floorKey(e); }
		public virtual object ceiling(object e) { return map.ceilingKey(e); }
		public virtual object higher(object e) { foreach (object k in map.keySet().toArray()) if (map.compare(k, e) > 0) return k; return null; }
		public virtual object pollFirst() { if (map.isEmpty()) return null; object k = map.firstKey(); map.remove(k); return k; }
		public virtual object pollLast() { if (map.isEmpty()) return null; object k = map.lastKey(); map.remove(k); return k; }
		public virtual Iterator descendingIterator() { var l = new ArrayList(this); Collections.reverse(l); return l.iterator(); }
		public virtual SortedSet headSet(object to) { var s = new TreeSet(comparator()); foreach (object k in map.headMap(to).keySet().toArray()) s.add(k); return s; }
		public virtual SortedSet tailSet(object from) { var s = new TreeSet(comparator()); foreach (object k in map.tailMap(from).keySet().toArray()) s.add(k); return s; }
		public virtual SortedSet subSet(object from, object to) { var s = new TreeSet(comparator()); foreach (object k in map.subMap(from, to).keySet().toArray()) s.add(k); return s; }
		public virtual object clone() { var c = (TreeSet)MemberwiseClone(); c.map = (TreeMap)map.clone(); return c; }
	}

	/// <summary>Natural ordering of Java values (Comparable, strings, .NET comparables).</summary>
	internal static class Comparators
	{
		internal static int natural(object a, object b)
		{
			if (a is string sa) return java.lang.String.instancehelper_compareTo(sa, (string)b);
			if (a is Comparable ca) return ca.compareTo(b);
			if (a is global::System.IComparable ia) return ia.CompareTo(b);
			throw new ClassCastException(java.lang.Object.instancehelper_getClass(a).getName() + " cannot be cast to java.lang.Comparable");
		}

		internal sealed class Natural : java.lang.Object, Comparator
		{
			internal static readonly Natural Instance = new Natural();
			public int compare(object a, object b) { return natural(a, b); }
		}

		internal sealed class Reverse : java.lang.Object, Comparator
		{
			private readonly Comparator c;
			internal Reverse(Comparator c) { this.c = c; }
			public int compare(object a, object b) { return c.compare(b, a); }
		}

		internal sealed class Then : java.lang.Object, Comparator
		{
			private readonly Comparator a, b;
			internal Then(Comparator a, Comparator b) { this.a = a; this.b = b; }
			public int compare(object x, object y) { int r = a.compare(x, y); return r != 0 ? r : b.compare(x, y); }
		}

		internal sealed class Key : java.lang.Object, Comparator
		{
			private readonly global::System.Func<object, object, int> f;
			internal Key(global::System.Func<object, object, int> f) { this.f = f; }
			public int compare(object x, object y) { return f(x, y); }
		}

		internal sealed class Adapter : SCG.IComparer<object>
		{
			private readonly Comparator c;
			internal Adapter(Comparator c) { this.c = c; }
			public int Compare(object x, object y) { return c == null ? natural(x, y) : c.compare(x, y); }
		}
	}
}
