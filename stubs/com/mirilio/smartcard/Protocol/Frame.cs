// Stand-in for com.mirilio.smartcard.Protocol.Frame: one T=1 block (ISO/IEC 7816-3): NAD addresses, PCB control byte and information field.
namespace com.mirilio.smartcard.Protocol
{
	public class Frame : java.lang.Object
	{
		private readonly int source;
		private readonly int destination;
		private readonly int control;
		private byte[] data;

		public Frame(int source, int destination, int control, byte[] data)
		{
			this.source = source;
			this.destination = destination;
			this.control = control & 0xFF;
			this.data = data ?? new byte[0];
		}

		/// <summary>Block kind: 0 for an I-block, 128 for an R-block, 192 for an S-block.</summary>
		public virtual int b()
		{
			if ((control & 0x80) == 0) return 0;
			return (control & 0xC0) == 0x80 ? 128 : 192;
		}

		/// <summary>Whether an I-block has the more-data (chaining) bit set.</summary>
		public virtual bool c()
		{
			return b() == 0 && (control & 0x20) != 0;
		}

		/// <summary>Length of the information field.</summary>
		public virtual int d()
		{
			return data.Length;
		}

		/// <summary>The information field.</summary>
		public virtual byte[] e()
		{
			return data;
		}

		/// <summary>Appends a chained block's information field to this one.</summary>
		public virtual void a(byte[] more)
		{
			if (more == null || more.Length == 0) return;
			byte[] joined = new byte[data.Length + more.Length];
			System.Array.Copy(data, joined, data.Length);
			System.Array.Copy(more, 0, joined, data.Length, more.Length);
			data = joined;
		}

		/// <summary>Low six bits of the control byte: the S-block type (0x03 WTX request, 0x20 RESYNCH response, 0x21 IFS response...).</summary>
		public virtual int f()
		{
			return control & 0x3F;
		}

		public virtual int g()
		{
			return source;
		}

		public virtual int h()
		{
			return destination;
		}

		/// <summary>Sequence number N(R) of an R-block.</summary>
		public virtual int i()
		{
			return (control >> 4) & 1;
		}
	}
}
