/*
 * Provides an ASN.1 INTEGER holding an attribute-certificate version, with a constant for value 1.
 * All encoding and decoding come from Asn1Integer; this class adds only print. print writes the
 * indented variable name, a label held in A, and the integer's text. The static constructor builds
 * that label once.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.attrcert
{
	[Serializable]
	public class AttCertVersion : Asn1Integer
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Integer value 1 is named Version2 here, so the stored number is one less than the
		/// version it names.
		/// </summary>
		public const int Version2 = 1;

		private static string A;

		public AttCertVersion(long value_)
			: base(value_)
		{ }

		public AttCertVersion()
		{
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The output is the indent, the variable name, the label A and the integer value's
			// toString, all on one line.
			_out.println(new StringBuilder().append(_varName).append(AttCertVersion.A).append(toString()).toString());
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its index modulo 5; for example, index 3
		/// gives mask 88. The result has the same length as the input and is interned.
		/// </summary>
		private static string Reveal(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 57;
						break;
					case 1:
						mask = 32;
						break;
					case 2:
						mask = 77;
						break;
					case 3:
						mask = 88;
						break;
					default:
						mask = 33;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static AttCertVersion()
		{
			Asn1Integer.InitializeStatics();
			A = Reveal("\u0019\u001Dm");
			setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected AttCertVersion(SerializationInfo P_0, StreamingContext P_1)
		: base(P_0, P_1)
		{
		}
	}
}
