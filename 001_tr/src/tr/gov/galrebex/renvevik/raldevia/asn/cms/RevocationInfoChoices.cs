/*
 * Keeps a list of RevocationInfoChoice entries in a plain array and converts it to and from BER as
 * a collection whose outer tag is Asn1Tag.azm. decode reads entries until the enclosing length is
 * used up, gathering them in a LinkedList before copying them into elements. encode writes them
 * from last to first and then adds the outer tag when explicit. Every method works on the same
 * public elements array, so each slot must be non-null before encode or print.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class RevocationInfoChoices : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public RevocationInfoChoice[] elements;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeLayout()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevocationInfoChoices()
		{
			this.elements = null;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = @explicit ? 1 : 0;
			int num2 = CMSVersion.ValidationFlag;
			// With explicit set, the outer tag is matched and its length is used; otherwise the
			// caller's implicitLength bounds the contents.
			int num6 = (num != 0) ? Asn1Type.matchTag(buffer, Asn1Tag.azm) : implicitLength;
			LinkedList linkedList = new LinkedList();
			// The context tracks that length and expired() ends the loop once it is consumed. If
			// nothing remains at the start, elements becomes a zero-length array.
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num6);
			int num5 = 0;
			while (!asn1BerDecodeContext.expired())
			{
				RevocationInfoChoice revocationInfoChoice = new RevocationInfoChoice();
				// Each entry reads its own tag, so RevocationInfoChoice.decode ignores the length
				// 0 passed here.
				revocationInfoChoice.decode(buffer, true, num5);
				linkedList.add(revocationInfoChoice);
				if (num2 != 0)
				{
					break;
				}
			}
			this.elements = new RevocationInfoChoice[linkedList.size()];
			linkedList.toArray(this.elements);
			// After explicit decoding with length -9999, Asn1Tag.azk is matched as well.
			if (num != 0 && num6 == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = CMSVersion.ValidationFlag;
			int num3 = 0;
			// Goes from the last index down to 0 and adds up each entry's encoded length.
			for (int i = this.elements.Length - 1; i >= 0; i += -1)
			{
				int num4 = this.elements[i].encode(buffer, true);
				num3 += num4;
				if (num2 != 0)
				{
					break;
				}
			}
			// The outer tag is added only when explicit, using the summed content length num3, and
			// the result then counts tag, length and contents.
			if (num != 0)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.azm, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			int num = CMSVersion.ValidationFlag;
			// A null array prints nothing. Each entry prints at the same level under the name
			// varName[i], so "x" gives "x[0]", "x[1]".
			if (this.elements != null)
			{
				int i = 0;
				while (i < this.elements.Length)
				{
					string varName2 = new StringBuilder().append(_varName).append("[").append(i)
							.append("]")
							.toString();
					this.elements[i].print(_out, varName2, _level);
					i++;
					if (num != 0)
					{
						break;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevocationInfoChoices(int numRecords)
		{
			// Creates numRecords null slots, which must be filled before encode or print.
			this.elements = new RevocationInfoChoice[numRecords];
		}

		static RevocationInfoChoices()
		{
			Asn1Type.setKey(CmsConstants.ConstantBytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RevocationInfoChoices(RevocationInfoChoice[] elements_)
		{
			// Keeps the caller's array itself, so later changes to that array show up in this
			// object.
			this.elements = elements_;
		}

		[HideFromJava]
		protected RevocationInfoChoices(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
