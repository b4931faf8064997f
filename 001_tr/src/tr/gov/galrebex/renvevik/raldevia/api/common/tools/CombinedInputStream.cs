/*
 * Presents several input streams as one, reading each in the order added until it reports end and
 * then moving on to the next. Both read methods share currentIndex, so a stream that has been
 * passed is never read again.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	using System.Runtime.CompilerServices;

	public class CombinedInputStream : global::java.io.InputStream
	{
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addInputStream(global::java.io.InputStream aInputStream)
		{
			// A stream added after the end was reached is still read, because currentIndex then
			// equals the old size.
			streams.add((object)aInputStream);
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		public override int read()
		{
			while (this.currentIndex < this.streams.size())
			{
				// A -1 advances to the next stream, so empty streams are skipped.
				int num = ((global::java.io.InputStream)this.streams.get(this.currentIndex)).read();
				if (num != -1)
				{
					return num;
				}
				this.currentIndex++;
			}
			return -1;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		public override int read(byte[] b, int off, int len)
		{
			if (b == null)
			{
				throw new global::java.lang.NullPointerException();
			}
			if (off < 0 || len < 0 || len > b.Length - off)
			{
				throw new global::java.lang.IndexOutOfBoundsException();
			}
			if (len == 0)
			{
				return 0;
			}
			int total = 0;
			while (this.currentIndex < this.streams.size() && len > 0)
			{
				// Both 0 and -1 advance the index. With len 10 and 4 bytes left in one stream, 4
				// are copied and the next stream is asked for 6.
				int num = ((global::java.io.InputStream)this.streams.get(this.currentIndex)).read(b, off, len);
				if (num > 0)
				{
					off += num;
					len -= num;
					total += num;
				}
				else
				{
					this.currentIndex++;
				}
			}
			// -1 is returned only when no byte was read at all.
			return total == 0 ? -1 : total;
		}

		[global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/io/InputStream;>;")]
		internal global::java.util.List streams;

		internal int currentIndex;

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public CombinedInputStream()
		{
			streams = (global::java.util.List)new global::java.util.ArrayList();
			currentIndex = 0;
		}
	}
}
