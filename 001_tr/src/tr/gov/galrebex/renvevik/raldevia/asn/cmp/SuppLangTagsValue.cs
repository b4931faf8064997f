/*
 * Wraps an ordered list of Asn1UTF8String values and moves it between that array and BER bytes.
 * decode takes the content length from an Asn1Tag.azl header or from the caller, then reads
 * strings until the content is used up. encode writes the strings and can add the header. print
 * labels each string by its index. When CMPCertificate.SkipLoopCheck is true, each loop handles
 * only its first string.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;
using java.util;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class SuppLangTagsValue : Asn1Type
	{

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SuppLangTagsValue()
		{
			// A null array here makes getLength and encode throw; print skips output instead.
			this.elements = null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SuppLangTagsValue(global::com.garlabex.asn1j.runtime.Asn1UTF8String[] elements_)
		{
			// Keeps the given array itself rather than a copy.
			this.elements = elements_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SuppLangTagsValue(int numRecords)
		{
			// The slots begin null and must each hold a string before encode or print is called.
			this.elements = new global::com.garlabex.asn1j.runtime.Asn1UTF8String[numRecords];
		}

		public override int getLength()
		{
			// Returns how many strings are held, not how many bytes they encode to.
			return this.elements.Length;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new global::System.Type[] {
        typeof(global::com.garlabex.asn1j.runtime.Asn1Exception), 
        typeof(global::java.io.IOException)})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = @explicit ? 1 : 0;
			int num2 = global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate.SkipLoopCheck ? 1 : 0;
			// With explicit set, the Asn1Tag.azl tag is checked and its length returned; otherwise
			// implicitLength is trusted as the content length.
			int num3 = (num != 0 ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength);
			int num4 = num3;
			// The list grows as strings are decoded, since their count is known only at the end.
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num4);
			// num5 never changes from 0 and is handed to each string, which is decoded with
			// explicit set.
			int num5 = 0;
			// The loop continues until num4 bytes past the start are consumed; empty content
			// leaves an empty array.
			while (!asn1BerDecodeContext.expired())
			{
				global::com.garlabex.asn1j.runtime.Asn1UTF8String asn1UTF8String = new global::com.garlabex.asn1j.runtime.Asn1UTF8String();
				asn1UTF8String.decode(buffer, true, num5);
				linkedList.add(asn1UTF8String);
				if (num2 != 0)
				{
					break;
				}
			}
			// Overwrites any earlier array with one sized to the decoded count.
			this.elements = new global::com.garlabex.asn1j.runtime.Asn1UTF8String[linkedList.size()];
			linkedList.toArray(this.elements);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new global::System.Type[] {
        typeof(global::com.garlabex.asn1j.runtime.Asn1Exception)})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate.SkipLoopCheck ? 1 : 0;
			int num3 = 0;
			// Strings are encoded from the last down to the first, and their byte counts are
			// summed in num3.
			int num4 = this.elements.Length - 1;
			while (num4 >= 0)
			{
				int num5 = this.elements[num4].encode(buffer, true);
				num3 += num5;
				num4 += -1;
				if (num2 != 0)
				{
					break;
				}
			}
			if (num != 0)
			{
				// For example, two strings encoding to 6 and 9 bytes give num3 = 15, and then the
				// header's own byte count is added.
				num3 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num3);
			}
			// The header bytes are included only for an explicit encoding.
			return num3;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			int num = global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate.SkipLoopCheck ? 1 : 0;
			if (this.elements != null)
			{
				int num2 = 0;
				while (num2 < this.elements.Length)
				{
					// A variable named tags yields labels tags[0], tags[1] and so on, all printed
					// at the same _level.
					string varName = new global::java.lang.StringBuilder().append(_varName).append("[").append(num2).append("]") .toString();
					this.elements[num2].print(_out, varName, _level);
					num2++;
					if (num != 0)
					{
						break;
					}
				}
			}
		}

		static SuppLangTagsValue()
		{
			// Executed once before first use of the type, passing CmpKeyHolder.Key2 to
			// Asn1Type.setKey.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CmpKeyHolder.Key2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SuppLangTagsValueMarker()
		{
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected SuppLangTagsValue(SerializationInfo param1, StreamingContext param2) : base(param1, param2)
		{
		}

		/// <summary>
		/// A public field that callers may read or replace directly.
		/// </summary>
		public global::com.garlabex.asn1j.runtime.Asn1UTF8String[] elements;
		private const long serialVersionUID = 55L;
	}
}
