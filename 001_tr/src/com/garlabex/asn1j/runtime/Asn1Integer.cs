/*
 * Holds one 64-bit ASN.1 INTEGER in the public value field and converts it to and from BER, PER,
 * fixed-width 8, 16 and 32-bit MDER, XML/XER text and JSON. Decoders overwrite value and encoders
 * read it, so one instance can be reused across calls. The PER overloads choose their form from
 * their parameter types: two longs give both bounds, a long with an object gives one bound, and
 * two objects give none, with the object arguments never read. Shared static state (the INTEGER
 * tag, the utility instance and the MIN/MAX objects) is set once by the static constructor.
 * Serialization writes value by hand because the field is left out of default serialization.
 */
namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class Asn1Integer : com.garlabex.asn1j.runtime.Asn1Type
	{
		internal const int LongByteSize = 8;

		internal const int IntByteSize = 4;

		/// <summary>
		/// Set to null by the static constructor and returned by the MIN property.
		/// </summary>
		internal static object MinBoundValue;

		/// <summary>
		/// Set to null by the static constructor and returned by the MAX property.
		/// </summary>
		internal static object MaxBoundValue;

		/// <summary>
		/// Kept out of default serialization, so writeObject and readObject must carry it
		/// explicitly or a deserialized instance would hold 0.
		/// </summary>
		[global::System.NonSerialized]
		public long value;

		/// <summary>
		/// Shared by the BER tag matching and writing, the awp and TAG properties; created once in
		/// the static constructor.
		/// </summary>
		internal static com.garlabex.asn1j.runtime.Asn1Tag IntegerTag;

		private const long serialVersionUID = (long)977086821174128117L;

		/// <summary>
		/// Obtained from Asn1Utility.GetInstance in the static constructor, so it is ready before
		/// any encode or decode runs.
		/// </summary>
		private static com.garlabex.asn1j.runtime.Asn1Utility utility;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int getBitCount(long l)
		{
			return com.garlabex.asn1j.runtime.Asn1Utility.GetBitLength(l);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1Integer() 
		{
			this.value = 0L;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// When b is false the caller has already handled the tag, and i is used directly in
			// place of the result of matching IntegerTag.
			int j = b ? 1 : 0;
			int k = j == 0 ? i : Asn1Type.matchTag(abdb, com.garlabex.asn1j.runtime.Asn1Integer.IntegerTag);
			// The third argument true is passed so the contents are read as a signed value.
			this.value = com.garlabex.asn1j.runtime.Asn1Utility.ReadIntegerValue(abdb, k, true);
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(1);
			// Records type code 2, the same tag number that IntegerTag is built with; the PER
			// decoders record the same code.
			abdb.setTypeCode(2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return global::java.lang.Long.toString(this.value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer abeb, bool b)
		{
			int i = b ? 1 : 0;
			// The contents are encoded first so their byte count j is known when the tag and
			// length are added; the returned count covers contents plus header when b is true,
			// contents alone otherwise.
			int j = abeb.encodeIntValue(this.value);
			if (i != 0)
			{
				j += abeb.encodeTagAndLength(com.garlabex.asn1j.runtime.Asn1Integer.IntegerTag, j);
			}
			return j;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public override void encode(com.garlabex.asn1j.runtime.Asn1BerOutputStream abos, bool b)
		{
			int i = b ? 1 : 0;
			if (i != 0)
			{
				// Unlike the buffer encoder, the stream writes the tag before the value, so the
				// order of these two calls must stay as it is.
				abos.encodeTag(com.garlabex.asn1j.runtime.Asn1Integer.IntegerTag);
			}
			abos.encodeIntValue(this.value, true);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb)
		{
			// Uses the unconstrained static decoder, so no range check is applied to the result.
			this.value = decodeValue(apdb);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public override void encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer apeb)
		{
			// Nonzero values go through encodeInt with both flags true; zero is written by hand
			// below.
			if (this.value != 0L)
			{
				apeb.encodeInt(this.value, true, true);
			}
			else{
				// Zero becomes a length of 1 followed by a single 0 byte, traced as an 8-bit field
				// named "value".
				apeb.encodeLength(1L);
				apeb.getTraceHandler().newBitField("value", 8);
				apeb.copy((byte)0);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Asn1Integer(long l)
		{
			this.value = l;
		}

		public override int hashCode()
		{
			// Returns the low 32 bits of value, except that 0 hashes to 1; for example 4294967301
			// gives 5. Equal values give equal hashes, matching equals.
			return this.value != 0L ? (int)this.value : 1;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public static long decodeValue(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb)
		{
			// The length is read first, then the buffer is aligned to a byte boundary before that
			// many bytes are read as a signed integer.
			int i = (int)apdb.decodeLength();
			apdb.byteAlign();
			long l = apdb.decodeInt(i, true);
			apdb.setTypeCode(2);
			return l;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public static long decodeValue(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb, long l, long l2)
		{
			long l3 = 0L;
			// Number of values in the inclusive range; for bounds 10 and 20 it is 11.
			long l4 = l2 - l + 1;
			// When both bounds are equal nothing is read and the result is the bound itself,
			// matching encodeValue, which writes nothing in that case.
			if (l != l2)
			{
				l3 = apdb.decodeConsWholeNumber(l4);
			}
			// The decoded offset is relative to the lower bound; an offset of 5 with lower bound
			// 10 gives 15.
			l3 += l;
			apdb.setTypeCode(2);
			// The rebuilt value is rejected with Asn1ConsVioException if it falls outside the
			// inclusive bounds.
			if (l3 < l || l3 > l2)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("Asn1Integer.value", l3);
			}
			return l3;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public static void encodeValue(com.garlabex.asn1j.runtime.Asn1PerEncoder ape, long l, long l2, long l3)
		{
			try
			{
				// Out-of-range values throw Asn1ConsVioException before anything is written.
				if (l >= l2 && l <= l3)
				{
					// A range holding a single value needs no bits, so nothing is encoded when the
					// bounds match.
					if (l2 != l3)
					{
						// Value 15 with bounds 10 and 20 is written as offset 5 within a range of
						// 11 values.
						long l4 = l - l2;
						long l5 = l3 - l2 + 1;
						ape.encodeConsWholeNumber(l4, l5);
					}
				}
				else
				{
					throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("Asn1Integer.value", l);
				}
			}
			catch (global::java.io.IOException exception)
			{
				// An IOException from the encoder is rethrown as an Asn1Exception carrying the
				// original exception's text, so callers see one exception type.
				throw new com.garlabex.asn1j.runtime.Asn1Exception(global::java.lang.Throwable.instancehelper_toString(exception));
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer apeb, long l, long l2)
		{
			// Range checking and the offset encoding both happen in encodeValue.
			com.garlabex.asn1j.runtime.Asn1Integer.encodeValue(apeb, this.value, l, l2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1ConsVioException" })]
		private void CheckRange(long l, long l2)
		{
			// Both bounds are inclusive; the thrown exception names the value as "integer".
			if (this.value < l || this.value > l2)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("integer", this.value);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb, long l, long l2)
		{
			// Zeroing first means that if decodeValue throws, value holds 0 rather than what it
			// held before.
			this.value = 0L;
			this.value = decodeValue(apdb, l, l2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb, object obj, long l)
		{
			int i = (int)apdb.decodeLength();
			apdb.byteAlign();
			this.value = apdb.decodeInt(i, true);
			apdb.setTypeCode(2);
			// Only an upper bound l is checked; the first argument is not read and lower values
			// pass.
			if (this.value > l)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("Asn1Integer.value", this.value);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb, long l, object obj)
		{
			int i = (int)apdb.decodeLength();
			apdb.byteAlign();
			// With only a lower bound, the bytes are read unsigned as an offset and l is added
			// back; bound 100 and offset 30 give 130.
			this.value = apdb.decodeInt(i, false);
			this.value += l;
			apdb.setTypeCode(2);
			// A sum below the lower bound is rejected with Asn1ConsVioException.
			if (this.value < l)
			{
				throw new com.garlabex.asn1j.runtime.Asn1ConsVioException("Asn1Integer.value", this.value);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void decode(com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb, object obj1, object obj2)
		{
			int i = (int)apdb.decodeLength();
			apdb.byteAlign();
			this.value = apdb.decodeInt(i, true);
			// No bounds apply here; both object arguments are ignored.
			apdb.setTypeCode(2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer apeb, object obj, long l)
		{
			// The bound l is not read; value is written in the same signed form as the
			// unconstrained encoding.
			apeb.encodeInt(this.value, true, true);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer apeb, long l, object obj)
		{
			// Encodes the offset from the lower bound as unsigned, the form the lower-bound decode
			// reads; value 130 with bound 100 writes 30.
			long l2 = this.value - l;
			apeb.encodeInt(l2, true, false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer apeb, object obj1, object obj2)
		{
			apeb.encodeInt(this.value, true, true);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void decode8Bit(com.garlabex.asn1j.runtime.Asn1MderDecodeBuffer amdb, bool b)
		{
			int i = b ? 1 : 0;
			// The single byte read is sign-extended only when b is true, so a byte of 254 becomes
			// -2 signed and stays 254 unsigned.
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(1);
			int j = amdb.read();
			if (i != 0 && (j & 128) != 0)
			{
				j |= -256;
			}
			this.value = j;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void decode16Bit(com.garlabex.asn1j.runtime.Asn1MderDecodeBuffer amdb, bool b)
		{
			int i = b ? 1 : 0;
			this.value = amdb.read2Bytes();
			// A 16-bit reading with bit 15 set is extended when signed: 65534 becomes -2.
			if (i != 0 && (this.value & 32768) != 0)
			{
				this.value |= -65536L;
			}
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(1);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void decode32Bit(com.garlabex.asn1j.runtime.Asn1MderDecodeBuffer amdb, bool b)
		{
			int i = b ? 1 : 0;
			this.value = amdb.read4Bytes();
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(1);
			if (i == 0)
			{
				// When unsigned, only the low 32 bits are kept, so a read of -2 becomes
				// 4294967294.
				this.value &= 4294967295L;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"java.io.IOException", @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override void encode(com.garlabex.asn1j.runtime.Asn1XerEncoder axe, string str)
		{
			if (str == null)
			{
				// A null element name falls back to "INTEGER"; the text between the tags is the
				// decimal form from toString.
				str = "INTEGER";
			}
			// The encoder must be an Asn1XmlXerEncoder at run time, or the cast on the next line
			// throws.
			axe.encodeStartElement(str);
			((com.garlabex.asn1j.runtime.Asn1XmlXerEncoder)axe).copy(this.toString());
			axe.encodeEndElement(str);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void decodeXER(string str, string str2)
		{
			// Parse failures propagate as NumberFormatException here, unlike decodeXML, which
			// converts them; str2 is not read.
			this.value = global::java.lang.Long.parseLong(str);
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(4);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"java.io.IOException", @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1XmlEncoder axe, string str, string str2)
		{
			if (str == null)
			{
				str = "INTEGER";
			}
			// The second name is passed through with the start and end elements; a null first name
			// again becomes "INTEGER", and the same cast requirement applies.
			axe.encodeStartElement(str, str2, true);
			((com.garlabex.asn1j.runtime.Asn1XmlXerEncoder)axe).copy(this.toString());
			axe.encodeEndElement(str, str2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void encodeAttribute(com.garlabex.asn1j.runtime.Asn1XmlEncoder axe, string str)
		{
			// With a null attribute name nothing is written.
			if (str != null)
			{
				axe.encodeAttr(str, this.toString());
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override void decodeXML(string str, string str2)
		{
			try
			{
				this.value = global::java.lang.Long.parseLong(str);
			}
			catch (global::java.lang.NumberFormatException)
			{
				// Any text that does not parse as a long, including values beyond the 64-bit
				// range, becomes this Asn1Exception.
				throw new com.garlabex.asn1j.runtime.Asn1Exception("Invalid INTEGER value");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"java.io.IOException" })]
		public virtual void decode(com.garlabex.asn1j.runtime.Asn1JsonDecodeBuffer ajdb)
		{
			// The number text from the JSON buffer is parsed as a long; a parse failure propagates
			// unchanged.
			this.value = global::java.lang.Long.parseLong(ajdb.readNumber());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"java.io.IOException" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1JsonOutputStream ajos)
		{
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(0);
			// The JSON number is the same decimal text used by toString.
			ajos.write(this.toString());
		}

		public virtual bool equals(long l)
		{
			return this.value == l;
		}

		public override bool equals(object obj)
		{
			// Any non-Asn1Integer argument, including null, compares unequal; otherwise only the
			// long values are compared.
			if (!(obj is com.garlabex.asn1j.runtime.Asn1Integer))
			{
				return false;
			}
			com.garlabex.asn1j.runtime.Asn1Integer other = (com.garlabex.asn1j.runtime.Asn1Integer)obj;
			return this.value == other.value;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getBitCount()
		{
			return com.garlabex.asn1j.runtime.Asn1Utility.GetBitLength(this.value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int getUnsignedBitCount(long l)
		{
			// The unsigned shift clears the sign bit, so negative inputs are measured as 64-bit
			// unsigned values; the bit shifted out is added back below.
			int i = com.garlabex.asn1j.runtime.Asn1Utility.GetBitLength((long)((ulong)l >> 1));
			if (i == 0)
			{
				// Inputs 0 and 1 both shift to 0, so the count is just the low bit: 0 bits for 0,
				// 1 bit for 1.
				i = (int)l & 1;
				return i;
			}
			return i + 1;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getUnsignedBitCount()
		{
			// Same computation as the static getUnsignedBitCount, applied to this instance's
			// value.
			int i = com.garlabex.asn1j.runtime.Asn1Utility.GetBitLength((long)((ulong)this.value >> 1));
			if (i == 0)
			{
				i = (int)this.value & 1;
				return i;
			}
			return i + 1;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public override void encode(com.garlabex.asn1j.runtime.Asn1PerOutputStream apos)
		{
			// The stream versions encode into the stream's encodeBuffer and then call
			// FlushCompleteBytes(false) after each encoding.
			apos.encodeBuffer.encodeInt(this.value, true, true);
			apos.FlushCompleteBytes(false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerOutputStream apos, long l, long l2)
		{
			// Delegates to the fully constrained buffer encoder, so the same range check and
			// offset rules apply.
			this.encode(apos.encodeBuffer, l, l2);
			apos.FlushCompleteBytes(false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerOutputStream apos, object obj, long l)
		{
			// As with the buffer version, the upper bound l is not read here.
			apos.encodeBuffer.encodeInt(this.value, true, true);
			apos.FlushCompleteBytes(false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerOutputStream apos, long l, object obj)
		{
			// Same lower-bound offset as the buffer version: value minus l, written unsigned.
			long l2 = this.value - l;
			apos.encodeBuffer.encodeInt(l2, true, false);
			apos.FlushCompleteBytes(false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public virtual void encode(com.garlabex.asn1j.runtime.Asn1PerOutputStream apos, object obj1, object obj2)
		{
			// No bounds apply; both object arguments are ignored.
			apos.encodeBuffer.encodeInt(this.value, true, true);
			apos.FlushCompleteBytes(false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public void encode8Bit(com.garlabex.asn1j.runtime.Asn1MderOutputStream amos, bool b)
		{
			int i = b ? 1 : 0;
			if (i != 0)
			{
				// Signed values must fit -128 to 127, unsigned ones 0 to 255, before the byte is
				// written.
				this.CheckRange(-128L, 127L);
			}
			else{
				this.CheckRange(0L, 255L);
			}
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(1);
			((com.garlabex.asn1j.runtime.Asn1OutputStream)amos).write((int)this.value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public void encode16Bit(com.garlabex.asn1j.runtime.Asn1MderOutputStream amos, bool b)
		{
			int i = b ? 1 : 0;
			if (i != 0)
			{
				// Signed values must fit -32768 to 32767, unsigned ones 0 to 65535.
				this.CheckRange(-32768L, 32767L);
			}
			else{
				this.CheckRange(0L, 65535L);
			}
			// After the range check, the cast to int leaves the 16-bit value unchanged for
			// write2Bytes.
			amos.write2Bytes((int)this.value);
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(1);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"com.garlabex.asn1j.runtime.Asn1Exception", @"java.io.IOException" })]
		public void encode32Bit(com.garlabex.asn1j.runtime.Asn1MderOutputStream amos, bool b)
		{
			int i = b ? 1 : 0;
			com.garlabex.asn1j.runtime.Asn1Integer.utility.lcheck(1);
			if (i != 0)
			{
				// Signed values must fit the int range; unsigned ones may reach 4294967295, which
				// the cast below turns into the int -1 with the same 32 bits.
				this.CheckRange(-2147483648L, 2147483647L);
			}
			else{
				this.CheckRange(0L, 4294967295L);
			}
			amos.write4Bytes((int)this.value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"java.io.IOException" })]
		private void writeObject(global::java.io.ObjectOutputStream objectOutputStream)
		{
			// After the default fields, a short 1 and then the long value are written; readObject
			// must read them back in this order.
			objectOutputStream.defaultWriteObject();
			objectOutputStream.writeShort(1);
			objectOutputStream.writeLong(this.value);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { @"java.io.IOException", @"java.lang.ClassNotFoundException" })]
		private void readObject(global::java.io.ObjectInputStream objectInputStream)
		{
			objectInputStream.defaultReadObject();
			// The short written by writeObject is read and discarded so the following long lines
			// up.
			objectInputStream.readShort();
			this.value = objectInputStream.readLong();
		}

		// The INTEGER tag under the short name a caller uses (SilOkuyucu compares a peeked tag with it).
		public static com.garlabex.asn1j.runtime.Asn1Tag awp
		{
			get { return com.garlabex.asn1j.runtime.Asn1Integer.IntegerTag; }
		}

		static Asn1Integer()
		{
			// MIN and MAX therefore return null unless these fields are assigned elsewhere.
			com.garlabex.asn1j.runtime.Asn1Integer.MinBoundValue = null;
			com.garlabex.asn1j.runtime.Asn1Integer.MaxBoundValue = null;
			// Tag number 2 is the universal INTEGER tag; the decoders record the same number
			// through setTypeCode.
			com.garlabex.asn1j.runtime.Asn1Integer.IntegerTag = new com.garlabex.asn1j.runtime.Asn1Tag(0, 0, 2);
			// The utility instance is fetched here so static methods and instances share it.
			com.garlabex.asn1j.runtime.Asn1Integer.utility = com.garlabex.asn1j.runtime.Asn1Utility.GetInstance();
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Asn1Integer(global::System.Runtime.Serialization.SerializationInfo serializationInfo, global::System.Runtime.Serialization.StreamingContext streamingContext)
			: base(serializationInfo, streamingContext)
		{
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::System.Object MIN
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				// Returns the object set in the static constructor, which is null there.
				return global::com.garlabex.asn1j.runtime.Asn1Integer.MinBoundValue;
			}
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::System.Object MAX
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.garlabex.asn1j.runtime.Asn1Integer.MaxBoundValue;
			}
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				// Same shared tag as awp, so both properties compare equal to a tag matched by the
				// BER decoder.
				return global::com.garlabex.asn1j.runtime.Asn1Integer.IntegerTag;
			}
		}
	}
}
