/*
 * Provides an ASN.1 INTEGER for the first attribute-certificate version, with a constant for value
 * 0. It inherits all encoding and decoding from Asn1Integer and overrides only print. print writes
 * the indented variable name, a label held in A, and the integer's text. The static constructor
 * builds the label once.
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
	public class AttCertVersionV1 : Asn1Integer
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Integer value 0 is named Version1 here, one less than the version it names, the same
		/// pattern as AttCertVersion.
		/// </summary>
		public const int Version1 = 0;

		private static string A;

		public AttCertVersionV1()
		{
		}

		public AttCertVersionV1(long value_)
			: base(value_)
		{ }

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			// The output is the indent, the variable name, the label A and the integer value's
			// toString, all on one line.
			_out.println(new StringBuilder().append(_varName).append(AttCertVersionV1.A).append(toString()).toString());
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its index modulo 5; for example, index 6
		/// gives 6 % 5 = 1 and mask 61. The result has the same length as the input and is
		/// interned.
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
						mask = 41;
						break;
					case 1:
						mask = 61;
						break;
					case 2:
						mask = 109;
						break;
					case 3:
						mask = 5;
						break;
					default:
						mask = 98;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static AttCertVersionV1()
		{
			Asn1Integer.InitializeStatics();
			A = Reveal("\t\0M");
			setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected AttCertVersionV1(SerializationInfo P_0, StreamingContext P_1)
		: base(P_0, P_1)
		{
		}
	}
}
