/*
 * Holds the state every message buffer carries: its own Asn1Context, created per instance, and a
 * short type code set through setTypeCode. The static hexDump methods switch Diag output on for
 * the length of a stream dump, then pass back the value that the enabling call returned.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
namespace com.garlabex.asn1j.runtime
{
	public class Asn1MessageBufferBase : Object
	{
		protected internal short mTypeCode;

		protected internal Asn1Context context;

		public void setTypeCode(short s)
		{
			mTypeCode = s;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 154, 236, 55, 141, 108 })]
		public static void hexDump(InputStream ıs, PrintStream ps)
		{
			bool wasEnabled = Diag.instance().setEnabled(true);
			Diag.instance();
			Diag.hexDump(ıs, ps);
			Diag.instance().setEnabled(wasEnabled);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 151, 200, 235, 52 })]
		public Asn1MessageBufferBase()
		{
			context = new Asn1Context();
		}

		public virtual Asn1Context getContext()
		{
			return context;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 149, 109 })]
		public virtual void setKey(byte[] barr)
		{
			// The key goes to the object returned by Asn1Utility.GetInstance(), not to this buffer
			// or its context.
			Asn1Utility.GetInstance().setKey(barr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 156, 237, 54 })]
		public static void hexDump(InputStream ıs)
		{
			hexDump(ıs, java.lang.System.@out);
		}
	}
}
