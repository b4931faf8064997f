// Stand-in for the ASN.1 runtime's Asn1PerEncodeTraceHandler (missing core of com.garlabex.asn1j.runtime): bit-field trace of a PER encode buffer.
namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// Records named bit fields while a PER encode buffer is written; once enabled, print shows
	/// the fields over the bytes encoded so far.
	/// </summary>
	public class Asn1PerEncodeTraceHandler : Asn1PerTraceHandler
	{
		private readonly Asn1PerEncodeBuffer encodeBuffer;

		public Asn1PerEncodeTraceHandler(Asn1PerEncodeBuffer apeb) : base(apeb)
		{
			encodeBuffer = apeb;
		}

		public override void enable()
		{
			mBitFieldList = new Asn1PerBitFieldList();
		}

		public override void reset()
		{
			if (mBitFieldList != null)
			{
				mBitFieldList.reset();
			}
		}

		public override void print(java.io.PrintStream ps, string str)
		{
			if (mBitFieldList == null)
			{
				return;
			}
			java.io.ByteArrayInputStream input = new java.io.ByteArrayInputStream(encodeBuffer.getMsgCopy());
			new Asn1PerBitFieldPrinter(encodeBuffer, input).print(ps, str);
		}
	}
}
