/*
 * Models a BER enumerated status whose only accepted values are 0, 1, 2, 3, 5 and 6, with one
 * shared instance per value created in the static constructor. The static accessor methods and
 * properties return those instances. Decoder reads an enumerated integer from a buffer and maps it
 * through valueOf, which throws for any other value. encode repeats the same check before
 * delegating to the base class. toString and print map the value to entries of a label table built
 * once at type initialization.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[Serializable]
	public class OCSPResponseStatus : Asn1Enumerated
	{
		public class Decoder : java.lang.Object, Asn1BerDecoder
		{
			public Decoder()
			{
			}

			public virtual Asn1Type decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
			{
				// The decoded integer goes through valueOf, so an unlisted value raises
				// Asn1InvalidEnumException instead of producing an instance.
				return valueOf(buffer.decodeEnumValue(@explicit, implicitLength));
			}
		}

		private const long serialVersionUID = 55L;

		public const int _SUCCESSFUL = 0;

		public const int _MALFORMEDREQUEST = 1;

		public const int _INTERNALERROR = 2;

		public const int _TRYLATER = 3;

		/// <summary>
		/// Value 4 has no constant: valueOf and encode reject it, and toString gives it the
		/// fallback label.
		/// </summary>
		public const int _SIGREQUIRED = 5;

		public const int _UNAUTHORIZED = 6;

		/// <summary>
		/// Each of these six fields is assigned once in the static constructor and then returned by
		/// the matching method and property.
		/// </summary>
		internal static OCSPResponseStatus SuccessfulStatus;

		internal static OCSPResponseStatus MalformedRequestStatus;

		internal static OCSPResponseStatus InternalErrorStatus;

		internal static OCSPResponseStatus TryLaterStatus;

		internal static OCSPResponseStatus SigRequiredStatus;

		internal static OCSPResponseStatus UnauthorizedStatus;

		internal static OCSPResponseStatus.Decoder decoderInstance;

		/// <summary>
		/// The table is read by fixed index: index 0 in print, index 1 as the fallback in toString,
		/// and indexes 2 to 7 for particular values.
		/// </summary>
		private static string[] labels;

		public static void InitializeClass()
		{
		}

		public static OCSPResponseStatus successful()
		{
			return SuccessfulStatus;
		}

		public override int getValue()
		{
			return value;
		}

		/// <summary>
		/// For example, valueOf(3) returns TryLaterStatus and valueOf(4) throws
		/// Asn1InvalidEnumException.
		/// </summary>
		public static OCSPResponseStatus valueOf(int _value)
		{
			switch (_value)
			{
				case 0:
					return successful();
				case 1:
					return malformedRequest();
				case 2:
					return internalError();
				case 3:
					return tryLater();
				case 5:
					return sigRequired();
				case 6:
					return unauthorized();
				default:
					throw new Asn1InvalidEnumException((long)_value);
			}
		}

		/// <summary>
		/// The constructor accepts any int, so an instance built with an unlisted value fails here
		/// rather than being encoded.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			switch (value)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 5:
				case 6:
					return base.encode(buffer, @explicit);
				default:
					throw new Asn1InvalidEnumException((long)value);
			}
		}

		/// <summary>
		/// Writes the indent for the level, then the variable name, then labels[0], then this
		/// value's label.
		/// </summary>
		public override void print(PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			@out.println(new StringBuilder().append(varName).append(labels[0]).append(toString())
				.toString());
		}

		public static OCSPResponseStatus malformedRequest()
		{
			return MalformedRequestStatus;
		}

		public static OCSPResponseStatus internalError()
		{
			return InternalErrorStatus;
		}

		public static OCSPResponseStatus tryLater()
		{
			return TryLaterStatus;
		}

		public static OCSPResponseStatus sigRequired()
		{
			return SigRequiredStatus;
		}

		public static OCSPResponseStatus unauthorized()
		{
			return UnauthorizedStatus;
		}

		/// <summary>
		/// Label indexes do not follow value order: value 0 uses labels[5] and value 1 uses
		/// labels[2]. Any value outside the six gets labels[1] instead of throwing.
		/// </summary>
		public override string toString()
		{
			switch (value)
			{
				case 0:
					return labels[5];
				case 1:
					return labels[2];
				case 2:
					return labels[7];
				case 3:
					return labels[4];
				case 5:
					return labels[6];
				case 6:
					return labels[3];
				default:
					return labels[1];
			}
		}

		/// <summary>
		/// Performs no range check. Validation happens later, in encode.
		/// </summary>
		protected internal OCSPResponseStatus(int A_0)
			: base(A_0)
		{
		}

		protected OCSPResponseStatus(SerializationInfo A_0, StreamingContext A_1)
			: base(A_0, A_1)
		{
		}

		protected internal static OCSPResponseStatus _successful
		{
			get
			{
				return SuccessfulStatus;
			}
		}

		protected internal static OCSPResponseStatus _malformedRequest
		{
			get
			{
				return MalformedRequestStatus;
			}
		}

		protected internal static OCSPResponseStatus _internalError
		{
			get
			{
				return InternalErrorStatus;
			}
		}

		protected internal static OCSPResponseStatus _tryLater
		{
			get
			{
				return TryLaterStatus;
			}
		}

		protected internal static OCSPResponseStatus _sigRequired
		{
			get
			{
				return SigRequiredStatus;
			}
		}

		protected internal static OCSPResponseStatus _unauthorized
		{
			get
			{
				return UnauthorizedStatus;
			}
		}

		/// <summary>
		/// Decoder has no fields, so this one shared instance serves every decode call.
		/// </summary>
		public static OCSPResponseStatus.Decoder DECODER
		{
			get
			{
				return decoderInstance;
			}
		}

		/// <summary>
		/// XORs each character with one of five masks chosen by its index mod 5; for example, index
		/// 7 gives 7 % 5 = 2 and mask 17. The result is interned, so equal labels share one string.
		/// </summary>
		private static string DecodeText(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 87;
						break;
					case 1:
						mask = 109;
						break;
					case 2:
						mask = 17;
						break;
					case 3:
						mask = 30;
						break;
					default:
						mask = 108;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before the type is first used. It initializes the base enumeration first, then
		/// fills and publishes the label table, then sets the key. Only after that does it create
		/// the six shared instances and the decoder.
		/// </summary>
		static OCSPResponseStatus()
		{
			Asn1Enumerated.Initialize();
			string[] array = new string[8];
			array[0] = DecodeText("wP1");
			array[1] = DecodeText("\u0002#U[*\u001E#TZ");
			array[2] = DecodeText(":\u000C}x\u0003%\0tz>2\u001Cd{\u001F#");
			array[3] = DecodeText("");
			array[4] = DecodeText("#\u001FhR\r#\u0008c");
			array[5] = DecodeText("$\u0018r}\t$\u001Ewk\0");
			array[6] = DecodeText("$\u0004vL\t&\u0018xl\t3");
			array[7] = DecodeText("");
			labels = array;
			Asn1Type.setKey(OcspKeyData.KeyBytes);
			SuccessfulStatus = new OCSPResponseStatus(0);
			MalformedRequestStatus = new OCSPResponseStatus(1);
			InternalErrorStatus = new OCSPResponseStatus(2);
			TryLaterStatus = new OCSPResponseStatus(3);
			SigRequiredStatus = new OCSPResponseStatus(5);
			UnauthorizedStatus = new OCSPResponseStatus(6);
			decoderInstance = new OCSPResponseStatus.Decoder();
		}
	}
}
