/*
 * Holds an ordered list of RevDetails entries and converts it to and from BER through the asn1j
 * runtime. decode finds the content length, decodes RevDetails entries until that length is used
 * up, and stores them in elements. encode writes the entries, then adds an Asn1Tag.azl tag and
 * length header when asked. print writes each entry under an indexed name. Each of the three loops
 * stops after its first entry when CMPCertificate.SkipLoopCheck is true.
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
	public class RevReqContent : Asn1Type
	{

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RevReqContent()
		{
			// elements stays null until decode runs or it is assigned; getLength and encode read
			// elements.Length and would throw on null, while print checks for null first.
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
			// When explicit is set, the tag is read and matched against Asn1Tag.azl, and its
			// length is used. Otherwise the caller's implicitLength is the content length.
			int num3 = (num != 0 ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength);
			int num4 = num3;
			// The number of entries is unknown in advance, so they are gathered in a list and
			// copied to an array of exact size afterwards.
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext asn1BerDecodeContext = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num4);
			// This is always 0 and is passed as the implicit length to each entry, which is
			// decoded with explicit set.
			int num5 = 0;
			// The context ends the loop once num4 content bytes have been consumed; zero content
			// yields an empty array, not null.
			while (!asn1BerDecodeContext.expired())
			{
				global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevDetails revDetails = new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevDetails();
				revDetails.decode(buffer, true, num5);
				linkedList.add(revDetails);
				if (num2 != 0)
				{
					break;
				}
			}
			// Replaces whatever elements held before the call.
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevDetails[linkedList.size()];
			linkedList.toArray(this.elements);
		}

		[global::IKVM.Attributes.ThrowsAttribute(new global::System.Type[] {
        typeof(global::com.garlabex.asn1j.runtime.Asn1Exception)})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CMPCertificate.SkipLoopCheck ? 1 : 0;
			int num3 = 0;
			// Entries are encoded from the last index down to 0, and each returned byte count is
			// added to num3.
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
				// The header adds to the content length: three entries of 5, 7 and 4 bytes give
				// num3 = 16, plus the tag-and-length bytes.
				num3 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num3);
			}
			// The result is the total bytes written, with the header counted only when explicit is
			// true.
			return num3;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RevReqContent(int numRecords)
		{
			// Every slot starts null and must be filled before encode or print, which call methods
			// on each entry.
			this.elements = new global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevDetails[numRecords];
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RevReqContent(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevDetails[] elements_)
		{
			// Stores the caller's array reference without copying it, so later changes to that
			// array show here.
			this.elements = elements_;
		}

		public override int getLength()
		{
			// Gives the number of entries, not the encoded byte length.
			return this.elements.Length;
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
					// For a variable named req, entry 2 is labelled req[2]; every entry is printed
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
		
		static RevReqContent()
		{
			// Runs once before the type is first used and passes CmpKeyHolder.Key2 to
			// Asn1Type.setKey.
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.CmpKeyHolder.Key2);
		}
		
		/// <summary>
		/// The .NET serialization constructor; it does nothing beyond calling the base constructor.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected RevReqContent(SerializationInfo param1, StreamingContext param2) : base(param1, param2)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RevReqContentMarker()
		{
		}

		/// <summary>
		/// This field is public and mutable; the constructors, decode and direct assignment all set
		/// it.
		/// </summary>
		public global::tr.gov.galrebex.renvevik.raldevia.asn.cmp.RevDetails[] elements;
		private const long serialVersionUID = 55L;
	}
}
