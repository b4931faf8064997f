// Stand-in for java.util.Random (Java's 48-bit LCG, so seeded sequences match Java) and java.util.UUID.
using java.lang;

namespace java.util
{
	[global::System.Serializable]
	public class Random : java.lang.Object, java.io.Serializable.__Interface
	{
		private long seed;
		private double nextNextGaussian;
		private bool haveNextNextGaussian;
		private static long seedUniquifier = 8682522807148012L;

		public Random() : this(unique() ^ global::System.Diagnostics.Stopwatch.GetTimestamp()) { }
		public Random(long seed) { setSeed(seed); }

		private static long unique() { lock (typeof(Random)) { seedUniquifier = unchecked(seedUniquifier * 181783497276652981L); return seedUniquifier; } }

		public virtual void setSeed(long s) { lock (this) { seed = (s ^ 0x5DEECE66DL) & ((1L << 48) - 1); haveNextNextGaussian = false; } }

		protected internal virtual int next(int bits)
		{
			lock (this)
			{
				seed = unchecked(seed * 0x5DEECE66DL + 0xBL) & ((1L << 48) - 1);
				return (int)((ulong)seed >> (48 - bits));
			}
		}

		public virtual void nextBytes(byte[] bytes)
		{
			for (int i = 0, len = bytes.Length; i < len;)
				for (int rnd = nextInt(), n = global::System.Math.Min(len - i, 4); n-- > 0; rnd >>= 8)
					bytes[i++] = (byte)rnd;
		}
		public virtual int nextInt() { return next(32); }
		public virtual int nextInt(int bound)
		{
			if (bound <= 0) throw new IllegalArgumentException("bound must be positive");
			if ((bound & -bound) == bound) return (int)((bound * (long)next(31)) >> 31);
			int bits, val;
			do { bits = next(31); val = bits % bound; } while (bits - val + (bound - 1) < 0);
			return val;
		}
		public virtual long nextLong() { return unchecked(((long)next(32) << 32) + next(32)); }
		public virtual bool nextBoolean() { return next(1) != 0; }
		public virtual float nextFloat() { return next(24) / (float)(1 << 24); }
		public virtual double nextDouble() { return (((long)next(26) << 27) + next(27)) * (1.0 / (1L << 53)); }
		public virtual double nextGaussian()
		{
			lock (this)
			{
				if (haveNextNextGaussian) { haveNextNextGaussian = false; return nextNextGaussian; }
				double v1, v2, s;
				do { v1 = 2 * nextDouble() - 1; v2 = 2 * nextDouble() - 1; s = v1 * v1 + v2 * v2; } while (s >= 1 || s == 0);
				double multiplier = global::System.Math.Sqrt(-2 * global::System.Math.Log(s) / s);
				nextNextGaussian = v2 * multiplier;
				haveNextNextGaussian = true;
				return v1 * multiplier;
			}
		}

		/// <summary>A System.Random drawing from this generator (for .NET/BouncyCastle APIs).</summary>
		public virtual global::System.Random asSystemRandom() { return new Adapter(this); }

		private sealed class Adapter : global::System.Random
		{
			private readonly Random r;
			internal Adapter(Random r) { this.r = r; }
			public override int Next() { return r.nextInt() & int.MaxValue; }
			public override int Next(int maxValue) { return maxValue <= 0 ? 0 : r.nextInt(maxValue); }
			public override int Next(int minValue, int maxValue) { return minValue >= maxValue ? minValue : minValue + (int)((long)(r.nextDouble() * ((long)maxValue - minValue))); }
			public override void NextBytes(byte[] buffer) { r.nextBytes(buffer); }
			public override double NextDouble() { return r.nextDouble(); }
			protected override double Sample() { return r.nextDouble(); }
		}
	}

	[global::System.Serializable]
	public sealed class UUID : java.lang.Object, Comparable, java.io.Serializable.__Interface
	{
		private readonly long msb, lsb;
		public UUID(long mostSigBits, long leastSigBits) { msb = mostSigBits; lsb = leastSigBits; }
		public static UUID randomUUID()
		{
			byte[] b = new byte[16];
			using (var rng = global::System.Security.Cryptography.RandomNumberGenerator.Create()) rng.GetBytes(b);
			b[6] = (byte)((b[6] & 0x0f) | 0x40);
			b[8] = (byte)((b[8] & 0x3f) | 0x80);
			return fromBytes(b);
		}
		public static UUID nameUUIDFromBytes(byte[] name)
		{
			byte[] b;
			using (var md5 = global::System.Security.Cryptography.MD5.Create()) b = md5.ComputeHash(name);
			b[6] = (byte)((b[6] & 0x0f) | 0x30);
			b[8] = (byte)((b[8] & 0x3f) | 0x80);
			return fromBytes(b);
		}
		private static UUID fromBytes(byte[] b)
		{
			long m = 0, l = 0;
			for (int i = 0; i < 8; i++) m = (m << 8) | b[i];
			for (int i = 8; i < 16; i++) l = (l << 8) | b[i];
			return new UUID(m, l);
		}
		public static UUID fromString(string s)
		{
			string[] p = s.Split('-');
			if (p.Length != 5) throw new IllegalArgumentException("Invalid UUID string: " + s);
			long m = (Long.parseLong(p[0], 16) << 32) | (Long.parseLong(p[1], 16) << 16) | Long.parseLong(p[2], 16);
			long l = (Long.parseLong(p[3], 16) << 48) | Long.parseLong(p[4], 16);
			return new UUID(m, l);
		}
		public long getMostSignificantBits() { return msb; }
		public long getLeastSignificantBits() { return lsb; }
		public int version() { return (int)((msb >> 12) & 0x0f); }
		private static string hex(long v, int digits) { return ((ulong)v & (digits == 16 ? ulong.MaxValue : ((1UL << (digits * 4)) - 1))).ToString("x" + digits); }
		public override string toString()
		{
			return hex(msb >> 32, 8) + "-" + hex(msb >> 16, 4) + "-" + hex(msb, 4) + "-" + hex(lsb >> 48, 4) + "-" + hex(lsb, 12);
		}
		public override bool equals(object o) { return o is UUID u && u.msb == msb && u.lsb == lsb; }
		public override int hashCode() { long h = msb ^ lsb; return (int)(h >> 32) ^ (int)h; }
		public int compareTo(object o) { var u = (UUID)o; return msb != u.msb ? msb.CompareTo(u.msb) : lsb.CompareTo(u.lsb); }
	}
}
