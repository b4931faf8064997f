/*
 * Represents an ASN.1 sequence of an object identifier followed by an open-type value inside
 * context tag [0], and converts it to and from BER. decode reads the identifier and then the
 * wrapped value from a shared buffer, and rejects a missing field or an identifier found after the
 * value. encode writes the same two fields in reverse order and adds up the byte counts. decode,
 * encode and print take field labels from elementNames, which the static constructor fills once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public class SecretBag : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1ObjectIdentifier secretTypeId;

		public Asn1OpenType secretValue;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string[] elementNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void OnStaticInit()
		{
		}

		/// <summary>
		/// Clears both fields; decode calls it so that a reused instance keeps no values from an
		/// earlier decode.
		/// </summary>
		public virtual void init()
		{
			secretTypeId = null;
			secretValue = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecretBag()
		{
			init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecretBag(Asn1ObjectIdentifier secretTypeId_, Asn1OpenType secretValue_)
		{
			secretTypeId = secretTypeId_;
			secretValue = secretValue_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SecretBag(int[] secretTypeId_, Asn1OpenType secretValue_)
		{
			secretTypeId = new Asn1ObjectIdentifier(secretTypeId_);
			secretValue = secretValue_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// For explicit decoding, the outer Asn1Tag.azl tag is read here and its length bounds
			// the context; otherwise the caller's implicitLength is used.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();

			// Tag (0,0,6) is the universal primitive OBJECT IDENTIFIER tag; the identifier is
			// required, so any other tag aborts the decode.
			if (!context.matchElemTag(0, 0, 6, elemLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			secretTypeId = new Asn1ObjectIdentifier();
			secretTypeId.decode(buffer, true, elemLength.value);

			// The value must sit inside the constructed context-specific tag [0]: class 128,
			// constructed flag 32, number 0.
			if (!context.matchElemTag(128, 32, 0, elemLength, true))
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			secretValue = new Asn1OpenType();
			secretValue.decode(buffer, true, 0);
			// When the [0] wrapper reported length -9999, a trailing Asn1Tag.azk tag is consumed
			// after the value.
			if (elemLength.value == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}

			// If bytes remain in the sequence and the next tag is another identifier, the fields
			// are out of order, so decoding fails rather than skipping it.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}

			// The same trailing check is made for the outer sequence, but only when this method
			// read the outer tag itself.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.azk);
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int i = 0;
			int num;
			if (secretValue == null)
			{
				throw new Asn1MissingRequiredException(elementNames[1]);
			}
			// The [0] wrapper's length is num, the value's own byte count; for example, if the
			// value encodes to 10 bytes and the tag and length take 2, num becomes 12.
			num = secretValue.encode(buffer, true);
			num += buffer.encodeTagAndLength(128, 32, 0, num);
			i += num;

			if (secretTypeId == null)
			{
				throw new Asn1MissingRequiredException(elementNames[0]);
			}
			num = secretTypeId.encode(buffer, true);
			i += num;

			if (@explicit)
			{
				// The outer tag's length is i, the total of both encoded fields.
				i += buffer.encodeTagAndLength(Asn1Tag.azl, i);
			}
			return i;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(elementNames[2]).toString());
			if (secretTypeId != null)
			{
				secretTypeId.print(_out, elementNames[0], _level + 1);
			}
			if (secretValue != null)
			{
				secretValue.print(_out, elementNames[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// XORs each character with one of five keys chosen by index mod 5, so indexes 0 and 5
		/// share key 25, then interns the result.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 25;
						break;
					case 1:
						key = 86;
						break;
					case 2:
						key = 22;
						break;
					case 3:
						key = 31;
						break;
					default:
						key = 107;
						break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before first use and builds the three labels used in exceptions and print.
		/// </summary>
		static SecretBag()
		{
			string[] array = new string[3];
			array[0] = Unscramble("Qé\u0006ÀMïlt>éï©];¬×¿HÆÇ\u0003MáÔ\u007f¼ØMÈÖ@ÍÏÚ^±Þ ÊÎÖ\u0007±Ö");
			array[1] = Unscramble("j3um\u000Em\0ws\u001E|");
			array[2] = Unscramble("9-");
			elementNames = array;
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		/// <summary>
		/// The serialization constructor passes its data to the base type and sets no fields
		/// itself.
		/// </summary>
		[HideFromJava]
		protected SecretBag(SerializationInfo A_0, StreamingContext A_1) : base(A_0, A_1)
		{
		}
	}
}
