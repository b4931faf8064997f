/*
 * Traces PER decoding by collecting the bytes the decode buffer reads and printing them later as
 * bit fields. enable creates a fresh bit-field list and a 256-byte capture stream, and registers
 * that stream with the decode buffer. print replays the captured bytes through a bit-field
 * printer, and reset clears both. print and reset do nothing until enable has run, because both
 * test the list for null.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1PerDecodeTraceHandler : Asn1PerTraceHandler
	{
		[LineNumberTable(new byte[] { 159, 153, 9, 231, 69 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1PerDecodeTraceHandler(Asn1PerDecodeBuffer apdb) : base(apdb)
		{
			this.decodeBuffer = apdb;
		}

		[LineNumberTable(new byte[] { 159, 146, 107, 240, 76, 243, 60 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void enable()
		{
			this.mBitFieldList = new Asn1PerBitFieldList();
			// The capture stream grows past its initial 256 bytes as needed.
			this.captureStream = new global::java.io.ByteArrayOutputStream(256);
			this.decodeBuffer.addCaptureBuffer(this.captureStream);
		}

		[LineNumberTable(new byte[] { 159, 161, 235, 52, 241, 72, 237, 59, 31, 0, 2, 225, 70, 236, 53, 230, 81 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream ps, string str)
		{
			if (this.mBitFieldList != null)
			{
				try
				{
					// toByteArray copies the bytes captured so far, so printing does not disturb
					// later capturing.
					global::java.io.ByteArrayInputStream inputStream = new global::java.io.ByteArrayInputStream(this.captureStream.toByteArray());
					Asn1PerBitFieldPrinter asn1PerBitFieldPrinter = new Asn1PerBitFieldPrinter(this.decodeBuffer, inputStream);
					asn1PerBitFieldPrinter.print(ps, str);
				}
				catch (global::System.Exception ex)
				{
					global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					// A null mapping means the exception is not a Java exception, so it is
					// rethrown rather than reported to ps.
					if (ex2 == null)
					{
						throw;
					}
					global::java.lang.Exception ex3 = ex2;
					ps.println(ex3.getMessage());
					ex3.printStackTrace();
				}
			}
		}

		[LineNumberTable(new byte[] { 159, 145, 232, 81, 235, 46, 237, 78 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void reset()
		{
			if (this.mBitFieldList != null)
			{
				this.mBitFieldList.reset();
				// The list and the captured bytes are cleared together so a later print starts
				// from empty.
				this.captureStream.reset();
			}
		}

		private Asn1PerDecodeBuffer decodeBuffer;

		private global::java.io.ByteArrayOutputStream captureStream;
	}
}
