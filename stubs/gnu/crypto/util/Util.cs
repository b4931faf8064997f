// Stand-in for GNU Crypto's utilities as this build uses them: TLV (DER tag-length-value helpers), Util.toBytes and Prime.
using BigInteger = java.math.BigInteger;

namespace gnu.crypto.util
{
	/// <summary>DER tag-length-value helpers (getIcerik: the content bounds; yanyanaKoy: concatenation).</summary>
	public class TLV : java.lang.Object
	{
		private TLV() { }

		/// <summary>tag, DER length, content.</summary>
		public static byte[] makeTLV(int tag, byte[] content)
		{
			int len = content.Length;
			byte[] lenBytes;
			if (len < 0x80) lenBytes = new[] { (byte)len };
			else
			{
				int n = len > 0xFFFFFF ? 4 : len > 0xFFFF ? 3 : len > 0xFF ? 2 : 1;
				lenBytes = new byte[n + 1];
				lenBytes[0] = (byte)(0x80 | n);
				for (int i = 0; i < n; i++) lenBytes[n - i] = (byte)(len >> (8 * i));
			}
			var r = new byte[1 + lenBytes.Length + len];
			r[0] = (byte)tag;
			System.Array.Copy(lenBytes, 0, r, 1, lenBytes.Length);
			System.Array.Copy(content, 0, r, 1 + lenBytes.Length, len);
			return r;
		}

		/// <summary>The two arrays one after the other.</summary>
		public static byte[] yanyanaKoy(byte[] a, byte[] b)
		{
			var r = new byte[a.Length + b.Length];
			System.Array.Copy(a, 0, r, 0, a.Length);
			System.Array.Copy(b, 0, r, a.Length, b.Length);
			return r;
		}

		/// <summary>For the TLV whose tag is at offset: { first content index, last content index }.</summary>
		public static int[] getIcerik(byte[] data, int offset)
		{
			int i = offset + 1;
			int len = data[i] & 0xFF;
			i++;
			if (len > 0x80)
			{
				int n = len & 0x7F;
				len = 0;
				for (int k = 0; k < n; k++) len = (len << 8) | (data[i++] & 0xFF);
			}
			else if (len == 0x80) throw new java.lang.IllegalArgumentException("Indefinite length not supported");
			return new[] { i, i + len - 1 };
		}

		/// <summary>The INTEGER whose tag is at offset; bounds receives its content bounds.</summary>
		public static BigInteger decodeINT(byte[] data, int offset, int[] bounds)
		{
			if (data[offset] != 2) throw new java.lang.IllegalArgumentException("INTEGER expected");
			int[] b = getIcerik(data, offset);
			bounds[0] = b[0];
			bounds[1] = b[1];
			var v = new byte[b[1] - b[0] + 1];
			System.Array.Copy(data, b[0], v, 0, v.Length);
			return new BigInteger(v);
		}
	}

	public class Util : java.lang.Object
	{
		private Util() { }

		/// <summary>The non-negative integer as exactly length bytes (big-endian, left-padded with zeros).</summary>
		public static byte[] toBytes(BigInteger x, int length)
		{
			return Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(length, x.bc());
		}

		public static string toString(byte[] ba)
		{
			return Org.BouncyCastle.Utilities.Encoders.Hex.ToHexString(ba).ToUpperInvariant();
		}
	}

	/// <summary>Prime generation and square roots modulo a prime.</summary>
	public class Prime : java.lang.Object
	{
		private const int Certainty = 100;

		private Prime() { }

		private static BigInteger randomOdd(int bits)
		{
			var b = new byte[(bits + 7) / 8];
			PRNGBridge.nextBytes(b);
			var x = new BigInteger(1, b);
			int extra = b.Length * 8 - bits;
			if (extra > 0) x = x.shiftRight(extra);
			return x.setBit(bits - 1).setBit(bits - 2).setBit(0);
		}

		/// <summary>A prime of bits bits: a random odd start, then upwards in steps of two.</summary>
		public static BigInteger generatePrimeIkiArttirarak(int bits)
		{
			BigInteger two = BigInteger.valueOf(2);
			BigInteger p = randomOdd(bits);
			while (!p.isProbablePrime(Certainty)) p = p.add(two);
			return p.bitLength() == bits ? p : generatePrimeIkiArttirarak(bits);
		}

		/// <summary>
		/// A prime q of bits bits such that p*q has modulusLength bits: a random odd start, then
		/// upwards in steps of two.
		/// </summary>
		public static BigInteger generatePrimeIkiArttirarak2(int bits, BigInteger p, int modulusLength)
		{
			BigInteger two = BigInteger.valueOf(2);
			while (true)
			{
				BigInteger q = randomOdd(bits);
				while (!q.isProbablePrime(Certainty)) q = q.add(two);
				if (q.bitLength() == bits && p.multiply(q).bitLength() == modulusLength) return q;
			}
		}

		/// <summary>A prime of bits bits: fresh random candidates until one is prime.</summary>
		public static BigInteger generatePrimeYenidenRastgele(int bits)
		{
			while (true)
			{
				BigInteger p = randomOdd(bits);
				if (p.isProbablePrime(Certainty)) return p;
			}
		}

		/// <summary>A square root of a modulo the prime p (Tonelli-Shanks), or null when a is no square.</summary>
		public static BigInteger modPrimeSqrt(BigInteger a, BigInteger p)
		{
			var r = new Org.BouncyCastle.Math.EC.FpCurve(p.bc(), Org.BouncyCastle.Math.BigInteger.Zero, Org.BouncyCastle.Math.BigInteger.Zero).FromBigInteger(a.mod(p).bc()).Sqrt();
			return r == null ? null : new BigInteger(r.ToBigInteger());
		}

		public static bool isProbablePrime(BigInteger w) { return w.isProbablePrime(Certainty); }
	}
}
