/*
 * Models an ASN.1 SEQUENCE of two required elements, a BIT STRING seed followed by an INTEGER
 * pgenCounter, with BER decode, encode and an indented print. Decode first clears both fields
 * through init, then reads them in order within a context bounded by the sequence length. Encode
 * writes them in reverse order and adds the SEQUENCE header last. The static constructor unmasks
 * the error and print labels once.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class ValidationParms : Asn1Type
	{
		private const long serialVersionUID = 55L;
		private const short UniversalClass = 0;
		private const short PrimitiveForm = 0;
		private const int IntegerTag = 2;
		private const int BitStringTag = 3;
		/// <summary>
		/// From their use, index 0 labels seed, index 1 labels pgenCounter, and index 2 is the
		/// print header suffix.
		/// </summary>
		private static readonly string[] labels;
		public Asn1BitString seed;
		public Asn1Integer pgenCounter;

		static ValidationParms()
		{
			labels = new string[3];
			labels[0] = DecodeText("S\"o]");
			labels[1] = DecodeText("P oW`O2dMFR");
			labels[2] = DecodeText("\0<");
			Asn1Type.setKey(AlgorithmKeys.a);
		}

		public static void InitializeStatics()
		{
		}

		public ValidationParms()
		{
			init();
		}

		/// <exception cref="java.io.IOException"></exception>
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int len;

			if (@explicit)
			{
				// With explicit tagging the SEQUENCE tag must come first, and matchTag yields its
				// content length; otherwise the caller supplies that length.
				len = matchTag(buffer, Asn1Tag.EXPL_UNIV_SEQUENCE);
			}
			else
			{
				len = implicitLength;
			}

			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, len);

			IntHolder elemLen = new IntHolder();
			// The seed must come first as a universal primitive BIT STRING; a missing or different
			// tag aborts with the seed label.
			if (context.matchElemTag(UniversalClass, PrimitiveForm, BitStringTag, elemLen, false))
			{
				seed = new Asn1BitString();
				seed.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, labels[0]);
			}

			if (context.matchElemTag(UniversalClass, PrimitiveForm, IntegerTag
				, elemLen, false))
			{
				pgenCounter = new Asn1Integer();
				pgenCounter.decode(buffer, true, elemLen.value);
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, labels[1]);
			}

			// If content remains and the next tag is another BIT STRING or INTEGER, an element is
			// repeated or out of order, so decoding fails; any other trailing tag is left unread.
			if (!context.expired())
			{
				Asn1Tag tagVal = buffer.peekTag();
				if (tagVal.equals(UniversalClass, PrimitiveForm, BitStringTag
					) || tagVal.equals(UniversalClass, PrimitiveForm, IntegerTag)
					)
				{
					throw new Asn1SeqOrderException();
				}
			}
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// pgenCounter is written before seed, then the header, whose length is the summed
			// field lengths: fields of 3 and 5 bytes give a header for 8, returning 10 if that
			// header takes 2 bytes.
			int encodeLength = 0;
			int dataLength;
			if (pgenCounter != null)
			{
				dataLength = pgenCounter.encode(buffer, true);
				encodeLength += dataLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(labels[1]
					);
			}

			if (seed != null)
			{
				dataLength = seed.encode(buffer, true);
				encodeLength += dataLength;
			}
			else
			{
				throw new Asn1MissingRequiredException(labels[0]
					);
			}

			if (@explicit)
			{
				encodeLength += buffer.encodeTagAndLength(Asn1Tag.EXPL_UNIV_SEQUENCE, encodeLength
					);
			}

			return encodeLength;
		}

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			indent(_out, _level);
			_out.println(_varName + labels[2]);
			if (seed != null)
			{
				seed.print(_out, labels[0], _level + 1);
			}

			if (pgenCounter != null)
			{
				pgenCounter.print(_out, labels[1], _level + 1
					);
			}

			indent(_out, _level);
			_out.println("}");
		}

		public virtual void init()
		{
			seed = null;
			pgenCounter = null;
		}

		/// <summary>
		/// Assigns the fields without calling init; a null argument makes encode throw
		/// Asn1MissingRequiredException.
		/// </summary>
		public ValidationParms(Asn1BitString seed_, Asn1Integer pgenCounter_)
		{
			seed = seed_;
			pgenCounter = pgenCounter_;
		}

		public ValidationParms(Asn1BitString seed_, long pgenCounter_)
		{
			seed = seed_;
			pgenCounter = new Asn1Integer(pgenCounter_);
		}

		private static string DecodeText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 32;
						break;
					case 1:
						mask = 71;
						break;
					case 2:
						mask = 10;
						break;
					case 3:
						mask = 57;
						break;
					default:
						mask = 35;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
