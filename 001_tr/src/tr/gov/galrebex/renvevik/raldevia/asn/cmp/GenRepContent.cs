/*
 * Holds a list of InfoTypeAndValue entries and converts it to and from BER as one tagged sequence.
 * decode reads entries until the enclosing content length is used up, gathers them in a linked
 * list, then copies them into the array. encode writes the entries back to front and then puts the
 * tag and length in front of them. print hands each entry an indexed name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
    [Serializable]
    public class GenRepContent : Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Null after the parameterless constructor; getLength and encode then throw, while print
		/// writes nothing.
		/// </summary>
		public InfoTypeAndValue[] elements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenRepContent(InfoTypeAndValue[] elements_)
		{
			this.elements = elements_;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenRepContent()
		{
			this.elements = null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenRepContent(int numRecords)
		{
			// Creates numRecords empty slots, and every slot must be filled before encode, which
			// calls encode on each one.
			this.elements = new InfoTypeAndValue[numRecords];
		}

		public override int getLength()
		{
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = @explicit;
			bool flag2 = CMPCertificate.SkipLoopCheck;
			int num2;
			if (flag)
			{
				// With explicit tagging, matchTag reads the Asn1Tag.azl tag and returns the
				// content length. Otherwise the caller has already read the tag and passes the
				// length in.
				num2 = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				num2 = implicitLength;
			}
			int num3 = num2;
			// The entry count is unknown until the content ends, so entries go into a list first
			// and are copied into an array of exact size afterward.
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num3);
			int num4 = 0;
			while (!asn1BerDecodeContext.expired())
			{
				InfoTypeAndValue infoTypeAndValue = new InfoTypeAndValue();
				// Each entry carries its own tag, so it is decoded explicitly, and the 0 passed as
				// length is ignored on that path.
				infoTypeAndValue.decode(buffer, true, num4);
				linkedList.add(infoTypeAndValue);
				if (flag2)
				{
					break;
				}
			}
			this.elements = new InfoTypeAndValue[linkedList.size()];
			linkedList.toArray(this.elements);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool flag = @explicit;
			bool flag2 = CMPCertificate.SkipLoopCheck;
			int num = 0;
			// Entries go in last to first, and the outer tag follows their content, because each
			// write lands in front of the previous one. For example, entries of 10, 12 and 8 bytes
			// give num 30 before the header is added.
			int num2 = this.elements.Length - 1;
			while (num2 >= 0)
			{
				int num3 = this.elements[num2].encode(buffer, true);
				num += num3;
				num2--;
				if (flag2)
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
			bool flag = CMPCertificate.SkipLoopCheck;
			if (this.elements != null)
			{
				int num = 0;
				while (num < this.elements.Length)
				{
					// Each entry is labelled with its index, so the name "rep" gives "rep[0]",
					// "rep[1]" and so on.
					string text = new java.lang.StringBuilder().append(_varName).append("[").append(num).append("]").toString();
					this.elements[num].print(_out, text, _level);
					num++;
					if (flag)
					{
						break;
					}
				}
			}
		}

		static GenRepContent()
		{
			// Runs once, before the type is first used.
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected GenRepContent(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}
	}
}
