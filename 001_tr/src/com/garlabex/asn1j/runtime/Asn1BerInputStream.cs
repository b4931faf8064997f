/*
 * Exposes a BER decode buffer as an input stream. available, close and markSupported act on the
 * stream returned by getInputStream and give 0, nothing or false when that stream is null. mark,
 * reset and skip pass on to the base buffer.
 */
using java.lang;
using java.io;
using com.garlabex.asn1j.runtime;
namespace com.garlabex.asn1j.runtime
{
	public class Asn1BerInputStream:Asn1BerDecodeBuffer, Asn1InputStream
	{
		private static Asn1Utility utility;
		
		static Asn1BerInputStream()
		{
			// Runs the decode buffer's initialization before any instance is built.
			Asn1BerDecodeBuffer.Initialize();
			utility = Asn1Utility.GetInstance();
		}

		public static void EnsureInputInitialized()
		{
		}
		
		public Asn1BerInputStream(InputStream ıs):base(ıs)
		{
		}
		
		public virtual int available()
		{
			InputStream strm = getInputStream();
			if (strm != null)
			{
				return strm.available();
			}
			return 0;
		}
		
		public virtual void  close()
		{
			InputStream strm = getInputStream();
			if (strm != null)
			{
				strm.close();
			}
		}
		
		public override void  mark(int ıreadLimit)
		{
			base.mark(ıreadLimit);
		}
		
		public virtual bool markSupported()
		{
			InputStream strm = getInputStream();
			return (strm != null && strm.markSupported());
		}
		
		public override void  reset()
		{
			base.reset();
			utility.lcheck(1);
		}
		
		public override long skip(long l)
		{
			return base.skip(l);
		}
	}
}
