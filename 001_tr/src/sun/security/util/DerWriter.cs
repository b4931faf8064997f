/*
 * Copies DER bytes from the source buffer into the target buffer one at a time, with readIndex
 * walking source up to endIndex and writeIndex walking target. Each 00 00 pair found at the read
 * position is dropped rather than copied, which strips end-of-contents markers from the stream.
 * Static helpers classify an identifier byte by its class bits, and Skip moves the read position
 * past bytes that are not copied.
 */
namespace sun.security.util
{
	/// <summary>
	/// Output stream marshaling DER-encoded data.
	/// </summary>
	internal class DerWriter : java.lang.Object
	{
		/// <summary>
		/// Low five bits of an identifier byte, holding the tag number.
		/// </summary>
		private const int TagNumberMask = 31;
		/// <summary>
		/// Bit 0x20, set for constructed encodings.
		/// </summary>
		private const int ConstructedMask = 32;
		/// <summary>
		/// Top two bits, 0xC0, holding the tag class.
		/// </summary>
		private const int ClassMask = 192;
		private const int ContextClassMask = 128;
		private const int LowBitsMask = 127;
		private const int HeaderSize = 2;
		/// <summary>
		/// Buffer holding the DER-encoded objects.
		/// </summary>
		private byte[] source;
		/// <summary>
		/// Buffer holding the data to be included in the sequences.
		/// </summary>
		private byte[] target;
		/// <summary>
		/// Index in buf for writing.
		/// </summary>
		private int writeIndex;
		/// <summary>
		/// Index in buf for reading.
		/// </summary>
		private int readIndex;
		/// <summary>
		/// Index in buf for the end of bytes written.
		/// </summary>
		private int endIndex;
		private int size;
		private java.util.ArrayList nested;
		private int nestedCount;

		internal static bool IsContextTag(int o)
		{
			// Tests only bit 0x80, so both 0xA0 (context class) and 0xC0 (private class) return
			// true.
			return (o & 128) == 128;
		}

		private bool IsEndOfContentsTag(int o)
		{
			// True only when the tag number, the constructed bit and the class bits are all clear,
			// that is, when the low byte is 0x00.
			return !(((o & 31) != 0) || ((o & 32) != 0) || ((o & 192) != 0));
		}

		private byte[] EncodeLength(int o)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyNextByte()
		{
			// Nothing is copied once the read position has reached the end of the written bytes.
			if (this.readIndex == this.endIndex)
			{
				return;
			}
			// The sbyte cast sign-extends the value, but the tag tests look only at its low eight
			// bits.
			int q = (sbyte)this.source[this.readIndex++];
			// A 0x00 followed by another 0x00 is an end-of-contents pair.
			if (this.IsEndOfContentsTag(q) && ((sbyte)this.source[this.readIndex] == 0))
			{
				this.readIndex++;
				// Both marker bytes are consumed and the byte after them is copied instead; for
				// source 00 00 00 00 30, only 0x30 reaches target.
				this.CopyNextByte();
				return;
			}
			this.target[this.writeIndex++] = (byte)(sbyte)q;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsZeroContextTag(int o)
		{
			// Only a low byte of 0x80 passes; 0xA0 fails because its bit 0x20 falls within the low
			// seven bits.
			return sun.security.util.DerWriter.IsContextTag(o) && ((o & 127) == 0);
		}

		private void WriteTag(int o)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		private void WriteLengthByte(int o)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void ParseElement()
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		private int ReadLength()
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		private void Skip(int o)
		{
			// The new position is not compared with endIndex, and a negative count moves the read
			// position back.
			this.readIndex += o;
		}

		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void ParseLength()
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal DerWriter()
		{
			// The buffers stay null and the indices zero; only the nesting list is created here.
			this.nested = new java.util.ArrayList();
			this.nestedCount = 0;
		}

		private int LengthOfLength(int o)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}

		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		internal virtual byte[] Encode(byte[] o)
		{
			throw new java.lang.NoSuchFieldError("sun.security.util.DerOutputStream.c");
		}
	}
}
