/*
 * Holds a seven-field ASN.1 sequence and reads it from a BER buffer. The decode method walks
 * context-specific tags 0 through 6 in a fixed order. For each one it creates the field object,
 * lets that object decode its own content, then checks that the bytes consumed match the element
 * length. Version, Low, High, Bits and Trailer are required, while Label and Header may be absent.
 * The names reported in missing-element errors come from elementNames, which the static
 * constructor builds once through DecodeName and Unmask.
 */
using IKVM.Attributes;
using System;

namespace com.garlabex.asn1j.runtime
{
	[Serializable]
	public class RecordSequence : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// First mask used by DecodeName; Unmask XORs its entries with the characters by position,
		/// cycling through all five.
		/// </summary>
		private static readonly int[] FirstKey = new int[] { 80, 67, 98, 72, 57 };

		/// <summary>
		/// Second mask, applied to the same characters after FirstKey.
		/// </summary>
		private static readonly int[] SecondKey = new int[] { 36, 3, 109, 39, 55 };

		public NamedInteger Version;

		public Asn1Integer Low;

		public Asn1Integer High;

		public NamedBitList Bits;

		public Asn1IA5String Label;

		public IA5StringPair Header;

		public LicenseRecord Trailer;

		/// <summary>
		/// Filled by the static constructor. In decode, Version reports index 4, Low index 2, High
		/// index 3, Bits index 0 and Trailer index 1.
		/// </summary>
		private static string[] elementNames;

		public static void ClassInit()
		{
		}

		/// <summary>
		/// Decode calls this first, so an optional element that is absent from the input is not
		/// left over from an earlier decode.
		/// </summary>
		public virtual void ClearFields()
		{
			this.Version = null;
			this.Low = null;
			this.High = null;
			this.Bits = null;
			this.Label = null;
			this.Header = null;
			this.Trailer = null;
		}

		public RecordSequence()
		{
			this.ClearFields();
		}

		public RecordSequence(NamedInteger version, Asn1Integer low, Asn1Integer high, NamedBitList bits, Asn1IA5String label, IA5StringPair header, LicenseRecord trailer)
		{
			this.Version = version;
			this.Low = low;
			this.High = high;
			this.Bits = bits;
			this.Label = label;
			this.Header = header;
			this.Trailer = trailer;
		}

		/// <summary>
		/// Label and Header stay null, which is the same state decode produces when those optional
		/// elements are absent.
		/// </summary>
		public RecordSequence(NamedInteger version, Asn1Integer low, Asn1Integer high, NamedBitList bits, LicenseRecord trailer)
		{
			this.Version = version;
			this.Low = low;
			this.High = high;
			this.Bits = bits;
			this.Trailer = trailer;
		}

		/// <summary>
		/// Wraps the primitive values in new field objects; bits, header and trailer are stored as
		/// passed.
		/// </summary>
		public RecordSequence(long version, long low, long high, NamedBitList bits, string label, IA5StringPair header, LicenseRecord trailer)
		{
			this.Version = new NamedInteger(version);
			this.Low = new Asn1Integer(low);
			this.High = new Asn1Integer(high);
			this.Bits = bits;
			this.Label = new Asn1IA5String(label);
			this.Header = header;
			this.Trailer = trailer;
		}

		public RecordSequence(long version, long low, long high, NamedBitList bits, LicenseRecord trailer)
		{
			this.Version = new NamedInteger(version);
			this.Low = new Asn1Integer(low);
			this.High = new Asn1Integer(high);
			this.Bits = bits;
			this.Trailer = trailer;
		}

		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool explicitTagging, int implicitLength)
		{
			// With explicit tagging, the outer tag Asn1Tag.azl must match and supplies the length;
			// otherwise the caller's implicitLength is used as is.
			int length = explicitTagging ? Asn1Type.matchTag(buffer, Asn1Tag.azl) : implicitLength;
			this.ClearFields();
			Asn1BerDecodeContext context = new Asn1BerDecodeContext(buffer, length);
			IntHolder elemLength = new IntHolder();
			// Each element follows the same pattern. It matches the context-specific tag, decodes
			// the content implicitly with the reported length, and compares the bytes consumed
			// against that length. The check is skipped when the length is -9999. For example, a
			// reported length of 3 with 4 bytes consumed throws Asn1InvalidLengthException.
			if (context.matchElemTag(128, 0, 0, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.Version = new NamedInteger();
				this.Version.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[4]);
			}
			if (context.matchElemTag(128, 0, 1, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.Low = new Asn1Integer();
				this.Low.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[2]);
			}
			if (context.matchElemTag(128, 0, 2, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.High = new Asn1Integer();
				this.High.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[3]);
			}
			if (context.matchElemTag(128, 0, 3, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.Bits = new NamedBitList();
				this.Bits.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[0]);
			}
			// Label is optional: if tag 4 is not next, decoding moves on without error and Label
			// stays null.
			if (context.matchElemTag(128, 0, 4, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.Label = new Asn1IA5String();
				this.Label.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			// Tag 5 carries the constructed bit (32). When its length is -9999, an Asn1Tag.azk tag
			// must follow the content.
			if (context.matchElemTag(128, 32, 5, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.Header = new IA5StringPair();
				this.Header.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				if (elemLength.value == -9999)
				{
					Asn1Type.matchTag(buffer, Asn1Tag.azk);
				}
			}
			// Trailer, tag 6, is required, so it is the last element that can raise a
			// missing-element error.
			if (context.matchElemTag(128, 32, 6, elemLength, true))
			{
				int startCount = buffer.getByteCount();
				this.Trailer = new LicenseRecord();
				this.Trailer.decode(buffer, false, elemLength.value);
				int decodedLength = buffer.getByteCount() - startCount;
				if (decodedLength != elemLength.value && elemLength.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
				if (elemLength.value == -9999)
				{
					Asn1Type.matchTag(buffer, Asn1Tag.azk);
				}
			}
			else
			{
				throw new Asn1MissingRequiredException(buffer, elementNames[1]);
			}
			// If content remains and the next tag matches any of the seven field tags, an element
			// came out of order or repeated. Decoding then fails instead of ignoring it.
			if (!context.expired())
			{
				Asn1Tag nextTag = buffer.peekTag();
				if (nextTag.equals(128, 0, 0) || nextTag.equals(128, 0, 1) || nextTag.equals(128, 0, 2) || nextTag.equals(128, 0, 3) || nextTag.equals(128, 0, 4) || nextTag.equals(128, 32, 5) || nextTag.equals(128, 32, 6))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// A -9999 outer length also requires the closing Asn1Tag.azk tag to be consumed.
			if (explicitTagging)
			{
				if (length == -9999)
				{
					Asn1Type.matchTag(buffer, Asn1Tag.azk);
				}
			}
		}

		/// <summary>
		/// Runs once before the class is first used, so elementNames is ready before any decode can
		/// throw a missing-element error.
		/// </summary>
		static RecordSequence()
		{
			string[] names = new string[5];
			names[0] = DecodeName("\u0016){)b\u0015'|");
			names[1] = DecodeName("\u0018)l,f\u001B)l\n");
			names[2] = DecodeName("\u0019)a9k\u00063f\0`");
			names[3] = DecodeName("\u0019!w9k\u00063f\0`");
			names[4] = DecodeName("\u00042`\u000B{\u00174");
			RecordSequence.elementNames = names;
		}

		/// <summary>
		/// Unmasks with FirstKey and then SecondKey, then interns the result so equal names share
		/// one instance.
		/// </summary>
		private static string DecodeName(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			Unmask(chars, FirstKey);
			Unmask(chars, SecondKey);
			return string.Intern(new string(chars));
		}

		private static void Unmask(char[] chars, int[] key)
		{
			for (int index = 0; index < chars.Length; index++)
			{
				// Cycles the key by position: with a five-entry key, character 7 is XORed with
				// key[2]. XOR undoes itself, so applying the same key twice restores the input.
				chars[index] = (char)(chars[index] ^ key[index % key.Length]);
			}
		}

		/// <summary>
		/// Serialization constructor; it passes the state to the base class and sets no fields
		/// here.
		/// </summary>
		[HideFromJava]
		protected RecordSequence(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
