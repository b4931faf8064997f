// Stand-in for java.util.BitSet, over a growable ulong array (same bit numbering as Java).
using java.lang;

namespace java.util
{
	[global::System.Serializable]
	public class BitSet : java.lang.Object, Cloneable.__Interface, java.io.Serializable.__Interface
	{
		private ulong[] words;

		public BitSet() { words = new ulong[1]; }
		public BitSet(int nbits)
		{
			if (nbits < 0) throw new NegativeArraySizeException("nbits < 0: " + nbits);
			words = new ulong[global::System.Math.Max(1, (nbits + 63) >> 6)];
		}

		private void ensure(int wordIndex) { if (wordIndex >= words.Length) global::System.Array.Resize(ref words, global::System.Math.Max(words.Length * 2, wordIndex + 1)); }
		private static void check(int i) { if (i < 0) throw new IndexOutOfBoundsException("bitIndex < 0: " + i); }

		public static BitSet valueOf(byte[] bytes)
		{
			var b = new BitSet(bytes.Length * 8);
			for (int i = 0; i < bytes.Length * 8; i++) if ((bytes[i >> 3] & (1 << (i & 7))) != 0) b.set(i);
			return b;
		}
		public virtual byte[] toByteArray()
		{
			int n = (length() + 7) / 8;
			var r = new byte[n];
			for (int i = 0; i < n * 8; i++) if (get(i)) r[i >> 3] |= (byte)(1 << (i & 7));
			return r;
		}

		public virtual bool get(int i) { check(i); int w = i >> 6; return w < words.Length && (words[w] & (1UL << (i & 63))) != 0; }
		public virtual BitSet get(int from, int to)
		{
			var r = new BitSet(global::System.Math.Max(0, to - from));
			for (int i = from; i < to; i++) if (get(i)) r.set(i - from);
			return r;
		}
		public virtual void set(int i) { check(i); ensure(i >> 6); words[i >> 6] |= 1UL << (i & 63); }
		public virtual void set(int i, bool value) { if (value) set(i); else clear(i); }
		public virtual void set(int from, int to) { for (int i = from; i < to; i++) set(i); }
		public virtual void set(int from, int to, bool value) { for (int i = from; i < to; i++) set(i, value); }
		public virtual void clear(int i) { check(i); int w = i >> 6; if (w < words.Length) words[w] &= ~(1UL << (i & 63)); }
		public virtual void clear(int from, int to) { for (int i = from; i < to; i++) clear(i); }
		public virtual void clear() { for (int i = 0; i < words.Length; i++) words[i] = 0; }
		public virtual void flip(int i) { set(i, !get(i)); }
		public virtual void flip(int from, int to) { for (int i = from; i < to; i++) flip(i); }

		/// <summary>Index of the highest set bit plus one.</summary>
		public virtual int length()
		{
			for (int w = words.Length - 1; w >= 0; w--)
			{
				if (words[w] == 0) continue;
				int b = 63;
				while ((words[w] & (1UL << b)) == 0) b--;
				return w * 64 + b + 1;
			}
			return 0;
		}
		public virtual int size() { return words.Length * 64; }
		public virtual bool isEmpty() { foreach (ulong w in words) if (w != 0) return false; return true; }
		public virtual int cardinality() { int n = 0; foreach (ulong w in words) { ulong x = w; while (x != 0) { x &= x - 1; n++; } } return n; }
		public virtual int nextSetBit(int from)
		{
			if (from < 0) throw new IndexOutOfBoundsException("fromIndex < 0: " + from);
			int len = words.Length * 64;
			for (int i = from; i < len; i++) if (get(i)) return i;
			return -1;
		}
		public virtual int nextClearBit(int from) { int i = from; while (get(i)) i++; return i; }
		public virtual int previousSetBit(int from) { for (int i = from; i >= 0; i--) if (get(i)) return i; return -1; }
		public virtual bool intersects(BitSet s) { int n = global::System.Math.Min(words.Length, s.words.Length); for (int i = 0; i < n; i++) if ((words[i] & s.words[i]) != 0) return true; return false; }
		public virtual void and(BitSet s) { for (int i = 0; i < words.Length; i++) words[i] &= i < s.words.Length ? s.words[i] : 0; }
		public virtual void or(BitSet s) { ensure(s.words.Length - 1); for (int i = 0; i < s.words.Length; i++) words[i] |= s.words[i]; }
		public virtual void xor(BitSet s) { ensure(s.words.Length - 1); for (int i = 0; i < s.words.Length; i++) words[i] ^= s.words[i]; }
		public virtual void andNot(BitSet s) { int n = global::System.Math.Min(words.Length, s.words.Length); for (int i = 0; i < n; i++) words[i] &= ~s.words[i]; }

		public override bool equals(object o)
		{
			if (!(o is BitSet s)) return false;
			int n = global::System.Math.Max(words.Length, s.words.Length);
			for (int i = 0; i < n; i++) if ((i < words.Length ? words[i] : 0) != (i < s.words.Length ? s.words[i] : 0)) return false;
			return true;
		}
		public override int hashCode()
		{
			long h = 1234;
			for (int i = words.Length; --i >= 0;) h ^= (long)words[i] * (i + 1);
			return (int)((h >> 32) ^ h);
		}
		public override object clone() { var c = (BitSet)MemberwiseClone(); c.words = (ulong[])words.Clone(); return c; }
		public override string toString()
		{
			var sb = new global::System.Text.StringBuilder("{");
			bool first = true;
			for (int i = nextSetBit(0); i >= 0; i = nextSetBit(i + 1)) { if (!first) sb.Append(", "); first = false; sb.Append(i); }
			return sb.Append('}').ToString();
		}
	}
}
