/*
 * Holds an ASN.1 SEQUENCE OF BiometricData as a plain array and converts it to and from BER.
 * decode reads elements until the enclosing length is used up and then replaces the array. encode
 * writes the elements back with an optional SEQUENCE header, and print walks the same array.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;

using IKVM.Attributes;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class BiometricSyntax : Asn1Type
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Stays null after the parameterless constructor until decode or a caller fills it; print
		/// skips a null array.
		/// </summary>
		public BiometricData[] elements;
		public BiometricSyntax()
		{
			elements = null;
		}
		public BiometricSyntax(int numRecords)
		{
			elements = new BiometricData[numRecords];
		}
		public BiometricSyntax(BiometricData[] elements_)
		{
			elements = elements_;
		}
		public override int getLength()
		{
			return elements.Length;
		}
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int len = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			java.util.LinkedList vec = new java.util.LinkedList();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);
			// elemLength stays 0. Each element is decoded with explicit set, so it reads its own
			// tag and length, and the loop ends once the context has consumed len bytes.
			for (int elemLength = 0;
			 !context.expired();
			) {
				BiometricData v = new BiometricData();
				v.decode(buffer, true, elemLength);
				vec.add(v);
			}
			elements = new BiometricData[vec.size()];
			vec.toArray(elements);
		}
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
{
			int elemLength = 0;
			// Elements go in last to first, and the SEQUENCE header is written after them because
			// its length is the sum of the element sizes. In a buffer filled from the end, this
			// leaves the elements in array order.
			for (int elemCount = elements.Length - 1;
			 elemCount >= 0;
			 elemCount--) {
				int vallen = ((BiometricData)elements[elemCount])
				 .encode(buffer, true);
				elemLength += vallen;
			}
			if (@explicit)
				elemLength += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE,
				 elemLength);
			return elemLength;
		}
public static void InitializeStatics() {
}
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			if (elements != null) {
				for (int elemCount = 0;
				 elemCount < elements.Length;
				 elemCount++) {
					// Each element is printed under an indexed name, so element 2 of "bio" appears
					// as "bio[2]".
					string elemVarName = new java.lang.StringBuilder().append(_varName).append("[").append(elemCount).append("]").toString();
					((BiometricData)elements[elemCount])
					 .print(_out, elemVarName, _level);
				}
			}
		}
		static BiometricSyntax()
		{
			setKey(ByteTable.Data);
		}
		[HideFromJava]
		protected BiometricSyntax(SerializationInfo __p1, StreamingContext __p2) : base(__p1, __p2) {}
	}
}
