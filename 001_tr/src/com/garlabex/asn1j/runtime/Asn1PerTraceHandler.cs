using System;
using com.garlabex.asn1j.runtime;

using IKVM.Attributes;

using java.io;

namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// Records named bit fields against the buffer's running bit count; when no field list is set,
	/// every tracing call does nothing.
	/// </summary>
	public abstract class Asn1PerTraceHandler : java.lang.Object
	{
		private Asn1PerMessageBuffer m_pAsn1PerMessageBuffer;

		public virtual void addElemName(string name, int offset)
		{
			if (this.mBitFieldList != null)
			{
				this.mBitFieldList.addElemName(name, offset);
			}
		}

		public abstract void enable();

		protected internal Asn1PerBitFieldList mBitFieldList;

		public virtual Asn1PerBitFieldList getBitFieldList()
		{
			return this.mBitFieldList;
		}

		protected internal Asn1PerTraceHandler(Asn1PerMessageBuffer msgBuf)
		{
			this.m_pAsn1PerMessageBuffer = msgBuf;
		}

		/// <summary>
		/// The new field begins at the buffer's present bit count.
		/// </summary>
		public virtual void newBitField(string str, int size)
		{
			if (this.mBitFieldList != null)
			{
				this.mBitFieldList.newBitField(str, this.m_pAsn1PerMessageBuffer.getMsgBitCnt(), size);
			}
		}

		public abstract void print(PrintStream ps, string str);

		public virtual void removeLastElemName()
		{
			if (this.mBitFieldList != null)
			{
				this.mBitFieldList.removeLastElemName();
			}
		}

		public abstract void reset();

		/// <summary>
		/// Closes the current field: its length is the bits written since its offset, e.g. offset
		/// 10 and count 25 give 15 bits.
		/// </summary>
		public virtual void setBitCount()
		{
			if (this.mBitFieldList != null)
			{
				Asn1PerBitField currBitField = this.mBitFieldList.getCurrBitField();
				if (currBitField != null)
				{
					currBitField.setBitCount(this.m_pAsn1PerMessageBuffer.getMsgBitCnt() - currBitField.getBitOffset());
				}
			}
		}

		/// <summary>
		/// Starts a field at the bit count the buffer has reached.
		/// </summary>
		public virtual void setBitOffset()
		{
			if (this.mBitFieldList != null)
			{
				this.mBitFieldList.setBitOffset(this.m_pAsn1PerMessageBuffer.getMsgBitCnt());
			}
		}
	}
}
