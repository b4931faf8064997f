/*
 * Holds three required enumerated status values and converts them between objects and BER bytes
 * under the outer tag Asn1Tag.azl. decode reads them in the order initialization, certification
 * service, CRL service, and maps each raw value through the matching status type's valueOf. encode
 * calls each status object's own encode in the reverse order and adds the outer header when asked.
 * print writes them as an indented block. The static constructor fills the shared label table A,
 * which names the fields in exceptions and printed output.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.raldevia
{
	[Serializable]
	public class ESYACAStatus : Asn1Type
	{

		/// <summary>
		/// Clears all three fields so that a decode starts from an unset state.
		/// </summary>
		public virtual void init()
		{
			this.initializationStatus = null;
			this.certificationServiceStatus = null;
			this.crlServiceStatus = null;
		}

		/// <summary>
		/// With explicit set, the outer Asn1Tag.azl header is matched and supplies the content
		/// length; otherwise the caller's implicitLength is used. Fields decoded before a missing
		/// element throws stay set.
		/// </summary>
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int length;
			if (@explicit)
			{
				length = Asn1Type.matchTag(buffer, Asn1Tag.azl);
			}
			else
			{
				length = implicitLength;
			}
			init();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elementLength = new IntHolder();
			// Universal class, primitive form, tag 10 is ASN.1 ENUMERATED; each of the three
			// elements must carry it or decoding stops with the field's label.
			if (!context.matchElemTag(0, 0, 10, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, ESYACAStatus.A[0]);
			}
			int value = buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, elementLength.value);
			this.initializationStatus = ESYACAStatus_initializationStatus.valueOf(value);

			if (!context.matchElemTag(0, 0, 10, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, ESYACAStatus.A[2]);
			}
			value = buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, elementLength.value);
			this.certificationServiceStatus = ESYACAStatus_certificationServiceStatus.valueOf(value);

			if (!context.matchElemTag(0, 0, 10, elementLength, false))
			{
				throw new Asn1MissingRequiredException(buffer, ESYACAStatus.A[1]);
			}
			value = buffer.decodeEnumValue(Asn1Enumerated.EnumeratedTag, true, elementLength.value);
			this.crlServiceStatus = ESYACAStatus_crlServiceStatus.valueOf(value);

			// A fourth ENUMERATED left in the content is rejected as out of order.
			if (!context.expired() && buffer.peekTag().equals(0, 0, 10))
			{
				throw new Asn1SeqOrderException();
			}
		}

		/// <summary>
		/// Returns the total bytes written. For example, three enums of 3 bytes each (tag, length,
		/// one value byte) give 9, and explicit then adds the outer header's bytes. Any null field
		/// throws before the header is written.
		/// </summary>
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = 0;
			if (this.crlServiceStatus == null)
			{
				throw new Asn1MissingRequiredException(ESYACAStatus.A[1]);
			}
			length = this.crlServiceStatus.encode(buffer, true) + length;

			if (this.certificationServiceStatus == null)
			{
				throw new Asn1MissingRequiredException(ESYACAStatus.A[2]);
			}
			length = this.certificationServiceStatus.encode(buffer, true) + length;

			if (this.initializationStatus == null)
			{
				throw new Asn1MissingRequiredException(ESYACAStatus.A[0]);
			}
			length = this.initializationStatus.encode(buffer, true) + length;

			if (@explicit)
			{
				length += buffer.encodeTagAndLength(Asn1Tag.azl, length);
			}
			return length;
		}

		/// <summary>
		/// Unlike encode, null fields are skipped rather than rejected.
		/// </summary>
		public override void print(global::java.io.PrintStream _out, string _varName, int _level)
		{
			base.indent(_out, _level);
			_out.println(new global::java.lang.StringBuilder().append(_varName).append(ESYACAStatus.A[3]).toString());
			if (this.initializationStatus != null)
			{
				this.initializationStatus.print(_out, ESYACAStatus.A[0], _level + 1);
			}
			if (this.certificationServiceStatus != null)
			{
				this.certificationServiceStatus.print(_out, ESYACAStatus.A[2], _level + 1);
			}
			if (this.crlServiceStatus != null)
			{
				this.crlServiceStatus.print(_out, ESYACAStatus.A[1], _level + 1);
			}
			base.indent(_out, _level);
			_out.println("}");
		}

		/// <summary>
		/// All fields start null, so encode throws until each one is assigned.
		/// </summary>
		public ESYACAStatus()
		{
			this.initializationStatus = null;
			this.certificationServiceStatus = null;
			this.crlServiceStatus = null;
			this.init();
		}

		/// <summary>
		/// Arguments are stored as given with no null check; a null one surfaces only when encode
		/// runs.
		/// </summary>
		public ESYACAStatus(ESYACAStatus_initializationStatus initializationStatus_, ESYACAStatus_certificationServiceStatus certificationServiceStatus_, ESYACAStatus_crlServiceStatus crlServiceStatus_)
		{
			this.initializationStatus = null;
			this.certificationServiceStatus = null;
			this.crlServiceStatus = null;
			this.initializationStatus = initializationStatus_;
			this.certificationServiceStatus = certificationServiceStatus_;
			this.crlServiceStatus = crlServiceStatus_;
		}

		/// <summary>
		/// Runs once before first use, so A is filled before any decode, encode or print reads it.
		/// </summary>
		static ESYACAStatus()
		{
			string[] array = new string[4];
			array[0] = Unscramble("");
			array[1] = Unscramble("");
			array[2] = Unscramble("");
			array[3] = Unscramble("K\r");
			ESYACAStatus.A = array;
			Asn1Type.setKey(ByteTable.Data);
		}

		/// <summary>
		/// XORs each character with one of five keys picked by index mod 5, so index 7 uses key 34;
		/// the result is interned.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
				case 0:
					key = 107;
					break;
				case 1:
					key = 118;
					break;
				case 2:
					key = 34;
					break;
				case 3:
					key = 100;
					break;
				default:
					key = 71;
					break;
				}
				chars[index] = (char)(chars[index] ^ key);
			}
			return string.Intern(new string(chars));
		}

		private const long serialVersionUID = 55L;

		/// <summary>
		/// The three fields are public and required; null means unset.
		/// </summary>
		public ESYACAStatus_initializationStatus initializationStatus;

		public ESYACAStatus_certificationServiceStatus certificationServiceStatus;

		public ESYACAStatus_crlServiceStatus crlServiceStatus;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] A;

		public static void PrepareStatics()
		{
		}

		[global::IKVM.Attributes.HideFromJava]
		protected ESYACAStatus(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
