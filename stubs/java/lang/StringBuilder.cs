// Stand-in for java.lang.StringBuilder and java.lang.StringBuffer, over System.Text.StringBuilder.
namespace java.lang
{
	[global::System.Serializable]
	public sealed class StringBuilder : Object, CharSequence.__Interface, Appendable
	{
		private readonly global::System.Text.StringBuilder sb;

		public StringBuilder() { sb = new global::System.Text.StringBuilder(16); }
		public StringBuilder(int capacity) { if (capacity < 0) throw new NegativeArraySizeException(); sb = new global::System.Text.StringBuilder(capacity); }
		public StringBuilder(string s) { sb = new global::System.Text.StringBuilder(s); }
		public StringBuilder(CharSequence cs) { sb = new global::System.Text.StringBuilder(cs.toString()); }

		public StringBuilder append(object o) { sb.Append(ObjectHelper.str(o)); return this; }
		public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }
		public StringBuilder append(CharSequence s) { sb.Append(s.toString()); return this; }
		public StringBuilder append(CharSequence s, int start, int end) { sb.Append(s.toString(), start, end - start); return this; }
		public StringBuilder append(StringBuffer s) { sb.Append(s == null ? "null" : s.toString()); return this; }
		public StringBuilder append(char[] c) { sb.Append(c); return this; }
		public StringBuilder append(char[] c, int off, int len) { sb.Append(c, off, len); return this; }
		public StringBuilder append(bool b) { sb.Append(b ? "true" : "false"); return this; }
		public StringBuilder append(char c) { sb.Append(c); return this; }
		public StringBuilder append(int i) { sb.Append(i.ToString(global::System.Globalization.CultureInfo.InvariantCulture)); return this; }
		public StringBuilder append(long l) { sb.Append(l.ToString(global::System.Globalization.CultureInfo.InvariantCulture)); return this; }
		public StringBuilder append(float f) { sb.Append(Float.toString(f)); return this; }
		public StringBuilder append(double d) { sb.Append(Double.toString(d)); return this; }
		Appendable Appendable.append(CharSequence cs) { return append(cs); }
		Appendable Appendable.append(char c) { return append(c); }

		public StringBuilder insert(int off, object o) { chk(off); sb.Insert(off, ObjectHelper.str(o)); return this; }
		public StringBuilder insert(int off, string s) { chk(off); sb.Insert(off, s ?? "null"); return this; }
		public StringBuilder insert(int off, char[] c) { chk(off); sb.Insert(off, c); return this; }
		public StringBuilder insert(int off, char c) { chk(off); sb.Insert(off, c); return this; }
		public StringBuilder insert(int off, int i) { return insert(off, String.valueOf(i)); }
		public StringBuilder insert(int off, long l) { return insert(off, String.valueOf(l)); }
		public StringBuilder insert(int off, bool b) { return insert(off, String.valueOf(b)); }

		private void chk(int off) { if (off < 0 || off > sb.Length) throw new StringIndexOutOfBoundsException(off); }

		public StringBuilder delete(int start, int end)
		{
			if (end > sb.Length) end = sb.Length;
			if (start < 0 || start > end) throw new StringIndexOutOfBoundsException(start);
			sb.Remove(start, end - start); return this;
		}
		public StringBuilder deleteCharAt(int i) { if (i < 0 || i >= sb.Length) throw new StringIndexOutOfBoundsException(i); sb.Remove(i, 1); return this; }
		public StringBuilder replace(int start, int end, string s)
		{
			if (end > sb.Length) end = sb.Length;
			if (start < 0 || start > end) throw new StringIndexOutOfBoundsException(start);
			sb.Remove(start, end - start); sb.Insert(start, s); return this;
		}
		public StringBuilder reverse()
		{
			char[] c = sb.ToString().ToCharArray(); global::System.Array.Reverse(c);
			sb.Clear(); sb.Append(c); return this;
		}
		public int length() { return sb.Length; }
		public int capacity() { return sb.Capacity; }
		public void ensureCapacity(int n) { if (n > sb.Capacity) sb.Capacity = n; }
		public void trimToSize() { }
		public void setLength(int n)
		{
			if (n < 0) throw new StringIndexOutOfBoundsException(n);
			if (n <= sb.Length) sb.Length = n; else sb.Append('\0', n - sb.Length);
		}
		public char charAt(int i) { if (i < 0 || i >= sb.Length) throw new StringIndexOutOfBoundsException(i); return sb[i]; }
		public void setCharAt(int i, char c) { if (i < 0 || i >= sb.Length) throw new StringIndexOutOfBoundsException(i); sb[i] = c; }
		public void getChars(int srcBegin, int srcEnd, char[] dst, int dstBegin) { sb.CopyTo(srcBegin, dst, dstBegin, srcEnd - srcBegin); }
		public string substring(int start) { return String.instancehelper_substring(sb.ToString(), start); }
		public string substring(int start, int end) { return String.instancehelper_substring(sb.ToString(), start, end); }
		public CharSequence subSequence(int start, int end) { return CharSequence.Cast(substring(start, end)); }
		public int indexOf(string s) { return sb.ToString().IndexOf(s, global::System.StringComparison.Ordinal); }
		public int indexOf(string s, int from) { return String.instancehelper_indexOf(sb.ToString(), s, from); }
		public int lastIndexOf(string s) { return sb.ToString().LastIndexOf(s, global::System.StringComparison.Ordinal); }
		public override string toString() { return sb.ToString(); }
	}

	[global::System.Serializable]
	public sealed class StringBuffer : Object, CharSequence.__Interface, Appendable
	{
		private readonly global::System.Text.StringBuilder sb;

		public StringBuffer() { sb = new global::System.Text.StringBuilder(16); }
		public StringBuffer(int capacity) { if (capacity < 0) throw new NegativeArraySizeException(); sb = new global::System.Text.StringBuilder(capacity); }
		public StringBuffer(string s) { sb = new global::System.Text.StringBuilder(s); }
		public StringBuffer(CharSequence cs) { sb = new global::System.Text.StringBuilder(cs.toString()); }

		public StringBuffer append(object o) { sb.Append(ObjectHelper.str(o)); return this; }
		public StringBuffer append(string s) { sb.Append(s ?? "null"); return this; }
		public StringBuffer append(CharSequence s) { sb.Append(s.toString()); return this; }
		public StringBuffer append(CharSequence s, int start, int end) { sb.Append(s.toString(), start, end - start); return this; }
		public StringBuffer append(StringBuffer s) { sb.Append(s == null ? "null" : s.toString()); return this; }
		public StringBuffer append(char[] c) { sb.Append(c); return this; }
		public StringBuffer append(char[] c, int off, int len) { sb.Append(c, off, len); return this; }
		public StringBuffer append(bool b) { sb.Append(b ? "true" : "false"); return this; }
		public StringBuffer append(char c) { sb.Append(c); return this; }
		public StringBuffer append(int i) { sb.Append(i.ToString(global::System.Globalization.CultureInfo.InvariantCulture)); return this; }
		public StringBuffer append(long l) { sb.Append(l.ToString(global::System.Globalization.CultureInfo.InvariantCulture)); return this; }
		public StringBuffer append(float f) { sb.Append(Float.toString(f)); return this; }
		public StringBuffer append(double d) { sb.Append(Double.toString(d)); return this; }
		Appendable Appendable.append(CharSequence cs) { return append(cs); }
		Appendable Appendable.append(char c) { return append(c); }

		public StringBuffer insert(int off, object o) { chk(off); sb.Insert(off, ObjectHelper.str(o)); return this; }
		public StringBuffer insert(int off, string s) { chk(off); sb.Insert(off, s ?? "null"); return this; }
		public StringBuffer insert(int off, char[] c) { chk(off); sb.Insert(off, c); return this; }
		public StringBuffer insert(int off, char c) { chk(off); sb.Insert(off, c); return this; }
		public StringBuffer insert(int off, int i) { return insert(off, String.valueOf(i)); }
		public StringBuffer insert(int off, long l) { return insert(off, String.valueOf(l)); }
		public StringBuffer insert(int off, bool b) { return insert(off, String.valueOf(b)); }

		private void chk(int off) { if (off < 0 || off > sb.Length) throw new StringIndexOutOfBoundsException(off); }

		public StringBuffer delete(int start, int end)
		{
			if (end > sb.Length) end = sb.Length;
			if (start < 0 || start > end) throw new StringIndexOutOfBoundsException(start);
			sb.Remove(start, end - start); return this;
		}
		public StringBuffer deleteCharAt(int i) { if (i < 0 || i >= sb.Length) throw new StringIndexOutOfBoundsException(i); sb.Remove(i, 1); return this; }
		public StringBuffer replace(int start, int end, string s)
		{
			if (end > sb.Length) end = sb.Length;
			if (start < 0 || start > end) throw new StringIndexOutOfBoundsException(start);
			sb.Remove(start, end - start); sb.Insert(start, s); return this;
		}
		public StringBuffer reverse()
		{
			char[] c = sb.ToString().ToCharArray(); global::System.Array.Reverse(c);
			sb.Clear(); sb.Append(c); return this;
		}
		public int length() { return sb.Length; }
		public int capacity() { return sb.Capacity; }
		public void ensureCapacity(int n) { if (n > sb.Capacity) sb.Capacity = n; }
		public void trimToSize() { }
		public void setLength(int n)
		{
			if (n < 0) throw new StringIndexOutOfBoundsException(n);
			if (n <= sb.Length) sb.Length = n; else sb.Append('\0', n - sb.Length);
		}
		public char charAt(int i) { if (i < 0 || i >= sb.Length) throw new StringIndexOutOfBoundsException(i); return sb[i]; }
		public void setCharAt(int i, char c) { if (i < 0 || i >= sb.Length) throw new StringIndexOutOfBoundsException(i); sb[i] = c; }
		public void getChars(int srcBegin, int srcEnd, char[] dst, int dstBegin) { sb.CopyTo(srcBegin, dst, dstBegin, srcEnd - srcBegin); }
		public string substring(int start) { return String.instancehelper_substring(sb.ToString(), start); }
		public string substring(int start, int end) { return String.instancehelper_substring(sb.ToString(), start, end); }
		public CharSequence subSequence(int start, int end) { return CharSequence.Cast(substring(start, end)); }
		public int indexOf(string s) { return sb.ToString().IndexOf(s, global::System.StringComparison.Ordinal); }
		public int indexOf(string s, int from) { return String.instancehelper_indexOf(sb.ToString(), s, from); }
		public int lastIndexOf(string s) { return sb.ToString().LastIndexOf(s, global::System.StringComparison.Ordinal); }
		public override string toString() { return sb.ToString(); }
	}
}
