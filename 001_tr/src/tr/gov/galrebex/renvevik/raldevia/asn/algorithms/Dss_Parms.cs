/*
 * Holds three integers, p, q and g, and reads and writes them as a BER sequence of three INTEGER
 * elements in that order, with an indented text dump for printing. decode checks each element's
 * tag in turn and throws when a required one is missing. encode writes g, q and p in that order,
 * then adds the outer tag and length last, using the byte count it has built up.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class Dss_Parms : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1Integer Prime;
		public Asn1Integer SubPrime;
		public Asn1Integer Generator;

		private static string headerSuffix;

		public virtual void init()
		{
			Prime = null;
			SubPrime = null;
			Generator = null;
		}

		public Dss_Parms()
		{
			init();
		}

		public Dss_Parms(Asn1Integer p_, Asn1Integer q_, Asn1Integer g_)
		{
			Prime = p_;
			SubPrime = q_;
			Generator = g_;
		}

		public Dss_Parms(long p_, long q_, long g_)
		{
			Prime = new Asn1Integer(p_);
			SubPrime = new Asn1Integer(q_);
			Generator = new Asn1Integer(g_);
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// When explicit, matchTag reads the outer tag and yields its content length. Otherwise
			// the caller's implicitLength bounds the content.
			int expLen = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clearing first means that if a required element throws, no values from an earlier
			// decode are left behind.
			init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(buffer, expLen);
			IntHolder intHolder = new IntHolder();

			// (0, 0, 2) is the universal primitive INTEGER tag. Each of the three elements must
			// carry it.
			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, "p");
			}
			Prime = new Asn1Integer();
			Prime.decode(buffer, true, intHolder.value);

			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, "q");
			}
			SubPrime = new Asn1Integer();
			SubPrime.decode(buffer, true, intHolder.value);

			if (!asn1BerDecodeContext.matchElemTag(0, 0, 2, intHolder, false))
			{
				throw new Asn1MissingRequiredException(buffer, "g");
			}
			Generator = new Asn1Integer();
			Generator.decode(buffer, true, intHolder.value);

			// Leftover content whose next tag is another INTEGER is rejected as out of order.
			// Other trailing elements are not checked here.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = buffer.peekTag();
				if (asn1Tag.equals(0, 0, 2))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Sums the bytes written by each element, so the outer length can be computed.
			int num2 = 0;

			if (Generator == null)
			{
				throw new Asn1MissingRequiredException("g");
			}
			num2 += Generator.encode(buffer, true);

			if (SubPrime == null)
			{
				throw new Asn1MissingRequiredException("q");
			}
			num2 += SubPrime.encode(buffer, true);

			if (Prime == null)
			{
				throw new Asn1MissingRequiredException("p");
			}
			num2 += Prime.encode(buffer, true);

			if (@explicit)
			{
				num2 += buffer.encodeTagAndLength(Asn1Tag.azl, num2);
			}
			return num2;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new java.lang.StringBuilder().append(_varName).append(headerSuffix).toString());
			// Null fields are skipped, so a partly filled object still prints.
			if (Prime != null)
			{
				Prime.print(_out, "p", _level + 1);
			}
			if (SubPrime != null)
			{
				SubPrime.print(_out, "q", _level + 1);
			}
			if (Generator != null)
			{
				Generator.print(_out, "g", _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Runs once, before the type's first use, so headerSuffix is set before print needs it.
		/// </summary>
		static Dss_Parms()
		{
			headerSuffix = Unscramble("t\u001D");
			Asn1Type.setKey(AlgorithmKeys.a);
		}

		/// <summary>
		/// XORs the character at index i with one of five keys chosen by i % 5. For example, index
		/// 5 reuses the key of index 0. The result is interned.
		/// </summary>
		private static string Unscramble(string s)
		{
			char[] chars = s.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 84;
					break;
				case 1:
					key = 102;
					break;
				case 2:
					key = 69;
					break;
				case 3:
					key = 16;
					break;
				default:
					key = 12;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
	}
}
