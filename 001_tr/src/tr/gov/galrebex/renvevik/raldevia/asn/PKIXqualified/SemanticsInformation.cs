/*
 * Holds one ASN.1 SEQUENCE value with two optional members, an object identifier and a
 * NameRegistrationAuthorities, and converts it to and from BER. decode clears both fields through
 * init, then reads whichever members are present in order. encode writes only the non-null
 * members, and print renders them as an indented tree. The static constructor builds the printed
 * field labels and passes ByteTable.Data to Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class SemanticsInformation : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier semanticsIndentifier;

		public NameRegistrationAuthorities nameRegistrationAuthorities;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] FieldLabels;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Placeholder()
		{
		}

		/// <summary>
		/// Resets both members to null, so a decode that finds neither element leaves the object
		/// empty rather than holding old values.
		/// </summary>
		public virtual void init()
		{
			semanticsIndentifier = null;
			nameRegistrationAuthorities = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SemanticsInformation()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SemanticsInformation(Asn1ObjectIdentifier semanticsIndentifier, NameRegistrationAuthorities nameRegistrationAuthorities)
		{
			this.semanticsIndentifier = semanticsIndentifier;
			this.nameRegistrationAuthorities = nameRegistrationAuthorities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SemanticsInformation(int[] semanticsIndentifier, NameRegistrationAuthorities nameRegistrationAuthorities)
		{
			// Builds the identifier from its arc numbers.
			this.semanticsIndentifier = new Asn1ObjectIdentifier(semanticsIndentifier);
			this.nameRegistrationAuthorities = nameRegistrationAuthorities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit tagging the outer tag must match Asn1Tag.azl, and its length bounds
			// the contents; otherwise the caller supplies the length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Tag class 0, form 0, number 6 is a universal primitive OBJECT IDENTIFIER; if it is
			// absent, the member stays null.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				semanticsIndentifier = new Asn1ObjectIdentifier();
				semanticsIndentifier.decode(buffer, true, intHolder.value);
			}
			// Form 32 with number 16 is a constructed SEQUENCE, the encoding of the second member.
			if (asn1BerDecodeContext.matchElemTag(0, 32, 16, intHolder, false))
			{
				nameRegistrationAuthorities = new NameRegistrationAuthorities();
				nameRegistrationAuthorities.decode(buffer, true, intHolder.value);
			}
			// Leftover bytes carrying either member's tag mean the members came out of order, for
			// example a SEQUENCE before the identifier; other trailing tags are left unread.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 6) || asn1Tag.equals(0, 32, 16))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Members are written in the reverse of decode order, and the outer tag follows with
			// the summed length num, so the buffer fills from the end; the return value counts the
			// bytes written.
			int num = 0;
			if (nameRegistrationAuthorities != null)
			{
				num += nameRegistrationAuthorities.encode(buffer, true);
			}
			if (semanticsIndentifier != null)
			{
				num += semanticsIndentifier.encode(buffer, true);
			}
			if (@explicit)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Label 0 opens the block; labels 2 and 1 name the identifier and the authorities,
			// each printed one level deeper.
			_out.println(new java.lang.StringBuilder().append(_varName).append(FieldLabels[0]).toString());
			if (semanticsIndentifier != null)
			{
				semanticsIndentifier.print(_out, FieldLabels[2], _level + 1);
			}
			if (nameRegistrationAuthorities != null)
			{
				nameRegistrationAuthorities.print(_out, FieldLabels[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static SemanticsInformation()
		{
			// Labels are stored encoded and restored by Reveal.
			string[] array = new string[3];
			array[0] = Reveal("{S");
			array[1] = Reveal("5Iz*w>O~<Q)Ic&J5ib;M4Z~;L>[");
			array[2] = Reveal("(Mz.K/At<l5Lr!Q2N~*W");
			FieldLabels = array;
			Asn1Type.setKey(ByteTable.Data);
		}

		private static string Reveal(string text)
		{
			// Each character is XORed with a mask chosen by its position modulo 5, so applying the
			// same call twice gives back the input; the result is interned.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 91;
					break;
				case 1:
					mask = 40;
					break;
				case 2:
					mask = 23;
					break;
				case 3:
					mask = 79;
					break;
				default:
					mask = 37;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[HideFromJava]
		protected SemanticsInformation(SerializationInfo A_0, StreamingContext A_1)
			: base(A_0, A_1)
		{
		}
	}
}
