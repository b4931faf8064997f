/*
 * Holds a PKCS #12 AuthenticatedSafe, a SEQUENCE of CMS ContentInfo values, in the elements array.
 * decode reads ContentInfo items until the decode context runs out and fills the array; encode
 * writes them back with an optional SEQUENCE header; print dumps each one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using java.io;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public class AuthenticatedSafe : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Set by the constructors or replaced by decode; encode and getLength read it directly.
		/// </summary>
		public ContentInfo[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void StaticInit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticatedSafe()
		{
			elements = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticatedSafe(int numRecords)
		{
			elements = new ContentInfo[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AuthenticatedSafe(ContentInfo[] elements_)
		{
			elements = elements_;
		}

		public override int getLength()
		{
			return elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the SEQUENCE tag is read and its length is used as the limit;
			// otherwise the caller-supplied implicit length is used.
			int lengthTag = @explicit ? matchTag(buffer, Asn1Tag.SEQUENCE) : implicitLength;
			int limit = lengthTag;
			global::java.util.LinkedList linkedList = new global::java.util.LinkedList();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, limit);
			int num = 0;
			// Each pass decodes one explicitly tagged ContentInfo; the loop ends when the context
			// reports its limit is used up.
			while (!asn1BerDecodeContext.expired())
			{
				ContentInfo contentInfo = new ContentInfo();
				contentInfo.decode(buffer, @explicit: true, num);
				linkedList.add(contentInfo);
			}
			elements = new ContentInfo[linkedList.size()];
			linkedList.toArray((object[])elements);
			// With explicit tagging and a limit of -9999, a trailing EOC tag is also consumed.
			if (@explicit && limit == -9999)
			{
				matchTag(buffer, Asn1Tag.EOC);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num3 = 0;
			// The total is the sum of the element sizes, so elements of 10 and 12 bytes give 22
			// before the header.
			for (int num4 = elements.Length - 1; num4 >= 0; num4--)
			{
				int num5 = elements[num4].encode(buffer, @explicit: true);
				num3 += num5;
			}
			// The header length is num3, so it can only be encoded after all elements.
			if (@explicit)
			{
				num3 += buffer.encodeTagAndLength(Asn1Tag.SEQUENCE, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			if (elements == null)
			{
				return;
			}
			int num2 = 0;
			while (num2 < elements.Length)
			{
				// Each element prints under its index, such as "safe[0]" for a _varName of "safe".
				string _varName2 = new global::java.lang.StringBuilder().append(_varName).append("[")
					.append(num2)
					.append("]")
					.toString();
				elements[num2].print(_out, _varName2, _level);
				num2++;
			}
		}

		/// <summary>
		/// Runs once before the type is first used and passes the shared byte data to
		/// Asn1Type.setKey.
		/// </summary>
		static AuthenticatedSafe()
		{
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected AuthenticatedSafe(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
