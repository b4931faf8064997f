/*
 * Holds an ASN.1 INTEGER whose BER decode and encode pass unchanged to Asn1Integer; it adds only a
 * one-line print form, whose prefix the static constructor unmasks once.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class Trinomial : Asn1Integer
	{
		private const long serialVersionUID = 55L;
		private static readonly string valuePrefix;

		static Trinomial()
		{
			Asn1Integer.InitializeStatics();
			valuePrefix = DecodeText("|n=");
			Asn1Type.setKey(AlgorithmKeys.a);
		}

		public static void InitializeStatics11()
		{
		}

		public Trinomial()
		{
		}

		public Trinomial(long value_) : base(value_)
		{
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int retLength = base.encode(buffer, @explicit);
			return retLength;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// Prints one line: indentation, the variable name, the prefix, then the integer's
			// text.
			_out.println(_varName + valuePrefix + ((Asn1Integer)this).toString());
		}

		/// <summary>
		/// XORs each character with a mask chosen by index modulo 5, cycling through five values,
		/// so applying it twice restores the input; the result is interned.
		/// </summary>
		private static string DecodeText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 92;
						break;
					case 1:
						mask = 83;
						break;
					case 2:
						mask = 29;
						break;
					case 3:
						mask = 87;
						break;
					default:
						mask = 47;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
