/*
 * Holds one int value and converts it between BER, PER and Java serialization forms, encoding it
 * as an integer under the class's fixed TAG. BER decode reads the tag when asked, which yields the
 * content length, and then reads the integer bytes. BER encode writes the integer first and then
 * prefixes a tag and length sized from the bytes already written. The PER pair treat the value as
 * an offset within caller-supplied inclusive bounds, and they write or read nothing when the
 * bounds are equal. equals, hashCode and toString depend only on value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.garlabex.asn1j.runtime
{
[Serializable]
public class Asn1X694OrderElement : com.garlabex.asn1j.runtime.Asn1Type
{
	
	public static void InitializeStatics()
	{
	}
	
	[LineNumberTable(new byte[] {159, 168, 232, 82})]
	public Asn1X694OrderElement()
		: base()
	{
	}
	
	[LineNumberTable(new byte[] {159, 177, 232, 37, 231, 101})]
	public Asn1X694OrderElement(int i)
		: base()
	{
		this.value = i;
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 135, 162, 242, 45, 239, 98, 106})]
	public override void  decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer asn1berdecodebuffer, bool flag, int i)
	{
		int j = flag ? 1 : 0;
		// When flag is set the tag must match TAG and matchTag supplies the content length;
		// otherwise i is taken as a length the caller already knows.
		int k = j != 0?matchTag(asn1berdecodebuffer, com.garlabex.asn1j.runtime.Asn1X694OrderElement.TAG):i;
		this.value = (int) com.garlabex.asn1j.runtime.Asn1Utility.ReadIntegerValue(asn1berdecodebuffer, k, true);
		asn1berdecodebuffer.setTypeCode((short)10);
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception"})]
	[LineNumberTable(new byte[] {159, 133, 98, 238, 56, 227, 41, 239, 60})]
	public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer asn1berencodebuffer, bool flag)
	{
		int i = flag ? 1 : 0;
		// The integer goes in before the tag and length because the length prefix needs j, the
		// count of content bytes already written; the returned count covers both.
		int j = asn1berencodebuffer.encodeIntValue(this.value);
		if (i != 0)
			j += asn1berencodebuffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1X694OrderElement.TAG, j);
		return j;
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 167, 231, 61, 228, 51, 152, 231, 80, 234, 80})]
	public virtual void  decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer asn1perdecodebuffer, int i, int j)
	{
		// l is the number of values in the inclusive range i..j; for i=3 and j=7 it is 5, and a
		// decoded offset of 2 then gives value 5.
		long l = (long) (j - i + 1);
		if (i != j)
		{
			this.value = (int) (asn1perdecodebuffer.decodeConsWholeNumber(l) + i);
		}
		else
		{
			// A range with one value needs no bits, so nothing is read and value is that single
			// bound.
			this.value = i;
		}
		asn1perdecodebuffer.setTypeCode((short)10);
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 183, 244, 56, 234, 38, 231, 70, 196, 232, 51, 231, 80, 247, 78})]
	public virtual void  encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer asn1perencodebuffer, long l, long l1)
	{
		// Bounds are inclusive, and a value outside them throws before anything is written.
		if ((long) this.value >= l && (long) this.value <= l1)
		{
			// Example: l=3, l1=7 and value=5 give offset l2=2 over a range of size l3=5, the
			// inverse of the PER decode above.
			long l2 = (long) this.value - l;
			long l3 = l1 - l + 1L;
			// When l equals l1 nothing is written, which matches the decode that reads nothing for
			// equal bounds.
			if (l != l1)
			{
				asn1perencodebuffer.encodeConsWholeNumber(l2, l3);
				return ;
			}
		}
		else
		{
			throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("X.694 order element.value", (long) this.value);
		}
	}
	
	[LineNumberTable(new byte[] {159, 161, 230, 46, 234, 91})]
	public override bool  equals(object obj)
	{
		return this == obj || (obj is com.garlabex.asn1j.runtime.Asn1X694OrderElement && this.value == ((com.garlabex.asn1j.runtime.Asn1X694OrderElement) obj).value);
	}
	
	public override int  hashCode()
	{
		// Zero maps to 1, so values 0 and 1 share a hash; equal values always hash equally, as
		// equals requires.
		return this.value != 0?this.value:1;
	}
	
	[LineNumberTable((ushort) 38)]
	public override string  toString()
	{
		return java.lang.Long.toString((long) this.value);
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 132, 66, 227, 47, 235, 46, 240, 74})]
	public override void  encode(com.garlabex.asn1j.runtime.Asn1BerOutputStream asn1beroutputstream, bool flag)
	{
		int i = flag ? 1 : 0;
		if (i != 0)
			asn1beroutputstream.encodeTag(com.garlabex.asn1j.runtime.Asn1X694OrderElement.TAG);
		asn1beroutputstream.encodeIntValue(this.value, true);
	}
	
	[ThrowsAttribute(new string[] {"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
	public override void  encode(com.garlabex.asn1j.runtime.Asn1PerOutputStream asn1peroutputstream)
	{
	}
	
	[ThrowsAttribute(new string[] {"java.io.IOException"})]
	[LineNumberTable(new byte[] {159, 172, 230, 50, 7, 238, 71})]
	private void  writeObject(java.io.ObjectOutputStream objectoutputstream)
	{
		// value is marked non-serialized, so the default write leaves it out; it is written after
		// a short 1, and readObject must read in the same order.
		objectoutputstream.defaultWriteObject();
		objectoutputstream.writeShort(1);
		objectoutputstream.writeInt(this.value);
	}
	
	[ThrowsAttribute(new string[] {"java.io.IOException", "java.lang.ClassNotFoundException"})]
	[LineNumberTable(new byte[] {159, 174, 230, 56, 231, 82, 236, 25})]
	private void  readObject(java.io.ObjectInputStream objectinputstream)
	{
		objectinputstream.defaultReadObject();
		// The leading short is read and discarded before the int value.
		objectinputstream.readShort();
		this.value = objectinputstream.readInt();
	}
	
	[LineNumberTable(new byte[] {159, 181, 238, 61})]
	static Asn1X694OrderElement()
	{
		// TAG returns this field, so it must be set here before any tagged BER encode or decode
		// runs.
		Tag = new com.garlabex.asn1j.runtime.Asn1Tag((short) 0, (short) 0, 10);
		utility = com.garlabex.asn1j.runtime.Asn1Utility.GetInstance();
	}
	
	[HideFromJava]
	protected Asn1X694OrderElement(SerializationInfo P_0, StreamingContext P_1)
		: base(P_0, P_1)
	{
	}
	
	[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
	public static com.garlabex.asn1j.runtime.Asn1Tag TAG
	{
		[HideFromJava]
		get
		{
			return Tag;
		}
		
	}
	
	internal static com.garlabex.asn1j.runtime.Asn1Tag Tag;
	
	[NonSerialized]
	public int value;

	private const long serialVersionUID = 977086821174128117L;
	
	private static com.garlabex.asn1j.runtime.Asn1Utility utility;
}
}
