// Stand-in for java.util.Collections, Arrays, Properties, StringTokenizer, Objects and the Comparator default methods.
using java.lang;
using SCG = global::System.Collections.Generic;

namespace java.util
{
	public static class Collections
	{
		public static readonly List EMPTY_LIST = new Unmodifiable.UList(new ArrayList());
		public static readonly Set EMPTY_SET = new Unmodifiable.USet(new HashSet());
		public static readonly Map EMPTY_MAP = new Unmodifiable.UMap(new HashMap());

		public static List emptyList() { return EMPTY_LIST; }
		public static Set emptySet() { return EMPTY_SET; }
		public static Map emptyMap() { return EMPTY_MAP; }
		public static Iterator emptyIterator() { return EMPTY_LIST.iterator(); }
		public static Enumeration emptyEnumeration() { return enumeration(EMPTY_LIST); }

		public static List unmodifiableList(List l) { if (l == null) throw new NullPointerException(); return new Unmodifiable.UList(l); }
		public static Set unmodifiableSet(Set s) { if (s == null) throw new NullPointerException(); return new Unmodifiable.USet(s); }
		public static SortedSet unmodifiableSortedSet(SortedSet s) { return s; }
		public static Map unmodifiableMap(Map m) { if (m == null) throw new NullPointerException(); return new Unmodifiable.UMap(m); }
		public static Collection unmodifiableCollection(Collection c) { if (c == null) throw new NullPointerException(); return new Unmodifiable.UList(new ArrayList(c)); }
		public static List synchronizedList(List l) { return l; }
		public static Map synchronizedMap(Map m) { return m; }
		public static Set synchronizedSet(Set s) { return s; }
		public static Collection synchronizedCollection(Collection c) { return c; }

		public static List singletonList(object o) { var l = new ArrayList(1); l.add(o); return new Unmodifiable.UList(l); }
		public static Set singleton(object o) { var s = new HashSet(); s.add(o); return new Unmodifiable.USet(s); }
		public static Map singletonMap(object k, object v) { var m = new HashMap(); m.put(k, v); return new Unmodifiable.UMap(m); }
		public static List nCopies(int n, object o) { var l = new ArrayList(n); for (int i = 0; i < n; i++) l.add(o); return new Unmodifiable.UList(l); }

		public static void sort(List list) { sort(list, null); }
		public static void sort(List list, Comparator c)
		{
			object[] a = list.toArray();
			Arrays.sort(a, c);
			ListIterator it = list.listIterator();
			foreach (object o in a) { it.next(); it.set(o); }
		}
		public static void reverse(List list)
		{
			object[] a = list.toArray();
			global::System.Array.Reverse(a);
			ListIterator it = list.listIterator();
			foreach (object o in a) { it.next(); it.set(o); }
		}
		public static void shuffle(List list) { shuffle(list, new Random()); }
		public static void shuffle(List list, Random rnd)
		{
			object[] a = list.toArray();
			for (int i = a.Length; i > 1; i--) { int j = rnd.nextInt(i); object t = a[i - 1]; a[i - 1] = a[j]; a[j] = t; }
			ListIterator it = list.listIterator();
			foreach (object o in a) { it.next(); it.set(o); }
		}
		public static void swap(List list, int i, int j) { list.set(i, list.set(j, list.get(i))); }
		public static object max(Collection c) { return max(c, null); }
		public static object max(Collection c, Comparator cmp)
		{
			Iterator i = c.iterator();
			object best = i.next();
			while (i.hasNext()) { object o = i.next(); if ((cmp == null ? Comparators.natural(o, best) : cmp.compare(o, best)) > 0) best = o; }
			return best;
		}
		public static object min(Collection c) { return min(c, null); }
		public static object min(Collection c, Comparator cmp)
		{
			Iterator i = c.iterator();
			object best = i.next();
			while (i.hasNext()) { object o = i.next(); if ((cmp == null ? Comparators.natural(o, best) : cmp.compare(o, best)) < 0) best = o; }
			return best;
		}
		public static bool addAll(Collection c, params object[] elements) { bool m = false; foreach (object o in elements) m |= c.add(o); return m; }
		public static int frequency(Collection c, object o) { int n = 0; for (Iterator i = c.iterator(); i.hasNext();) if (JavaEq.eq(o, i.next())) n++; return n; }
		public static Comparator reverseOrder() { return new Comparators.Reverse(Comparators.Natural.Instance); }
		public static Comparator reverseOrder(Comparator c) { return new Comparators.Reverse(c ?? Comparators.Natural.Instance); }
		public static ArrayList list(Enumeration e) { var l = new ArrayList(); while (e.hasMoreElements()) l.add(e.nextElement()); return l; }
		public static Enumeration enumeration(Collection c) { return new IterEnum(c.iterator()); }
		public static int binarySearch(List list, object key) { return binarySearch(list, key, null); }
		public static int binarySearch(List list, object key, Comparator c)
		{
			int lo = 0, hi = list.size() - 1;
			while (lo <= hi)
			{
				int mid = (lo + hi) >> 1;
				int r = c == null ? Comparators.natural(list.get(mid), key) : c.compare(list.get(mid), key);
				if (r < 0) lo = mid + 1; else if (r > 0) hi = mid - 1; else return mid;
			}
			return -(lo + 1);
		}

		private sealed class IterEnum : java.lang.Object, Enumeration
		{
			private readonly Iterator it;
			internal IterEnum(Iterator it) { this.it = it; }
			public bool hasMoreElements() { return it.hasNext(); }
			public object nextElement() { return it.next(); }
		}
	}

	internal static class Unmodifiable
	{
		internal sealed class UIter : java.lang.Object, ListIterator
		{
			private readonly ListIterator it;
			private readonly Iterator plain;
			internal UIter(Iterator i) { it = i as ListIterator; plain = i; }
			public bool hasNext() { return plain.hasNext(); }
			public object next() { return plain.next(); }
			public void remove() { throw new UnsupportedOperationException(); }
			public bool hasPrevious() { return it.hasPrevious(); }
			public object previous() { return it.previous(); }
			public int nextIndex() { return it.nextIndex(); }
			public int previousIndex() { return it.previousIndex(); }
			public void set(object o) { throw new UnsupportedOperationException(); }
			public void add(object o) { throw new UnsupportedOperationException(); }
		}

		internal sealed class UList : AbstractList
		{
			private readonly List l;
			internal UList(List l) { this.l = l; }
			public override object get(int i) { return l.get(i); }
			public override int size() { return l.size(); }
			public override bool contains(object o) { return l.contains(o); }
			public override int indexOf(object o) { return l.indexOf(o); }
			public override Iterator iterator() { return new UIter(l.iterator()); }
			public override ListIterator listIterator() { return new UIter(l.listIterator()); }
			public override ListIterator listIterator(int i) { return new UIter(l.listIterator(i)); }
			public override bool add(object o) { throw new UnsupportedOperationException(); }
			public override bool remove(object o) { throw new UnsupportedOperationException(); }
			public override void clear() { throw new UnsupportedOperationException(); }
			public override bool addAll(Collection c) { throw new UnsupportedOperationException(); }
			public override bool removeAll(Collection c) { throw new UnsupportedOperationException(); }
			public override bool retainAll(Collection c) { throw new UnsupportedOperationException(); }
		}

		internal sealed class USet : AbstractSet
		{
			private readonly Set s;
			internal USet(Set s) { this.s = s; }
			public override Iterator iterator() { return new UIter(s.iterator()); }
			public override int size() { return s.size(); }
			public override bool contains(object o) { return s.contains(o); }
			public override bool add(object o) { throw new UnsupportedOperationException(); }
			public override bool remove(object o) { throw new UnsupportedOperationException(); }
			public override void clear() { throw new UnsupportedOperationException(); }
			public override bool addAll(Collection c) { throw new UnsupportedOperationException(); }
			public override bool removeAll(Collection c) { throw new UnsupportedOperationException(); }
			public override bool retainAll(Collection c) { throw new UnsupportedOperationException(); }
		}

		internal sealed class UMap : AbstractMap
		{
			private readonly Map m;
			internal UMap(Map m) { this.m = m; }
			public override Set entrySet() { return new USet(m.entrySet()); }
			public override int size() { return m.size(); }
			public override bool containsKey(object k) { return m.containsKey(k); }
			public override object get(object k) { return m.get(k); }
			public override Set keySet() { return new USet(m.keySet()); }
			public override Collection values() { return new UList(new ArrayList(m.values())); }
			public override object put(object k, object v) { throw new UnsupportedOperationException(); }
			public override object remove(object k) { throw new UnsupportedOperationException(); }
			public override void putAll(Map x) { throw new UnsupportedOperationException(); }
			public override void clear() { throw new UnsupportedOperationException(); }
		}
	}

	public static class Arrays
	{
		/// <summary>Stable merge sort (Java's object sort is stable).</summary>
		private static void mergeSort<T>(T[] a, int from, int to, global::System.Comparison<T> cmp)
		{
			if (from < 0 || to > a.Length || from > to) throw new ArrayIndexOutOfBoundsException();
			int n = to - from;
			if (n < 2) return;
			T[] src = new T[n];
			global::System.Array.Copy(a, from, src, 0, n);
			T[] tmp = new T[n];
			for (int width = 1; width < n; width *= 2)
			{
				for (int lo = 0; lo < n; lo += 2 * width)
				{
					int mid = global::System.Math.Min(lo + width, n), hi = global::System.Math.Min(lo + 2 * width, n);
					int i = lo, j = mid, k = lo;
					while (i < mid && j < hi) tmp[k++] = cmp(src[j], src[i]) < 0 ? src[j++] : src[i++];
					while (i < mid) tmp[k++] = src[i++];
					while (j < hi) tmp[k++] = src[j++];
				}
				var t = src; src = tmp; tmp = t;
			}
			global::System.Array.Copy(src, 0, a, from, n);
		}

		public static void sort(object[] a) { mergeSort(a, 0, a.Length, Comparators.natural); }
		public static void sort(object[] a, Comparator c) { if (c == null) sort(a); else mergeSort(a, 0, a.Length, c.compare); }
		public static void sort(object[] a, int from, int to) { mergeSort(a, from, to, Comparators.natural); }
		public static void sort(object[] a, int from, int to, Comparator c) { mergeSort(a, from, to, c == null ? (global::System.Comparison<object>)Comparators.natural : c.compare); }
		public static void sort(string[] a) { mergeSort(a, 0, a.Length, string.CompareOrdinal); }
		public static void sort(int[] a) { global::System.Array.Sort(a); }
		public static void sort(long[] a) { global::System.Array.Sort(a); }
		public static void sort(char[] a) { global::System.Array.Sort(a); }
		public static void sort(short[] a) { global::System.Array.Sort(a); }
		public static void sort(double[] a) { global::System.Array.Sort(a); }
		public static void sort(byte[] a) { mergeSort(a, 0, a.Length, (x, y) => (sbyte)x - (sbyte)y); }
		public static void sort(byte[] a, int from, int to) { mergeSort(a, from, to, (x, y) => (sbyte)x - (sbyte)y); }
		public static void sort(int[] a, int from, int to) { global::System.Array.Sort(a, from, to - from); }

		public static List asList(params object[] a) { return new ArrayView(a); }

		private sealed class ArrayView : AbstractList, RandomAccess, java.io.Serializable.__Interface
		{
			private readonly object[] a;
			internal ArrayView(object[] a) { if (a == null) throw new NullPointerException(); this.a = a; }
			public override int size() { return a.Length; }
			public override object get(int i) { if (i < 0 || i >= a.Length) throw new ArrayIndexOutOfBoundsException(i); return a[i]; }
			public override object set(int i, object e) { object o = a[i]; a[i] = e; return o; }
			public override object[] toArray() { return (object[])a.Clone(); }
		}

		private static bool eqArr<T>(T[] a, T[] b, global::System.Func<T, T, bool> eq)
		{
			if (ReferenceEquals(a, b)) return true;
			if (a == null || b == null || a.Length != b.Length) return false;
			for (int i = 0; i < a.Length; i++) if (!eq(a[i], b[i])) return false;
			return true;
		}
		public static bool equals(byte[] a, byte[] b) { return eqArr(a, b, (x, y) => x == y); }
		public static bool equals(sbyte[] a, sbyte[] b) { return eqArr(a, b, (x, y) => x == y); }
		public static bool equals(char[] a, char[] b) { return eqArr(a, b, (x, y) => x == y); }
		public static bool equals(short[] a, short[] b) { return eqArr(a, b, (x, y) => x == y); }
		public static bool equals(int[] a, int[] b) { return eqArr(a, b, (x, y) => x == y); }
		public static bool equals(long[] a, long[] b) { return eqArr(a, b, (x, y) => x == y); }
		public static bool equals(bool[] a, bool[] b) { return eqArr(a, b, (x, y) => x == y); }
		public static bool equals(double[] a, double[] b) { return eqArr(a, b, (x, y) => Double.doubleToLongBits(x) == Double.doubleToLongBits(y)); }
		public static bool equals(float[] a, float[] b) { return eqArr(a, b, (x, y) => Float.floatToIntBits(x) == Float.floatToIntBits(y)); }
		public static bool equals(object[] a, object[] b) { return eqArr(a, b, JavaEq.eq); }
		public static bool deepEquals(object[] a, object[] b) { return eqArr(a, b, deepEq); }
		private static bool deepEq(object x, object y)
		{
			if (x is object[] xa && y is object[] ya) return deepEquals(xa, ya);
			if (x is byte[] xb && y is byte[] yb) return equals(xb, yb);
			if (x is int[] xi && y is int[] yi) return equals(xi, yi);
			if (x is char[] xc && y is char[] yc) return equals(xc, yc);
			if (x is long[] xl && y is long[] yl) return equals(xl, yl);
			return JavaEq.eq(x, y);
		}

		private static int hashArr<T>(T[] a, global::System.Func<T, int> h)
		{
			if (a == null) return 0;
			int r = 1;
			foreach (T e in a) r = unchecked(31 * r + h(e));
			return r;
		}
		public static int hashCode(byte[] a) { return hashArr(a, x => (sbyte)x); }
		public static int hashCode(char[] a) { return hashArr(a, x => x); }
		public static int hashCode(short[] a) { return hashArr(a, x => x); }
		public static int hashCode(int[] a) { return hashArr(a, x => x); }
		public static int hashCode(long[] a) { return hashArr(a, x => (int)(x ^ (long)((ulong)x >> 32))); }
		public static int hashCode(bool[] a) { return hashArr(a, x => x ? 1231 : 1237); }
		public static int hashCode(object[] a) { return hashArr(a, JavaEq.hash); }
		public static int deepHashCode(object[] a) { return hashCode(a); }

		private static string str<T>(T[] a, global::System.Func<T, string> f)
		{
			if (a == null) return "null";
			var sb = new global::System.Text.StringBuilder("[");
			for (int i = 0; i < a.Length; i++) { if (i > 0) sb.Append(", "); sb.Append(f(a[i])); }
			return sb.Append(']').ToString();
		}
		public static string toString(byte[] a) { return str(a, x => ((sbyte)x).ToString()); }
		public static string toString(char[] a) { return str(a, x => x.ToString()); }
		public static string toString(short[] a) { return str(a, x => x.ToString()); }
		public static string toString(int[] a) { return str(a, x => x.ToString()); }
		public static string toString(long[] a) { return str(a, x => x.ToString()); }
		public static string toString(bool[] a) { return str(a, x => x ? "true" : "false"); }
		public static string toString(double[] a) { return str(a, Double.toString); }
		public static string toString(object[] a) { return str(a, java.lang.String.valueOf); }
		public static string deepToString(object[] a) { return toString(a); }

		private static T[] copy<T>(T[] a, int from, int to)
		{
			if (from < 0 || from > a.Length) throw new ArrayIndexOutOfBoundsException(from);
			if (from > to) throw new IllegalArgumentException(from + " > " + to);
			T[] r = (T[])global::System.Array.CreateInstance(a.GetType().GetElementType(), to - from);
			global::System.Array.Copy(a, from, r, 0, global::System.Math.Min(a.Length, to) - from);
			return r;
		}
		public static byte[] copyOf(byte[] a, int n) { if (n < 0) throw new NegativeArraySizeException(); return copy(a, 0, n); }
		public static char[] copyOf(char[] a, int n) { if (n < 0) throw new NegativeArraySizeException(); return copy(a, 0, n); }
		public static int[] copyOf(int[] a, int n) { if (n < 0) throw new NegativeArraySizeException(); return copy(a, 0, n); }
		public static long[] copyOf(long[] a, int n) { if (n < 0) throw new NegativeArraySizeException(); return copy(a, 0, n); }
		public static short[] copyOf(short[] a, int n) { if (n < 0) throw new NegativeArraySizeException(); return copy(a, 0, n); }
		public static bool[] copyOf(bool[] a, int n) { if (n < 0) throw new NegativeArraySizeException(); return copy(a, 0, n); }
		public static object[] copyOf(object[] a, int n) { if (n < 0) throw new NegativeArraySizeException(); return copy(a, 0, n); }
		public static byte[] copyOfRange(byte[] a, int from, int to) { return copy(a, from, to); }
		public static char[] copyOfRange(char[] a, int from, int to) { return copy(a, from, to); }
		public static int[] copyOfRange(int[] a, int from, int to) { return copy(a, from, to); }
		public static long[] copyOfRange(long[] a, int from, int to) { return copy(a, from, to); }
		public static object[] copyOfRange(object[] a, int from, int to) { return copy(a, from, to); }

		private static void fillR<T>(T[] a, int from, int to, T v)
		{
			if (from > to) throw new IllegalArgumentException("fromIndex(" + from + ") > toIndex(" + to + ")");
			if (from < 0 || to > a.Length) throw new ArrayIndexOutOfBoundsException();
			for (int i = from; i < to; i++) a[i] = v;
		}
		public static void fill(byte[] a, byte v) { fillR(a, 0, a.Length, v); }
		public static void fill(byte[] a, int from, int to, byte v) { fillR(a, from, to, v); }
		public static void fill(char[] a, char v) { fillR(a, 0, a.Length, v); }
		public static void fill(char[] a, int from, int to, char v) { fillR(a, from, to, v); }
		public static void fill(int[] a, int v) { fillR(a, 0, a.Length, v); }
		public static void fill(int[] a, int from, int to, int v) { fillR(a, from, to, v); }
		public static void fill(long[] a, long v) { fillR(a, 0, a.Length, v); }
		public static void fill(short[] a, short v) { fillR(a, 0, a.Length, v); }
		public static void fill(bool[] a, bool v) { fillR(a, 0, a.Length, v); }
		public static void fill(object[] a, object v) { fillR(a, 0, a.Length, v); }

		public static int binarySearch(byte[] a, byte key) { int i = global::System.Array.BinarySearch(a, key); return i >= 0 ? i : -((~i) + 1); }
		public static int binarySearch(int[] a, int key) { int i = global::System.Array.BinarySearch(a, key); return i >= 0 ? i : -((~i) + 1); }
		public static int binarySearch(char[] a, char key) { int i = global::System.Array.BinarySearch(a, key); return i >= 0 ? i : -((~i) + 1); }
		public static int binarySearch(object[] a, object key) { return Collections.binarySearch(asList(a), key); }
		public static int binarySearch(object[] a, object key, Comparator c) { return Collections.binarySearch(asList(a), key, c); }
	}

	public static class Objects
	{
		public static bool equals(object a, object b) { return JavaEq.eq(a, b); }
		public static int hashCode(object o) { return JavaEq.hash(o); }
		public static int hash(params object[] values) { return Arrays.hashCode(values); }
		public static string toString(object o) { return java.lang.String.valueOf(o); }
		public static string toString(object o, string nullDefault) { return o == null ? nullDefault : java.lang.String.valueOf(o); }
		public static object requireNonNull(object o) { if (o == null) throw new NullPointerException(); return o; }
		public static object requireNonNull(object o, string message) { if (o == null) throw new NullPointerException(message); return o; }
		public static bool isNull(object o) { return o == null; }
		public static bool nonNull(object o) { return o != null; }
	}

	/// <summary>java.util.StringTokenizer.</summary>
	public class StringTokenizer : java.lang.Object, Enumeration
	{
		private readonly string str;
		private readonly string delims;
		private readonly bool retDelims;
		private int pos;

		public StringTokenizer(string str) : this(str, " \t\n\r\f", false) { }
		public StringTokenizer(string str, string delim) : this(str, delim, false) { }
		public StringTokenizer(string str, string delim, bool returnDelims)
		{
			if (str == null) throw new NullPointerException();
			this.str = str; delims = delim; retDelims = returnDelims;
		}
		private bool isDelim(char c) { return delims != null && delims.IndexOf(c) >= 0; }
		private int skip(int p) { if (!retDelims) while (p < str.Length && isDelim(str[p])) p++; return p; }
		private int scan(int p)
		{
			if (p < str.Length && isDelim(str[p])) return retDelims ? p + 1 : p;
			while (p < str.Length && !isDelim(str[p])) p++;
			return p;
		}
		public virtual bool hasMoreTokens() { return skip(pos) < str.Length; }
		public virtual string nextToken()
		{
			pos = skip(pos);
			if (pos >= str.Length) throw new NoSuchElementException();
			int start = pos;
			pos = scan(pos);
			return str.Substring(start, pos - start);
		}
		public virtual string nextToken(string delim) { var t = new StringTokenizer(str.Substring(pos), delim, retDelims); string r = t.nextToken(); pos += t.pos; return r; }
		public virtual int countTokens()
		{
			int n = 0, p = pos;
			for (; ; )
			{
				p = skip(p);
				if (p >= str.Length) break;
				p = scan(p);
				n++;
			}
			return n;
		}
		public virtual bool hasMoreElements() { return hasMoreTokens(); }
		public virtual object nextElement() { return nextToken(); }
		internal string[] toArray() { var l = new SCG.List<string>(); while (hasMoreTokens()) l.Add(nextToken()); return l.ToArray(); }
	}

	/// <summary>java.util.Properties: string table with Java's .properties load/store format.</summary>
	[global::System.Serializable]
	public class Properties : Hashtable
	{
		protected internal Properties defaults;
		public Properties() { }
		public Properties(Properties defaults) { this.defaults = defaults; }
		[IKVM.Attributes.HideFromJava] protected Properties(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		public virtual object setProperty(string key, string value) { return put(key, value); }
		public virtual string getProperty(string key)
		{
			object v = base.get(key);
			string s = v as string;
			return s == null && defaults != null ? defaults.getProperty(key) : s;
		}
		public virtual string getProperty(string key, string defaultValue) { return getProperty(key) ?? defaultValue; }
		public virtual Enumeration propertyNames() { return Collections.enumeration(stringPropertyNames()); }
		public virtual Set stringPropertyNames()
		{
			var s = new LinkedHashSet();
			if (defaults != null) s.addAll(defaults.stringPropertyNames());
			for (Iterator i = entrySet().iterator(); i.hasNext();)
			{
				var e = (Map.Entry)i.next();
				if (e.getKey() is string k && e.getValue() is string) s.add(k);
			}
			return Collections.unmodifiableSet(s);
		}

		public virtual void load(java.io.InputStream inStream) { load(new java.io.InputStreamReader(inStream, "ISO-8859-1")); }

		public virtual void load(java.io.Reader reader)
		{
			var br = new java.io.BufferedReader(reader);
			string line;
			var logical = new global::System.Text.StringBuilder();
			bool cont = false;
			while ((line = br.readLine()) != null)
			{
				string l = cont ? line.TrimStart(' ', '\t', '\f') : line;
				if (!cont)
				{
					string t = l.TrimStart(' ', '\t', '\f');
					if (t.Length == 0 || t[0] == '#' || t[0] == '!') continue;
					l = t;
				}
				int bs = 0;
				for (int i = l.Length - 1; i >= 0 && l[i] == '\\'; i--) bs++;
				if (bs % 2 == 1) { logical.Append(l, 0, l.Length - 1); cont = true; continue; }
				logical.Append(l);
				cont = false;
				parseLine(logical.ToString());
				logical.Clear();
			}
			if (logical.Length > 0) parseLine(logical.ToString());
		}

		private void parseLine(string l)
		{
			int i = 0;
			var key = new global::System.Text.StringBuilder();
			while (i < l.Length)
			{
				char c = l[i];
				if (c == '\\' && i + 1 < l.Length) { key.Append(l, i, 2); i += 2; continue; }
				if (c == '=' || c == ':' || c == ' ' || c == '\t' || c == '\f') break;
				key.Append(c); i++;
			}
			while (i < l.Length && (l[i] == ' ' || l[i] == '\t' || l[i] == '\f')) i++;
			if (i < l.Length && (l[i] == '=' || l[i] == ':')) i++;
			while (i < l.Length && (l[i] == ' ' || l[i] == '\t' || l[i] == '\f')) i++;
			put(unescape(key.ToString()), unescape(l.Substring(i)));
		}

		private static string unescape(string s)
		{
			var sb = new global::System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c != '\\' || i + 1 >= s.Length) { sb.Append(c); continue; }
				c = s[++i];
				switch (c)
				{
					case 't': sb.Append('\t'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (i + 4 < s.Length + 0 && i + 4 <= s.Length - 1 + 1)
						{
							int v = global::System.Convert.ToInt32(s.Substring(i + 1, 4), 16);
							sb.Append((char)v); i += 4;
						}
						break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}

		private static string escape(string s, bool key)
		{
			var sb = new global::System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				switch (c)
				{
					case ' ': sb.Append(i == 0 || key ? "\\ " : " "); break;
					case '\t': sb.Append("\\t"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\f': sb.Append("\\f"); break;
					case '=': case ':': case '#': case '!': case '\\': sb.Append('\\').Append(c); break;
					default:
						if (c < 0x20 || c > 0x7e) sb.Append("\\u").Append(((int)c).ToString("X4"));
						else sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		public virtual void store(java.io.OutputStream @out, string comments)
		{
			var w = new java.io.OutputStreamWriter(@out, "ISO-8859-1");
			store(w, comments);
		}

		public virtual void store(java.io.Writer writer, string comments)
		{
			string nl = global::System.Environment.NewLine;
			if (comments != null) writer.write("#" + comments + nl);
			writer.write("#" + new Date().toString() + nl);
			for (Iterator i = entrySet().iterator(); i.hasNext();)
			{
				var e = (Map.Entry)i.next();
				writer.write(escape((string)e.getKey(), true) + "=" + escape((string)e.getValue(), false) + nl);
			}
			writer.flush();
		}

		public virtual void list(java.io.PrintStream @out)
		{
			@out.println("-- listing properties --");
			for (Iterator i = entrySet().iterator(); i.hasNext();) { var e = (Map.Entry)i.next(); @out.println(e.getKey() + "=" + e.getValue()); }
		}
	}
}
