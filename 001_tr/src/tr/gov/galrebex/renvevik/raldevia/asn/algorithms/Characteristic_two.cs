/*
 * Holds a three-field ASN.1 sequence (an integer degree, an object identifier basis and an
 * open-type parameters value), converts it to and from BER, and prints it. encode writes the
 * fields in the reverse of the order decode reads them, and adds an outer tag and length only when
 * asked. decode clears the fields through init, then reads integer, identifier and open type in
 * that order. The static constructor builds the field-name strings used in errors and printing,
 * then calls Asn1Type.setKey.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class Characteristic_two : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Characteristic_two()
		{
			this.init();
		}

		public Characteristic_two(Asn1Integer m_, Asn1ObjectIdentifier basis_, Asn1OpenType parameters_)
		{
			this.FieldDegree = m_;
			this.basis = basis_;
			this.parameters = parameters_;
		}

		public Characteristic_two(long m_, int[] basis_, Asn1OpenType parameters_)
		{
			this.FieldDegree = new Asn1Integer(m_);
			this.basis = new Asn1ObjectIdentifier(basis_);
			this.parameters = parameters_;
		}

		static Characteristic_two()
		{
			Characteristic_two.A = new string[]
			{
				Characteristic_two.Unscramble("UV8 S@C/3M"),
				Characteristic_two.Unscramble("GV9(M"),
				Characteristic_two.Unscramble("\u0005L")
			};
			Asn1Type.setKey(AlgorithmKeys.a);
		}

		/// <summary>
		/// XORs each character with a key that repeats every five positions, so index 7 uses
		/// ScrambleValue(2). The result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char)(chars[i] ^ Characteristic_two.ScrambleValue(i % 5));
			}
			return string.Intern(new string(chars));
		}

		private static int ScrambleValue(int position)
		{
			switch (position)
			{
			case 0:
				return 37;
			case 1:
				return 55;
			case 2:
				return 74;
			case 3:
				return 65;
			default:
				return 62;
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num2 = 0;
			// A null field throws Asn1MissingRequiredException, possibly after fields checked
			// before it have already been written to the buffer.
			if (this.parameters == null)
			{
				throw new Asn1MissingRequiredException(Characteristic_two.A[0]);
			}
			int num3 = this.parameters.encode(buffer, true);
			num2 += num3;
			if (this.basis == null)
			{
				throw new Asn1MissingRequiredException(Characteristic_two.A[1]);
			}
			num3 = this.basis.encode(buffer, true);
			num2 += num3;
			if (this.FieldDegree == null)
			{
				throw new Asn1MissingRequiredException("m");
			}
			num3 = this.FieldDegree.encode(buffer, true);
			num2 += num3;
			// The header comes last because its length must cover the bytes of all three fields,
			// summed in num2.
			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		/// <summary>
		/// Only non-null fields are printed, each one level deeper, between the header line and the
		/// closing brace.
		/// </summary>
		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			this.indent(_out, _level);
			_out.println(_varName + Characteristic_two.A[2]);
			if (this.FieldDegree != null)
			{
				this.FieldDegree.print(_out, "m", _level + 1);
			}
			if (this.basis != null)
			{
				this.basis.print(_out, Characteristic_two.A[1], _level + 1);
			}
			if (this.parameters != null)
			{
				this.parameters.print(_out, Characteristic_two.A[0], _level + 1);
			}
			this.indent(_out, _level);
			_out.println("}");
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, the outer tag is matched here and its length bounds the context.
			// Otherwise the caller supplies the length.
			int length = @explicit ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, length);
			IntHolder intHolder = new IntHolder();
			// Universal primitive tag 2 is INTEGER. The length matched into intHolder is passed on
			// as the field's implicit length.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, "m");
			}
			this.FieldDegree = new Asn1Integer();
			this.FieldDegree.decode(buffer, true, intHolder.value);
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 6, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, Characteristic_two.A[1]);
			}
			this.basis = new Asn1ObjectIdentifier();
			this.basis.decode(buffer, true, intHolder.value);
			// parameters has no tag check, so whatever element comes next is taken as the open
			// type. An empty remainder counts as missing.
			if (asn1BerDecodeContext.expired())
			{
				throw new Asn1MissingRequiredException(buffer);
			}
			this.parameters = new Asn1OpenType();
			this.parameters.decode(buffer, true, 0);
			// Trailing elements are tolerated unless their tag is INTEGER or OBJECT IDENTIFIER,
			// which would mean a field is out of order.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2) || asn1Tag.equals(0, 0, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[HideFromJava]
		protected Characteristic_two(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// decode calls this first, so values from an earlier decode don't survive into the new
		/// one.
		/// </summary>
		public virtual void init()
		{
			this.FieldDegree = null;
			this.basis = null;
			this.parameters = null;
		}

		private static string[] A;

		public static void EmptyInit()
		{
		}

		public Asn1Integer FieldDegree;

		public Asn1ObjectIdentifier basis;

		public Asn1OpenType parameters;
	}
}
