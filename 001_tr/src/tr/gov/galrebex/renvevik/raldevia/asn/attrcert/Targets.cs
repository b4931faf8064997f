/*
 * Holds a sequence of Target values and converts it to and from BER through the asn1j runtime.
 * decode fills elements from the buffer, encode writes elements back, and print writes each one
 * under an indexed name. The loops in all three repeat only while IssuerSerial.DecodeFlag is zero.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	
	[System.Serializable]
	public class Targets:com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;
		public Target[] elements;
		
		/// <summary>
		/// Runs once before the type is first used and passes the AttrCertByteData payload bytes to
		/// setKey.
		/// </summary>
		static Targets()
{
global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttrCertByteData.PayloadBytes);
}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Targets()
		{
			elements = null;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException"})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int decodeFlag = tr.gov.galrebex.renvevik.raldevia.asn.attrcert.IssuerSerial.DecodeFlag;
			int length;
			// With explicit set, the length comes from matchTag on Asn1Tag.azl; otherwise the
			// caller supplies it as implicitLength.
			if (@explicit)
				length = global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl);
			else
				length = implicitLength;
			
			java.util.LinkedList records = new java.util.LinkedList();
			// The context limits reading to length bytes, and expired() ends the loop when they
			// are used up, so empty content gives a zero-length array.
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, length);
			int elementLength = 0;
			do 
			{
				if (context.expired())
					break;
				global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target element = new global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.Target();
				element.decode(buffer, true, elementLength);
				records.add((object) element);
			}
			while (decodeFlag == 0);
			// Replaces any previous elements with an array sized to the number decoded.
			elements = new Target[records.size()];
			records.toArray((object[]) elements);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[IKVM.Attributes.ThrowsAttribute(new string[]{"com.garlabex.asn1j.runtime.Asn1Exception"})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int decodeFlag = tr.gov.galrebex.renvevik.raldevia.asn.attrcert.IssuerSerial.DecodeFlag;
			int totalLength = 0;
			// Elements are encoded last to first, and the header after the content. For example,
			// elements of 5, 7 and 4 bytes give totalLength 16 before any header. elements and
			// each of its entries must be non-null.
			int index = elements.Length - 1;
			do 
			{
				if (index < 0)
					break;
				int elementLength = elements[index].encode(buffer, true);
				totalLength += elementLength;
				index += - 1;
			}
			while (decodeFlag == 0);
			if (@explicit)
				totalLength += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, totalLength);
			return totalLength;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			int decodeFlag = tr.gov.galrebex.renvevik.raldevia.asn.attrcert.IssuerSerial.DecodeFlag;
			if (elements != null)
			{
				int index = 0;
				do 
				{
					if (index >= elements.Length)
						break;
					// For _varName "t", the names are "t[0]", "t[1]" and so on, all printed at the
					// same _level.
					string elementName = new java.lang.StringBuilder().append(_varName).append("[").append(index).append("]").toString();
					elements[index].print(_out, elementName, _level);
					index++;
				}
				while (decodeFlag == 0);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Targets(int numRecords)
		{
			// Entries start null and must be set before encode.
			elements = new Target[numRecords];
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Targets(Target[] elements_)
		{
			// Keeps the caller's array itself, so later changes to that array show here.
			elements = elements_;
		}
		
		public override int getLength()
		{
			// Gives the element count, not an encoded byte length.
			return elements.Length;
		}
		
		[IKVM.Attributes.HideFromJavaAttribute]
		protected Targets(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info, context)
		{
		}
	}
}
