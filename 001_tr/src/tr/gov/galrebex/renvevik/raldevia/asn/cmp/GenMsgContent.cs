/*
 * Holds a list of InfoTypeAndValue entries and converts it to and from BER bytes. decode reads
 * entries until the enclosing length runs out, and encode writes them in reverse. print labels
 * each entry with its index.
 */
using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using java.io;
using java.util;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class GenMsgContent : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Null after the parameterless constructor, and getLength and encode need it non-null.
		/// </summary>
		public InfoTypeAndValue[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GenMsgContent(InfoTypeAndValue[] elements_)
		{
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GenMsgContent()
		{
			this.elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GenMsgContent(int numRecords)
		{
			this.elements = new InfoTypeAndValue[numRecords];
		}

		/// <summary>
		/// Requires elements to be set, since it reads Length directly.
		/// </summary>
		public override int getLength()
		{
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
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			// Reads entries until the context's length is used up. Empty content yields a
			// zero-length array.
			while (!asn1BerDecodeContext.expired())
			{
				InfoTypeAndValue infoTypeAndValue = new InfoTypeAndValue();
				// Each entry is decoded with its own explicit tag, so the length passed in stays
				// 0.
				infoTypeAndValue.decode(buffer, true, elementLength);
				linkedList.add(infoTypeAndValue);
			}
			// The linked list collects an unknown count of entries, and its contents are then
			// copied into an exactly sized array.
			this.elements = new InfoTypeAndValue[linkedList.size()];
			linkedList.toArray(this.elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num3 = 0;
			// Entries are encoded from last to first. Every entry must be non-null.
			for (int num = this.elements.Length - 1; num >= 0; num--)
			{
				int num4 = this.elements[num].encode(buffer, true);
				num3 += num4;
			}
			if (@explicit)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.azl, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			// A null list prints nothing. Each entry is printed at the same level as the caller.
			if (this.elements != null)
			{
				for (int num = 0; num < this.elements.Length; num++)
				{
					string varName = _varName + "[" + num + "]";
					this.elements[num].print(_out, varName, _level);
				}
			}
		}

		/// <summary>
		/// Runs once before first use, passing CmpKeyHolder.Key2 to Asn1Type.setKey.
		/// </summary>
		static GenMsgContent()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected GenMsgContent(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
