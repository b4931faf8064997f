/*
 * Holds a salt and iteration-count pair and converts it to and from BER as a SEQUENCE. decode
 * resets both fields through init, then reads the salt and the iterations in that order, and both
 * must be present. encode writes them in reverse order into the buffer and adds the SEQUENCE
 * header last. A static constructor fills the shared Texts labels through Reveal; error messages
 * and print use these labels.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public class PKCS12PbeParams : Asn1Type
	{
		private new const long serialVersionUID = 55L;

		public Asn1OctetString salt;

		public Asn1Integer iterations;

		private static readonly string[] Texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeTypeInfo()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS12PbeParams(Asn1OctetString salt_, Asn1Integer iterations_)
		{
			salt = salt_;
			iterations = iterations_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS12PbeParams()
		{
			init();
		}

		/// <summary>
		/// Clears both fields. The default constructor calls this, and decode calls it first so a
		/// reused object keeps no values from an earlier decode.
		/// </summary>
		public virtual void init()
		{
			salt = null;
			iterations = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS12PbeParams(byte[] salt_, long iterations_)
		{
			salt = new Asn1OctetString(salt_);
			iterations = new Asn1Integer(iterations_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, the SEQUENCE tag is read here and its length comes from the
			// buffer. Otherwise the caller has already read the tag and passes the content length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.UNI_SEQ) : implicitLength;
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Looks for universal class, primitive form, tag 4 (OCTET STRING). The salt must come
			// first, or decoding fails and reports Texts[0].
			if (asn1BerDecodeContext.matchElemTag(0, 0, 4, intHolder, false))
			{
				salt = new Asn1OctetString();
				salt.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Texts[0]);
			}
			// The INTEGER (tag 2) must follow the salt directly.
			if (asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				iterations = new Asn1Integer();
				iterations.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, Texts[1]);
			}
			// If content remains after both elements, a further OCTET STRING or INTEGER tag is
			// reported as an order error. Other trailing tags do not raise an error here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 4) || asn1Tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// A length of -9999 from an explicit tag read means the sequence ends with an
			// end-of-contents tag, which is consumed here.
			if (@explicit && length == -9999)
			{
				Asn1Type.matchTag(buffer, Asn1Tag.UNI_EOC);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int totalLength = 0;
			// The buffer is filled from its end, so iterations is written before salt and ends up
			// after it in the output.
			if (iterations == null)
			{
				throw new Asn1MissingRequiredException(Texts[1]);
			}
			int elementLength = iterations.encode(buffer, true);
			totalLength += elementLength;
			if (salt == null)
			{
				throw new Asn1MissingRequiredException(Texts[0]);
			}
			elementLength = salt.encode(buffer, true);
			totalLength += elementLength;
			if (@explicit)
			{
				// For example, iterations taking 3 bytes and salt 10 bytes gives 13, plus a 2-byte
				// SEQUENCE tag and length, so 15 is returned.
				totalLength += buffer.encodeTagAndLength(Asn1Tag.UNI_SEQ, totalLength);
			}
			return totalLength;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Fields that are null are skipped, and the closing brace returns to the starting
			// indent.
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Texts[2]).toString());
			if (salt != null)
			{
				salt.print(_out, Texts[0], _level + 1);
			}
			if (iterations != null)
			{
				iterations.print(_out, Texts[1], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		static PKCS12PbeParams()
		{
			string[] array = new string[3];
			array[0] = Reveal("=\u0003*2");
			array[1] = Reveal("'\u0016#4`:\u000B)(r");
			array[2] = Reveal("n\u0019");
			Texts = array;
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		/// <summary>
		/// XORs each char with one of five keys chosen by position modulo 5, then interns the
		/// result.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			int index = 0;
			do
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 78;
					break;
				case 1:
					key = 98;
					break;
				case 2:
					key = 70;
					break;
				case 3:
					key = 70;
					break;
				default:
					key = 1;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
				index++;
			}
			while (chars.Length > index);
			return string.Intern(new string(chars));
		}
	}
}
