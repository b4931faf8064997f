// Stand-in for the java.util collection interfaces (non-generic, as IKVM exposes them) and java.util.function.
namespace java.util
{
	public interface Iterator
	{
		bool hasNext();
		object next();
		void remove();
	}

	public interface ListIterator : Iterator
	{
		bool hasPrevious();
		object previous();
		int nextIndex();
		int previousIndex();
		void set(object o);
		void add(object o);
	}

	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	public interface Collection : java.lang.Iterable, global::System.Collections.IEnumerable
	{
		int size();
		bool isEmpty();
		bool contains(object o);
		object[] toArray();
		object[] toArray(object[] a);
		bool add(object o);
		bool remove(object o);
		bool containsAll(Collection c);
		bool addAll(Collection c);
		bool removeAll(Collection c);
		bool retainAll(Collection c);
		void clear();
	}

	public interface List : Collection
	{
		object get(int index);
		object set(int index, object element);
		void add(int index, object element);
		object remove(int index);
		int indexOf(object o);
		int lastIndexOf(object o);
		bool addAll(int index, Collection c);
		ListIterator listIterator();
		ListIterator listIterator(int index);
		List subList(int fromIndex, int toIndex);
	}

	public interface RandomAccess
	{
	}

	public interface Set : Collection
	{
	}

	public interface SortedSet : Set
	{
		Comparator comparator();
		object first();
		object last();
		SortedSet headSet(object toElement);
		SortedSet tailSet(object fromElement);
		SortedSet subSet(object fromElement, object toElement);
	}

	public interface NavigableSet : SortedSet
	{
		object lower(object e);
		object floor(object e);
		object ceiling(object e);
		object higher(object e);
		object pollFirst();
		object pollLast();
		Iterator descendingIterator();
	}

	public interface Queue : Collection
	{
		bool offer(object e);
		object remove();
		object poll();
		object element();
		object peek();
	}

	public interface Deque : Queue
	{
		void addFirst(object e);
		void addLast(object e);
		object removeFirst();
		object removeLast();
		object getFirst();
		object getLast();
		object peekFirst();
		object peekLast();
		object pollFirst();
		object pollLast();
		void push(object e);
		object pop();
	}

	public interface Map
	{
		int size();
		bool isEmpty();
		bool containsKey(object key);
		bool containsValue(object value);
		object get(object key);
		object put(object key, object value);
		object remove(object key);
		void putAll(Map m);
		void clear();
		Set keySet();
		Collection values();
		Set entrySet();

		public interface Entry
		{
			object getKey();
			object getValue();
			object setValue(object value);
		}
	}

	public interface SortedMap : Map
	{
		Comparator comparator();
		object firstKey();
		object lastKey();
		SortedMap headMap(object toKey);
		SortedMap tailMap(object fromKey);
		SortedMap subMap(object fromKey, object toKey);
	}

	public interface NavigableMap : SortedMap
	{
		Map.Entry firstEntry();
		Map.Entry lastEntry();
		Map.Entry floorEntry(object key);
		Map.Entry ceilingEntry(object key);
		object floorKey(object key);
		object ceilingKey(object key);
	}

	public interface EventListener
	{
	}

	/// <summary>java.util.Comparator; its default methods are static helpers taking the comparator first.</summary>
	public interface Comparator
	{
		int compare(object o1, object o2);
		bool equals(object obj);

		/// <summary>Comparator's default methods as static helpers (IKVM shape).</summary>
		public static class __DefaultMethods
		{
			public static Comparator reversed(Comparator c) { return new Comparators.Reverse(c); }
			public static Comparator thenComparing(Comparator c, Comparator other)
			{
				if (other == null) throw new java.lang.NullPointerException();
				return new Comparators.Then(c, other);
			}
			public static Comparator thenComparing(Comparator c, java.util.function.Function key, Comparator keyComparator)
			{
				return new Comparators.Then(c, new Comparators.Key((a, b) => keyComparator.compare(key.apply(a), key.apply(b))));
			}
			public static Comparator thenComparing(Comparator c, java.util.function.Function key)
			{
				return new Comparators.Then(c, new Comparators.Key((a, b) => Comparators.natural(key.apply(a), key.apply(b))));
			}
			public static Comparator thenComparingInt(Comparator c, java.util.function.ToIntFunction key)
			{
				return new Comparators.Then(c, new Comparators.Key((a, b) => key.applyAsInt(a).CompareTo(key.applyAsInt(b))));
			}
			public static Comparator thenComparingLong(Comparator c, java.util.function.ToLongFunction key)
			{
				return new Comparators.Then(c, new Comparators.Key((a, b) => key.applyAsLong(a).CompareTo(key.applyAsLong(b))));
			}
			public static Comparator thenComparingDouble(Comparator c, java.util.function.ToDoubleFunction key)
			{
				return new Comparators.Then(c, new Comparators.Key((a, b) => java.lang.Double.compare(key.applyAsDouble(a), key.applyAsDouble(b))));
			}
		}
	}
}

namespace java.util.function
{
	public interface Function
	{
		object apply(object t);
	}

	public interface BiFunction
	{
		object apply(object t, object u);
	}

	public interface Supplier
	{
		object get();
	}

	public interface Consumer
	{
		void accept(object t);
	}

	public interface BiConsumer
	{
		void accept(object t, object u);
	}

	public interface Predicate
	{
		bool test(object t);
	}

	public interface ToIntFunction
	{
		int applyAsInt(object value);
	}

	public interface ToLongFunction
	{
		long applyAsLong(object value);
	}

	public interface ToDoubleFunction
	{
		double applyAsDouble(object value);
	}
}
