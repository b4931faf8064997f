/*
 * Holds a sequence of ASN.1 open-type values and converts it to and from BER, with one value per
 * slot of the elements array. decode fills the array from a buffer, encode writes it back, and
 * print writes each element under an indexed name. The static constructor passes a byte table to
 * Asn1Type.setKey when the type is first initialized.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public class PKCS12Attribute_attrValues : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Values in their sequence order; null after the parameterless constructor until decode
		/// runs or the field is assigned.
		/// </summary>
		public Asn1OpenType[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EmptyStaticInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS12Attribute_attrValues(Asn1OpenType[] Lelements_pp)
		{
			elements = Lelements_pp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS12Attribute_attrValues()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer Lbuffer_pp, bool Lexplicit_pp, int LimplicitLength_pp)
		{
			int num = Lexplicit_pp ? 1 : 0;
			// With explicit tagging the length comes from matching the azm tag; otherwise the
			// caller's implicit length is used.
			int LULen_ = num != 0 ? Asn1Type.matchTag(Lbuffer_pp, Asn1Tag.azm) : LimplicitLength_pp;
			LinkedList linkedList = new LinkedList();
			Asn1BerDecodeContext val = new Asn1BerDecodeContext(Lbuffer_pp, LULen_);
			int num3 = 0;
			// Each pass decodes one explicitly tagged open type until the context reports the
			// content length used up, so empty content yields a zero-length array.
			while (!val.expired())
			{
				Asn1OpenType val2 = new Asn1OpenType();
				val2.decode(Lbuffer_pp, true, num3);
				linkedList.add((object)val2);
			}
			elements = new Asn1OpenType[linkedList.size()];
			linkedList.toArray((object[])elements);
			if (num == 0)
			{
				return;
			}
			// Only with explicit tagging, and only when the length is -9999, is a further azk tag
			// matched after the contents.
			if (LULen_ == -9999)
			{
				Asn1Type.matchTag(Lbuffer_pp, Asn1Tag.azk);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer Lbuffer_pp, bool Lexplicit_pp)
		{
			int num = Lexplicit_pp ? 1 : 0;
			int num3 = 0;
			int nelts_ = elements.Length;
			// Elements are encoded last to first and the header after them, so the running total
			// num3 is the content length the header needs.
			while (--nelts_ >= 0)
			{
				int result = elements[nelts_].encode(Lbuffer_pp, true);
				num3 += result;
			}
			if (num != 0)
			{
				num3 += Lbuffer_pp.encodeTagAndLength(Asn1Tag.azm, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream Lout_pp, string LvarName_pp, int Llevel_pp)
		{
			if (elements != null)
			{
				int num2 = 0;
				while (num2 < elements.Length)
				{
					// For example, name "attr" and index 2 give "attr[2]".
					string LvarName_ = new StringBuilder().append(LvarName_pp).append("[").append(num2).append("]")
						.toString();
					elements[num2].print(Lout_pp, LvarName_, Llevel_pp);
					num2++;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS12Attribute_attrValues(int LnumRecords_pp)
		{
			// The array starts with every slot null, for the caller to fill.
			elements = new Asn1OpenType[LnumRecords_pp];
		}

		static PKCS12Attribute_attrValues()
		{
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		[HideFromJava]
		protected PKCS12Attribute_attrValues(SerializationInfo Linfo_pp, StreamingContext Lcontext_pp)
			: base(Linfo_pp, Lcontext_pp)
		{
		}
	}
}
