/*
 * Reads and writes, in BER, a list of CMPCertificate values wrapped in a tag of its own, and
 * requires the list to hold at least one entry. decode can first match the outer tag held in
 * extraCertsTag. It then matches the Asn1Tag.azl header and decodes certificates until that
 * header's length is used up. encode walks the array from last to first and writes each header
 * after the contents it measures, so the header knows the length it covers. Both methods reject an
 * empty list with Asn1ConsVioException, naming the field by the elementsName value that the static
 * constructor sets up.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class PKIMessage_extraCerts : com.garlabex.asn1j.runtime.Asn1Type
	{
		/// <summary>
		/// Outer tag, matched or written only when explicit tagging is requested; the static
		/// constructor builds it and TAG exposes it.
		/// </summary>
		internal static com.garlabex.asn1j.runtime.Asn1Tag extraCertsTag;

		private const long serialVersionUID = 55L;

		/// <summary>
		/// Certificates in encoding order; null until a constructor or decode sets it, and it must
		/// hold at least one entry before encode.
		/// </summary>
		public CMPCertificate[] elements;

		/// <summary>
		/// Field name passed to Asn1ConsVioException when the list is empty.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string elementsName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStatics()
		{
		}

		[Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
		public static com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return PKIMessage_extraCerts.extraCertsTag;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIMessage_extraCerts(CMPCertificate[] elements_)
		{
			this.elements = elements_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIMessage_extraCerts()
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
			if (explicitTagging)
			{
				com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, PKIMessage_extraCerts.extraCertsTag);
			}
			// The azl header is matched whether or not explicit is set, so implicitLength is never
			// read here; the length this returns bounds the loop below.
			int sequenceLength = com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, com.garlabex.asn1j.runtime.Asn1Tag.azl);
			java.util.LinkedList linkedList = new java.util.LinkedList();
			com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, sequenceLength);
			// Stays 0 because each certificate is decoded with explicit set, so it reads its own
			// tag and length.
			int elementLength = 0;
			while (!context.expired())
			{
				CMPCertificate certificate = new CMPCertificate();
				certificate.decode(buffer, true, elementLength);
				linkedList.add(certificate);
				if (skipLoop)
				{
					break;
				}
			}
			// The list grows without a known count and is then copied into an array of exactly its
			// size, so zero certificates fail the check below.
			this.elements = new CMPCertificate[linkedList.size()];
			linkedList.toArray(this.elements);
			if (this.elements.Length < 1)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(PKIMessage_extraCerts.elementsName, (long)this.elements.Length);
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
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException(PKIMessage_extraCerts.elementsName, (long)this.elements.Length);
			}
			int length = 0;
			// Elements go from last to first, and each header is encoded after the content it
			// measures; for two certificates of 10 and 20 bytes, length is 30 before the azl
			// header adds its own bytes.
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
			length += buffer.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Tag.azl, length);
			if (explicitTagging)
			{
				// The returned total covers the contents plus every header written here, so a
				// caller can add it to its own running length.
				length += buffer.encodeTagAndLength(PKIMessage_extraCerts.extraCertsTag, length);
			}
			return length;
		}

		/// <summary>
		/// Prints each certificate under the name _varName[i] at the same level, and prints nothing
		/// when elements is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			int skipLoop = CMPCertificate.SkipLoopCheck ? 1 : 0;
			if (this.elements != null)
			{
				int index = 0;
				do
				{
					if (index >= this.elements.Length)
					{
						return;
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
		/// The slots start null, and each must be filled before encode or print reaches it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIMessage_extraCerts(int numRecords)
			: this()
		{
			this.elements = new CMPCertificate[numRecords];
		}

		/// <summary>
		/// Counts elements, not encoded bytes.
		/// </summary>
		public override int getLength()
		{
			return this.elements.Length;
		}

		/// <summary>
		/// Runs once before the first use of the class, so elementsName and extraCertsTag are ready
		/// for any decode or encode.
		/// </summary>
		static PKIMessage_extraCerts()
		{
			PKIMessage_extraCerts.elementsName = PKIMessage_extraCerts.DecodeString("/\f<g#$\u0014*$*/\u000e>~.");
			PKIMessage_extraCerts.extraCertsTag = new com.garlabex.asn1j.runtime.Asn1Tag(128, 32, 1);
			com.garlabex.asn1j.runtime.Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		/// <summary>
		/// XORs each char with a mask that repeats every five positions (for example, index 7 uses
		/// the index % 5 == 2 mask), then interns the result; applying it twice gives back the
		/// input.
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
					mask = 74;
					break;
				case 1:
					mask = 96;
					break;
				case 2:
					mask = 89;
					break;
				case 3:
					mask = 10;
					break;
				default:
					mask = 70;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected PKIMessage_extraCerts(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
