using System;

using com.garlabex.asn1j.runtime;

namespace com.garlabex.asn1j.runtime
{
	/// <summary>PER Output Stream class used to print PER encoded output bytes</summary>
	public class Asn1PerOutputStreamTraceHandler:Asn1PerTraceHandler
	{

		/// <summary>Print the object</summary>
		/// <param name="ps"><code>Print Stream</code> to print to</param>
		/// <param name="str">indent for print output</param>
		public override void print(java.io.PrintStream ps, System.String str)
		{
			// mBitFieldList is set only by enable(), so before tracing is enabled print writes
			// nothing and arrBytes is still null.
			if (mBitFieldList != null)
			{
				try
				{
					// Replays the bytes captured since enable() or the last resetTrace(), not the
					// whole encode buffer.
					java.io.ByteArrayInputStream bainput = new java.io.ByteArrayInputStream(arrBytes.toByteArray());
					Asn1PerBitFieldPrinter bfp = new Asn1PerBitFieldPrinter(apos.encodeBuffer, bainput);

					bfp.print(ps, str);
				}
				catch (java.lang.Exception e)
				{
					// Failures are printed to the trace stream rather than thrown, so debugging
					// output never aborts the caller.
					ps.println(e.getMessage());
					e.printStackTrace();
				}
			}
		}


		/// <summary>Assignment Constructor</summary>
		/// <param name="apos">Asn1PerOutput Stream object to trace</param>
		public Asn1PerOutputStreamTraceHandler(Asn1PerOutputStream apos):base(apos.encodeBuffer)
		{
			this.apos = apos;
		}

		/// Enable tracing of this object
		/// <summary>Enable tracing of this object</summary>
		public override void  enable()
		{
			mBitFieldList = new Asn1PerBitFieldList();
			arrBytes = new java.io.ByteArrayOutputStream(256);
			// From here on the output stream copies each written byte into arrBytes, which is what
			// print reads back.
			apos.addCaptureBuffer(arrBytes);
		}
		
		/// Initialize the Trace Handler
		/// <summary>Initialize the Trace Handler</summary>
		public override void  reset()
		{
			// nothing to do for now ..
		}

		/// Reset the Trace Handler.
		/// <summary>Reset the Trace Handler.</summary>
		public virtual void  resetTrace()
		{
			if (mBitFieldList != null)
			{
				// The field list and captured bytes are cleared together so fields and bytes stay
				// in step.
				mBitFieldList.reset();
				arrBytes.reset();
			}
		}
		
		private
			Asn1PerOutputStream apos;
		private
			java.io.ByteArrayOutputStream arrBytes;
	}
}
