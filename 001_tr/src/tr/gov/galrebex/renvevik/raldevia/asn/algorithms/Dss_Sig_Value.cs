/*
 * Models a DSS signature value as an ASN.1 SEQUENCE of two required INTEGERs, r then s, with BER
 * decoding, encoding and indented printing. Decoding reads r and then s in that order, and throws
 * if either is missing. Encoding writes the fields in reverse and adds the tag and length last,
 * after their combined length is known. The static constructor fills the print header suffix
 * before any instance is printed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class Dss_Sig_Value : Asn1Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void DoNothing()
		{
		}

		/// <summary>
		/// Leaves both fields null, so encode throws until each is set again.
		/// </summary>
		public virtual void Reset()
		{
			this.SignatureR = null;
			this.SignatureS = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Dss_Sig_Value()
		{
			this.Reset();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Dss_Sig_Value(Asn1Integer r_, Asn1Integer s_)
		{
			this.SignatureR = r_;
			this.SignatureS = s_;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Dss_Sig_Value(long r_, long s_)
		{
			this.SignatureR = new Asn1Integer(r_);
			this.SignatureS = new Asn1Integer(s_);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			bool flag = @explicit;
			int num;
			if (flag)
			{
				// With an explicit tag, the length comes from matching the outer tag; otherwise
				// the caller's implicit length bounds the context.
				num = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				num = implicitLength;
			}
			int num2 = num;
			this.Reset();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, num2);
			IntHolder intHolder = new IntHolder();
			// Class 0, form 0, id 2 is the universal primitive INTEGER tag; the matched length is
			// passed on to the decode of r.
			bool condition = asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false);
			if (condition)
			{
				this.SignatureR = new Asn1Integer();
				this.SignatureR.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "r");
			}
			bool condition2 = asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false);
			if (condition2)
			{
				this.SignatureS = new Asn1Integer();
				this.SignatureS.decode(buffer, true, intHolder.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, "s");
			}
			// If bytes remain in the sequence and the next tag is another INTEGER, a third integer
			// is treated as an order error; other trailing tags are not checked here.
			bool flag4 = !asn1BerDecodeContext.expired();
			if (flag4)
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				bool flag5 = asn1Tag.equals(0, 0, 2);
				if (flag5)
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// s is written before r and the tag comes after both contents, so the buffer fills
			// from its end and r comes out first; num is the total byte count.
			bool flag = @explicit;
			int num = 0;
			bool flag2 = this.SignatureS != null;
			if (flag2)
			{
				int num2 = this.SignatureS.encode(buffer, true);
				num += num2;
			}
			else
			{
				throw new Asn1MissingRequiredException("s");
			}
			bool flag3 = this.SignatureR != null;
			if (flag3)
			{
				int num3 = this.SignatureR.encode(buffer, true);
				num += num3;
			}
			else
			{
				throw new Asn1MissingRequiredException("r");
			}
			if (flag)
			{
				num += buffer.encodeTagAndLength(Asn1Tag.azl, num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void print(PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(Dss_Sig_Value.HeaderSuffix).toString());
			bool flag = this.SignatureR != null;
			if (flag)
			{
				this.SignatureR.print(_out, "r", _level + 1);
			}
			bool flag2 = this.SignatureS != null;
			if (flag2)
			{
				this.SignatureS.print(_out, "s", _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		static Dss_Sig_Value()
		{
			Dss_Sig_Value.HeaderSuffix = Dss_Sig_Value.DecodeString("\u00175");
			Asn1Type.setKey(AlgorithmKeys.a);
		}

		private static string DecodeString(string encoded)
		{
			// Each character is XORed with a mask picked by its index mod 5, so index 7 takes mask
			// 68. Applying XOR twice with the same mask restores the original, and the result is
			// interned.
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 55;
					break;
				case 1:
					mask = 78;
					break;
				case 2:
					mask = 68;
					break;
				case 3:
					mask = 127;
					break;
				default:
					mask = 5;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string HeaderSuffix;

		public Asn1Integer SignatureR;

		public Asn1Integer SignatureS;

		[HideFromJava]
		protected Dss_Sig_Value(SerializationInfo _param1, StreamingContext _param2) : base(_param1, _param2)
		{
		}

		private const long serialVersionUID = 55L;
	}
}
