/*
 * Carries an ordered list of CertResponse entries and converts it to and from BER with the asn1j
 * runtime. decode takes the content length from an Asn1Tag.azl header or from implicitLength, then
 * decodes CertResponse entries until that length is spent and keeps them in elements. encode does
 * the reverse and adds the header when explicit is true. print writes each entry under an indexed
 * name. Each loop stops after its first entry when CMPCertificate.SkipLoopCheck is true.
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
	public class _SeqOfCertResponse : Asn1Type
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public _SeqOfCertResponse(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse[] elements_)
		{
			// The caller's array is stored as is, not copied.
			this.elements = elements_;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public _SeqOfCertResponse()
		{
			// Until decode or an assignment fills it, encode and getLength throw on the null
			// array, and print writes nothing.
			this.elements = null;
		}

		[global::IKVM.Attributes.ThrowsAttribute(new global::System.Type[] {
        typeof(global::com.garlabex.asn1j.runtime.Asn1Exception), 
        typeof(global::java.io.IOException)})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = @explicit ? 1 : 0;
			int num2 = global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate.SkipLoopCheck ? 1 : 0;
			// Explicit decoding reads and matches the Asn1Tag.azl tag and uses its length;
			// implicit decoding uses the length the caller already parsed.
			int num3 = (num != 0 ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength);
			int num4 = num3;
			// Entries go into a list first because their number is known only after the content is
			// read.
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num4);
			// Stays 0 and is passed to every entry, each decoded with explicit set.
			int num5 = 0;
			// The context ends the loop once num4 content bytes are consumed, so zero content
			// gives an empty array.
			while (!asn1BerDecodeContext.expired())
			{
				global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse certResponse = new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse();
				certResponse.decode(buffer, true, num5);
				linkedList.add(certResponse);
				if (num2 != 0)
				{
					break;
				}
			}
			// Replaces the previous array with one matching the decoded count.
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse[linkedList.size()];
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
			// Encoding runs from the highest index down to 0, and each entry's byte count is added
			// to num3.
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
				// With entries of 10 and 20 bytes, num3 = 30 before this step, and the
				// tag-and-length bytes are then added.
				num3 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num3);
			}
			// The total includes header bytes only when explicit is true.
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
					// An entry at index 1 of resp is labelled resp[1]; all entries use the same
					// _level.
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

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public _SeqOfCertResponse(int numRecords)
		{
			// The array has numRecords null slots that must each be set before encode or print.
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse[numRecords];
		}

		public override int getLength()
		{
			// Counts entries, not encoded bytes.
			return this.elements.Length;
		}

		static _SeqOfCertResponse()
		{
			// Runs once before the type is first used and hands CmpKeyHolder.Key2 to
			// Asn1Type.setKey.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CmpKeyHolder.Key2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SeqOfCertResponseMarker()
		{
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected _SeqOfCertResponse(SerializationInfo param1, StreamingContext param2) : base(param1, param2)
		{
		}

		/// <summary>
		/// Public and writable; set by the constructors, by decode or by callers directly.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CertResponse[] elements;
		private const long serialVersionUID = 55L;
	}
}
