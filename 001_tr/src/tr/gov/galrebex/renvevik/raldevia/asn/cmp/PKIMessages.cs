/*
 * Reads and writes, in BER, a list of PKIMessage values, and requires the list to hold at least
 * one entry; its only header is the Asn1Tag.azl header. With explicit tagging, decode matches that
 * header to learn the content length, and encode writes the header after the contents. Without
 * explicit tagging, decode takes the length from implicitLength, and encode returns the content
 * length alone, which leaves the header to the caller. Both methods reject an empty list with
 * Asn1ConsVioException, using the name that the static constructor sets up.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class PKIMessages : com.garlabex.asn1j.runtime.Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Messages in encoding order; null until a constructor or decode sets it.
		/// </summary>
		public PKIMessage[] elements;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string elementsName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIMessages()
		{
			this.elements = null;
		}

		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool explicitTagging = @explicit;
			bool skipLoop = CMPCertificate.SkipLoopCheck;
			// With explicit tagging, the azl header supplies the length. Otherwise the caller has
			// already read the header and passes its length (for example 120 bytes), which then
			// bounds the loop.
			int sequenceLength = explicitTagging ? com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
			java.util.LinkedList linkedList = new java.util.LinkedList();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, sequenceLength);
			// Stays 0 because every message is decoded with its own tag.
			int elementLength = 0;
			while (!context.expired())
			{
				PKIMessage message = new PKIMessage();
				message.decode(buffer, true, elementLength);
				linkedList.add(message);
				if (skipLoop)
				{
					break;
				}
			}
			// Copies the collected messages into an array sized to their count; zero messages fail
			// the check below.
			this.elements = new PKIMessage[linkedList.size()];
			linkedList.toArray(this.elements);
			if (this.elements.Length < 1)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(PKIMessages.elementsName, (long)this.elements.Length);
			}
		}

		[Throws(new string[] {
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			bool explicitTagging = @explicit;
			bool skipLoop = CMPCertificate.SkipLoopCheck;
			if (this.elements.Length < 1)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(PKIMessages.elementsName, (long)this.elements.Length);
			}
			int length = 0;
			// Messages go from last to first, with any header after them; messages of 40 and 60
			// bytes give a length of 100 before any header is added.
			int index = this.elements.Length - 1;
			while (index >= 0)
			{
				int elementLength = this.elements[index].encode(buffer, true);
				length += elementLength;
				index += -1;
				if (skipLoop)
				{
					break;
				}
			}
			// Only explicit tagging adds the header; an implicit caller writes its own tag around
			// the returned length.
			if (explicitTagging)
			{
				length += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
			}
			return length;
		}

		/// <summary>
		/// Leaves numRecords null slots, which must be filled before encode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIMessages(int numRecords)
		{
			this.elements = new PKIMessage[numRecords];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIMessages(PKIMessage[] elements_)
		{
			this.elements = elements_;
		}

		/// <summary>
		/// Number of messages, not bytes.
		/// </summary>
		public override int getLength()
		{
			return this.elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Each message prints as _varName[i] at the same level, and a null array prints
			// nothing.
			int skipLoop = CMPCertificate.SkipLoopCheck ? 1 : 0;
			if (this.elements != null)
			{
				int index = 0;
				do
				{
					if (index >= this.elements.Length)
					{
						break;
					}
					string text = new java.lang.StringBuilder().append(_varName).append("[").append(index).append("]")
						.toString();
					this.elements[index].print(_out, text, _level);
					index++;
				}
				while (skipLoop == 0);
			}
		}

		/// <summary>
		/// Sets elementsName before any encode or decode can throw with it.
		/// </summary>
		static PKIMessages()
		{
			PKIMessages.elementsName = PKIMessages.DecodeString("N\fQybE\u0014G:kN\u000ES`o");
			com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// Uses the same five-position XOR scheme as PKIMessage_extraCerts but with its own masks,
		/// and interns the result.
		/// </summary>
		private static string DecodeString(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
				case 0:
					mask = 43;
					break;
				case 1:
					mask = 96;
					break;
				case 2:
					mask = 52;
					break;
				case 3:
					mask = 20;
					break;
				default:
					mask = 7;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected PKIMessages(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
