/*
 * Wraps a character Writer so nested output can be laid out line by line with indentation. Raw
 * character writes, flush and close go straight to the wrapped writer, while indent starts a new
 * line padded by nesting depth. Callers raise and lower the depth with incrLevel and decrLevel
 * around nested content, and setWriteWhitespace can switch the line breaks and padding off.
 */
using System.Runtime;
namespace com.garlabex.asn1j.runtime
{
	
	using IKVM.Runtime;
	
	using java.io;
	
	public class Asn1CharOutputStream:java.io.Writer
	{
		private java.io.Writer mWriter;
		private bool mbWriteDelim;
		private static string DELIM;
		private int mnLevel;
		private const int INDENT = 3;

		public virtual void  decrLevel()
		{
			this.mnLevel--;
		}

		public virtual void  incrLevel()
		{
			this.mnLevel++;
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws(new string[] {
            "java.io.IOException",
            "com.garlabex.asn1j.runtime.Asn1Exception"})]
		public virtual void  indent()
		{
			if (mbWriteDelim)
			{
				// The inherited Writer.write(String) and write(int) both end up in the
				// write(char[],int,int) override, so the line break and padding reach the wrapped
				// writer.
				write(DELIM);
				// Each level adds three spaces, so level 2 gives 6; if extra decrLevel calls push
				// the level below zero, the count is negative and only the line break is written.
				int n = this.mnLevel * 3;
				for (int i = 0; i < n; i++)
				{
					write(32);
				}
			}
		}

		public virtual void  setWriteWhitespace(bool b)
		{
			this.mbWriteDelim = b;
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws(new string[] {
            "java.io.IOException"})]
		public override void  close()
		{
			this.mWriter.close();
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws(new string[] {
            "java.io.IOException"})]
		public override void  flush()
		{
			this.mWriter.flush();
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.Throws(new string[] {
            "java.io.IOException"})]
		public override void  write(char[] charr, int i1, int i2)
		{
			this.mWriter.write(charr, i1, i2);
		}
		public static void DoNothing()
		{
		}

		static Asn1CharOutputStream()
		{
			{
				DELIM = "\n";
			}
		}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 public Asn1CharOutputStream(java.io.Writer w)
		{
			this.mbWriteDelim = true;
			this.mnLevel = 0;
			// Rejecting null here means the forwarding methods never hit a missing writer later.
			if (w == null)
			{
				throw new java.lang.NullPointerException("writer");
			}

			this.mWriter = w;
		}
	}
}
