/*
 * Holds an array of QCStatement values as an ASN.1 sequence-of and converts it to and from BER,
 * passing each element to QCStatement. Decoding gathers elements until the content is used up.
 * Encoding walks them last to first, and printing gives each one an indexed name. All three read
 * QCStatement.IterationFlag once at entry and stop after the first element when it is nonzero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class QCStatements : Asn1Type
	{
		private const long serialVersionUID = 55L;

		static QCStatements()
		{
			Asn1Type.setKey(ByteTable.Data);
		}

		[HideFromJava]
		protected QCStatements(SerializationInfo d, StreamingContext e) : base(d, e)
		{
		}

		public QCStatement[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStaticState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatements()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatements(int numRecords)
		{
			// Creates an array of numRecords null slots, which must be filled before encode or
			// print.
			this.elements = new QCStatement[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCStatements(QCStatement[] elements_)
		{
			this.elements = elements_;
		}

		public override int getLength()
		{
			// elements must be non-null here and in encode. The no-argument constructor leaves it
			// null until decode or assignment.
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = @explicit;
			int iterationFlag = QCStatement.IterationFlag;
			int num;
			if (flag)
			{
				num = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				num = implicitLength;
			}
			int len = num;
			// Elements are collected in a list because their count is known only once the content
			// runs out. Empty content yields a zero-length array.
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, len);
			int num2 = 0;
			for (;;)
			{
				if (asn1BerDecodeContext.expired())
				{
					break;
				}
				QCStatement obj = new QCStatement();
				// num2 stays 0 for every element, and each element is decoded with explicit set.
				obj.decode(buffer, true, num2);
				linkedList.add(obj);
				if (iterationFlag != 0)
				{
					break;
				}
			}
			this.elements = new QCStatement[linkedList.size()];
			linkedList.toArray(this.elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = @explicit;
			int iterationFlag = QCStatement.IterationFlag;
			int num = 0;
			// Walks from the last index to the first, in the same last-first order as
			// QCStatement.encode. The sum, plus any outer header, is returned.
			int num2 = this.elements.Length - 1;
			while (num2 >= 0)
			{
				num += this.elements[num2].encode(buffer, true);
				num2 += -1;
				if (iterationFlag != 0)
				{
					break;
				}
			}
			if (flag)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			int iterationFlag = QCStatement.IterationFlag;
			if (this.elements != null)
			{
				int num = 0;
				for (;;)
				{
					if (num >= this.elements.Length)
					{
						break;
					}
					// Each element prints at the same level under an indexed name, for example
					// "x[1]". A null array prints nothing.
					string varName = _varName + "[" + num + "]";
					this.elements[num].print(_out, varName, _level);
					num++;
					if (iterationFlag != 0)
					{
						break;
					}
				}
			}
		}
	}
}
