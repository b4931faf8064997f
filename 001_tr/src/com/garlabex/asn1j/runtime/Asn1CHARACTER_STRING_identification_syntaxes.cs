/*
 * Models an ASN.1 sequence with two required object-identifier fields, abstract_ and transfer, and
 * converts it to and from BER (through a buffer or a stream) and PER. Every decoder calls init
 * first to clear both fields, then reads abstract_ before transfer. For each field it sends start
 * and end events, plus the field's text, to the context's event dispatcher. The encoders send the
 * same events. The BER buffer encoder handles transfer first and returns a byte count, while the
 * stream encoder writes tags in field order. equals, hashCode and print compare, hash and show
 * both fields and accept null values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.io;
using java.lang;

namespace com.garlabex.asn1j.runtime
{
	[System.Serializable]
	public class Asn1CHARACTER_STRING_identification_syntaxes : Asn1Type
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Tag for the whole sequence, set once by the static constructor and exposed through TAG;
		/// the encoders use it when _b asks for the outer tag.
		/// </summary>
		internal static Asn1Tag ElementTag;

		/// <summary>
		/// Required field; the BER and PER decoders set it from the tag (128, 0, 0), and the
		/// checking encoders refuse to encode when it is null.
		/// </summary>
		public Asn1ObjectIdentifier abstract_;

		/// <summary>
		/// Required field read after abstract_ under the tag (128, 0, 1); null values are rejected
		/// the same way.
		/// </summary>
		public Asn1ObjectIdentifier transfer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TouchStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			29, 232, 45, 232, 70
		})]
		public Asn1CHARACTER_STRING_identification_syntaxes()
		{
			// Starts with both fields null, so a new object fails the checking encoders until both
			// are assigned.
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 133, 168, 242, 160,
			72, 230, 159, 179, 232,
			160, 94, 231, 26, 245,
			5, 232, 78, 246, 31,
			235, 54, 244, 160, 72,
			241, 94, 246, 38, 235,
			159, 183, 249, 89, 235,
			126, 227, 159, 181, 241,
			84, 245, 33, 232, 76,
			246, 160, 77, 235, 159,
			162, 244, 126, 241, 99,
			246, 24, 235, 33, 249,
			126, 235, 0, 227, 160,
			75, 241, 159, 166, 232,
			160, 75, 232, 159, 191,
			255, 1, 77, 235, 45,
			235, 57, 236, 78
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer _abdb, bool _b, int i)
		{
			int num = _b ? 1 : 0;
			// With _b set, the outer ElementTag is read here and its length is used; without it,
			// the caller's length i is used as given.
			int num3 = (num == 0) ? i : Asn1Type.matchTag(_abdb, Asn1CHARACTER_STRING_identification_syntaxes.ElementTag);
			this.init();
			Asn1BerDecodeContext asn1BerDecodeContext = new Asn1BerDecodeContext(_abdb, num3);
			IntHolder intHolder = new IntHolder();
			// Reads abstract_ only when the next element carries the tag (128, 0, 0); intHolder
			// receives that element's length.
			if (asn1BerDecodeContext.matchElemTag(128, 0, 0, intHolder, true))
			{
				int byteCount = _abdb.getByteCount();
				_abdb.getContext().eventDispatcher.startElement("abstract_", -1);
				this.abstract_ = new Asn1ObjectIdentifier();
				this.abstract_.decode(_abdb, false, intHolder.value);
				_abdb.invokeCharacters(this.abstract_.ToString());
				_abdb.getContext().eventDispatcher.endElement("abstract_", -1);
				// Bytes actually consumed are compared with the declared length, so trailing or
				// missing content raises an error unless the declared length is -9999.
				int num4 = _abdb.getByteCount() - byteCount;
				if (num4 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				// Any other tag at this point means the required field is absent, and decoding
				// stops with a missing-field error.
				Asn1BerDecodeBuffer asn1BerDecodeBuffer = _abdb;
				string elemName = "abstract_";
				throw new Asn1MissingRequiredException(asn1BerDecodeBuffer, elemName);
			}
			// The same steps repeat for transfer, which must come right after abstract_.
			if (asn1BerDecodeContext.matchElemTag(128, 0, 1, intHolder, true))
			{
				int byteCount2 = _abdb.getByteCount();
				_abdb.getContext().eventDispatcher.startElement("transfer", -1);
				this.transfer = new Asn1ObjectIdentifier();
				this.transfer.decode(_abdb, false, intHolder.value);
				_abdb.invokeCharacters(this.transfer.ToString());
				_abdb.getContext().eventDispatcher.endElement("transfer", -1);
				int num5 = _abdb.getByteCount() - byteCount2;
				if (num5 != intHolder.value && intHolder.value != -9999)
				{
					throw new Asn1InvalidLengthException();
				}
			}
			else
			{
				Asn1BerDecodeBuffer asn1BerDecodeBuffer = _abdb;
				string elemName = "transfer";
				throw new Asn1MissingRequiredException(asn1BerDecodeBuffer, elemName);
			}
			// If content remains and it repeats one of the two field tags, the fields were out of
			// order or duplicated, so Asn1SeqOrderException is thrown; other trailing tags pass.
			if (!asn1BerDecodeContext.expired())
			{
				Asn1Tag asn1Tag = _abdb.peekTag();
				if (asn1Tag.equals(128, 0, 0) || asn1Tag.equals(128, 0, 1))
				{
					throw new Asn1SeqOrderException();
				}
			}
			// Only when the outer tag was read and its length was -9999 is a closing tag matched
			// against Asn1Tag.azk.
			if (num != 0 && num3 == -9999)
			{
				Asn1Type.matchTag(_abdb, Asn1Tag.azk);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 132, 72, 226, 160,
			81, 232, 18, 246, 37,
			238, 73, 241, 115, 228,
			61, 249, 85, 240, 159,
			158, 232, 100, 246, 82,
			238, 14, 241, 76, 228,
			108, 185, 240, 19, 227,
			71, 239, 117
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer _abeb, bool _b)
		{
			int num = _b ? 1 : 0;
			// Running total of bytes written; the method returns it.
			int num3 = 0;
			// Transfer is encoded before abstract_, the reverse of the decode order; a null
			// transfer throws before anything is written.
			if (this.transfer != null)
			{
				_abeb.getContext().eventDispatcher.startElement("transfer", -1);
				int num4 = this.transfer.encode(_abeb, false);
				// Adds the tag-and-length bytes to the content length, so each field's share
				// includes its header, for example 6 content bytes plus 2 header bytes gives 8.
				num4 += _abeb.encodeTagAndLength(128, 0, 1, num4);
				num3 += num4;
				_abeb.getContext().eventDispatcher.endElement("transfer", -1);
			}
			else
			{
				string elemName = "transfer";
				throw new Asn1MissingRequiredException(elemName);
			}
			// Because transfer is already in the buffer, a null abstract_ throws only after those
			// bytes have been added.
			if (this.abstract_ != null)
			{
				_abeb.getContext().eventDispatcher.startElement("abstract_", -1);
				int num5 = this.abstract_.encode(_abeb, false);
				num5 += _abeb.encodeTagAndLength(128, 0, 0, num5);
				num3 += num5;
				_abeb.getContext().eventDispatcher.endElement("abstract_", -1);
			}
			else
			{
				string elemName = "abstract_";
				throw new Asn1MissingRequiredException(elemName);
			}
			if (num != 0)
			{
				// The outer header wraps both fields and its size joins the total, e.g. 8 + 9 + 2
				// = 19.
				num3 += _abeb.encodeTagAndLength(Asn1CHARACTER_STRING_identification_syntaxes.ElementTag, num3);
			}
			return num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 114, 130, 227, 23,
			235, 42, 246, 78, 237,
			25, 237, 93, 246, 160,
			67, 246, 51, 237, 25,
			141, 246, 108, 227, 159,
			143, 232, 108
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1BerOutputStream _abos, bool _b)
		{
			int num = _b ? 1 : 0;
			// With _b set, the sequence is opened with an indefinite length and closed below with
			// encodeEOC, so no byte count is needed.
			if (num != 0)
			{
				_abos.encodeTagAndIndefLen(Asn1CHARACTER_STRING_identification_syntaxes.ElementTag);
			}
			_abos.getContext().eventDispatcher.startElement("abstract_", -1);
			// Fields are written in decode order, each as its tag followed by the field's own
			// encoding, which is called with false so it adds no tag of its own; no null check is
			// made here.
			_abos.encodeTag(128, 0, 0);
			this.abstract_.encode(_abos, false);
			_abos.getContext().eventDispatcher.endElement("abstract_", -1);
			_abos.getContext().eventDispatcher.startElement("transfer", -1);
			_abos.encodeTag(128, 0, 1);
			this.transfer.encode(_abos, false);
			_abos.getContext().eventDispatcher.endElement("transfer", -1);
			if (num != 0)
			{
				_abos.encodeEOC();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			75, 230, 16, 246, 43,
			235, 43, 236, 160, 78,
			241, 74, 246, 51, 246,
			6, 235, 93, 236, 159,
			183, 241, 85, 248, 160,
			95
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1PerDecodeBuffer _apdb)
		{
			// PER carries no tags here, so both fields are read in fixed order with no presence or
			// length checks.
			this.init();
			_apdb.getContext().eventDispatcher.startElement("abstract_", -1);
			this.abstract_ = new Asn1ObjectIdentifier();
			this.abstract_.decode(_apdb);
			_apdb.invokeCharacters(this.abstract_.ToString());
			_apdb.getContext().eventDispatcher.endElement("abstract_", -1);
			_apdb.getContext().eventDispatcher.startElement("transfer", -1);
			this.transfer = new Asn1ObjectIdentifier();
			this.transfer.decode(_apdb);
			_apdb.invokeCharacters(this.transfer.ToString());
			_apdb.getContext().eventDispatcher.endElement("transfer", -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 125, 102, 232, 78,
			246, 75, 236, 73, 249,
			28, 240, 1, 232, 160,
			67, 246, 43, 236, 111,
			249, 86, 240, 21
		})]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void encode(Asn1PerEncodeBuffer _apeb)
		{
			// abstract_ is checked and written before transfer is checked, so a null transfer
			// throws after abstract_ has already gone out.
			if (this.abstract_ != null)
			{
				_apeb.getContext().eventDispatcher.startElement("abstract_", -1);
				this.abstract_.encode(_apeb);
				_apeb.getContext().eventDispatcher.endElement("abstract_", -1);
			}
			else
			{
				string elemName = "abstract_";
				throw new Asn1MissingRequiredException(elemName);
			}
			if (this.transfer != null)
			{
				_apeb.getContext().eventDispatcher.startElement("transfer", -1);
				this.transfer.encode(_apeb);
				_apeb.getContext().eventDispatcher.endElement("transfer", -1);
			}
			else
			{
				string elemName = "transfer";
				throw new Asn1MissingRequiredException(elemName);
			}
		}

		/// <summary>
		/// Clears both fields; the decoders call it first so old values never survive a new decode.
		/// </summary>
		public virtual void init()
		{
			this.abstract_ = null;
			this.transfer = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 151, 232, 160, 92,
			231, 6, 231, 45
		})]
		public Asn1CHARACTER_STRING_identification_syntaxes(Asn1ObjectIdentifier abstract_, Asn1ObjectIdentifier transfer)
		{
			this.abstract_ = abstract_;
			this.transfer = transfer;
		}

		/// <summary>
		/// Builds each object identifier from its integer arc array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			11, 232, 14, 236, 160,
			85, 236, 159, 173
		})]
		public Asn1CHARACTER_STRING_identification_syntaxes(int[] abstract_, int[] transfer)
		{
			this.abstract_ = new Asn1ObjectIdentifier(abstract_);
			this.transfer = new Asn1ObjectIdentifier(transfer);
		}

		[LineNumberTable(new byte[]
		{
			34, 230, 159, 187, 234,
			160, 100, 231, 42, 232,
			30, 234, 46, 243, 85,
			226, 18, 232, 86, 234,
			112, 243, 27, 226, 114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			bool result;
			// Same instance is equal at once; an object of another type or null gives false.
			if (this == obj)
			{
				result = true;
			}
			else
			{
				Asn1CHARACTER_STRING_identification_syntaxes asn1CHARACTER_STRING_identification_syntaxes = obj as Asn1CHARACTER_STRING_identification_syntaxes;
				if (asn1CHARACTER_STRING_identification_syntaxes == null)
				{
					result = false;
				}
				else
				{
					// Fields match when both are null or when abstract_.equals and transfer.equals
					// say so; one null and one set gives false.
					if (this.abstract_ == null)
					{
						if (asn1CHARACTER_STRING_identification_syntaxes.abstract_ != null)
						{
							return false;
						}
					}
					else if (!this.abstract_.equals(asn1CHARACTER_STRING_identification_syntaxes.abstract_))
					{
						return false;
					}
					if (this.transfer == null)
					{
						if (asn1CHARACTER_STRING_identification_syntaxes.transfer != null)
						{
							result = false;
							return result;
						}
					}
					else if (!this.transfer.equals(asn1CHARACTER_STRING_identification_syntaxes.transfer))
					{
						result = false;
						return result;
					}
					result = true;
				}
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			159, 178, 226, 160, 81,
			249, 27, 249, 38
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Skips null fields, so with hashes 5 and 7 the result is 31*(31*1+5)+7 = 1123, with
			// only transfer 7 it is 38, and with neither it is 1.
			int num = 1;
			if (this.abstract_ != null)
			{
				num = 31 * num + this.abstract_.hashCode();
			}
			if (this.transfer != null)
			{
				num = 31 * num + this.transfer.hashCode();
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 161, 232, 160, 101,
			255, 1, 46, 252, 30,
			252, 83, 232, 89, 237,
			70
		})]
		public override void print(PrintStream _ps, string str, int i)
		{
			// Prints "str {" at depth i, the set fields one level deeper under their names, and
			// "}" back at depth i; null fields are omitted.
			this.indent(_ps, i);
			_ps.println(new StringBuffer().append(str).append(" {").ToString());
			if (this.abstract_ != null)
			{
				this.abstract_.print(_ps, "abstract_", i + 1);
			}
			if (this.transfer != null)
			{
				this.transfer.print(_ps, "transfer", i + 1);
			}
			this.indent(_ps, i);
			_ps.println("}");
		}

		[LineNumberTable(new byte[]
		{
			159, 184, 242, 160, 85
		})]
		static Asn1CHARACTER_STRING_identification_syntaxes()
		{
			Asn1CHARACTER_STRING_identification_syntaxes.ElementTag = new Asn1Tag(128, 32, 0);
		}

		/// <summary>
		/// Serialization constructor; passes state to the base class and sets no fields itself.
		/// </summary>
		[HideFromJava]
		protected Asn1CHARACTER_STRING_identification_syntaxes(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return Asn1CHARACTER_STRING_identification_syntaxes.ElementTag;
			}
		}
	}
}
