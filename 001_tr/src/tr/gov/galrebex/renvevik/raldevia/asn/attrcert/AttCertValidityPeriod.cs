/*
 * Represents an attribute-certificate validity period as an ASN.1 sequence of two GeneralizedTime
 * values, notBeforeTime then notAfterTime, and converts it to and from BER. decode reads the two
 * times in sequence order and fails if either one is absent. encode writes the fields in reverse
 * order and adds the outer tag and length last. print writes an indented, brace-closed dump of the
 * two times. The static constructor builds the labels in A once; decode, encode and print use them
 * for error names and output.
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
	public class AttCertValidityPeriod : Asn1Type
	{
		private const long serialVersionUID = 55L;

		public Asn1GeneralizedTime notBeforeTime;

		public Asn1GeneralizedTime notAfterTime;

		/// <summary>
		/// Three labels: index 0 names notAfterTime, index 1 names notBeforeTime, and index 2
		/// follows the variable name in print's header line.
		/// </summary>
		private static string[] A;

		public AttCertValidityPeriod()
		{
			init();
		}

		public virtual void init()
		{
			notBeforeTime = null;
			notAfterTime = null;
		}

		public AttCertValidityPeriod(Asn1GeneralizedTime notBeforeTime_, Asn1GeneralizedTime notAfterTime_)
		{
			notBeforeTime = notBeforeTime_;
			notAfterTime = notAfterTime_;
		}

		public AttCertValidityPeriod(string notBeforeTime_, string notAfterTime_)
		{
			notBeforeTime = new Asn1GeneralizedTime(notBeforeTime_);
			notAfterTime = new Asn1GeneralizedTime(notAfterTime_);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// With explicit set, matchTag consumes the outer tag and returns the content length;
			// otherwise the caller's implicitLength is taken as that length.
			int length = @explicit ? matchTag(buffer, Asn1Tag.azl) : implicitLength;
			// Clearing both fields first means a value from an earlier decode on this instance is
			// never kept.
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Class 0, form 0, id 24 is the universal primitive GeneralizedTime tag; the matched
			// element's length is stored in elemLength for the decode call that follows.
			if (context.matchElemTag((short)0, (short)0, 24, elemLength, false))
			{
				notBeforeTime = new Asn1GeneralizedTime(true);
				notBeforeTime.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[1]);
			}
			if (context.matchElemTag((short)0, (short)0, 24, elemLength, false))
			{
				notAfterTime = new Asn1GeneralizedTime(true);
				notAfterTime.decode(buffer, true, elemLength.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, A[0]);
			}
			// If content remains once both times are read and the next tag is another
			// GeneralizedTime, a third time element is present, so an ordering error is raised;
			// other trailing tags are not checked here.
			if (!context.expired())
			{
				Asn1Tag tag = buffer.peekTag();
				if (tag.equals((short)0, (short)0, 24))
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// notAfterTime is written before notBeforeTime and the outer tag comes last, so each
			// write goes in front of the previous one and the encoded order matches the order
			// decode reads.
			int length = 0;
			if (notAfterTime != null)
			{
				length += notAfterTime.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(A[0]);
			}
			if (notBeforeTime != null)
			{
				length += notBeforeTime.encode(buffer, true);
			}
			else
			{
				throw new Asn1MissingRequiredException(A[1]);
			}
			if (@explicit)
			{
				// The tag and length of the whole sequence cover the summed field lengths; the
				// returned total includes them.
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		public override void print(PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(new StringBuilder().append(_varName).append(AttCertValidityPeriod.A[2]).toString());
			if (notBeforeTime != null)
			{
				notBeforeTime.print(_out, AttCertValidityPeriod.A[1], _level + 1);
			}
			if (notAfterTime != null)
			{
				notAfterTime.print(_out, AttCertValidityPeriod.A[0], _level + 1);
			}
			indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// Each character is XORed with a mask chosen by its index modulo 5; for example, index 7
		/// gives 7 % 5 = 2 and mask 114. The result has the same length as the input and is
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
						mask = 92;
						break;
					case 1:
						mask = 23;
						break;
					case 2:
						mask = 114;
						break;
					case 3:
						mask = 42;
						break;
					default:
						mask = 29;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		static AttCertValidityPeriod()
		{
			string[] names = new string[3];
			names[0] = Reveal("2x\u0006k{(r\0~t1r");
			names[1] = Reveal("2x\u0006hx:x\0OI5z\u0017");
			names[2] = Reveal("|l");
			A = names;
			setKey(AttrCertByteData.PayloadBytes);
		}

		[HideFromJava]
		protected AttCertValidityPeriod(SerializationInfo P_0, StreamingContext P_1)
			: base(P_0, P_1)
		{
		}
	}
}
