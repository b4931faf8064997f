/*
 * Turns bytes that arrive in chunks of any size into whole blocks of a fixed size. Each update
 * joins the bytes held back from earlier calls with the new input. It returns every complete block
 * and keeps the incomplete tail in remaining, which getRemaining exposes. When padding is
 * required, a final full block is held back instead of being returned.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{


	public class BlockBuffer : java.lang.Object
	{
		private int blockSize;
		private byte[] remaining;
		private bool paddingRequired;
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static string errorMessage;

		static BlockBuffer()
		{
			errorMessage = DecodeMessage("/9t$\"\u000F3\"$<\u0001\"o  \u0012wd*<F5n*-\rww5*\u0007#gk");
		}

		/// <summary>
		/// Rebuilds the message by XORing each character with one of five fixed keys, chosen by the
		/// character's index modulo 5, and then interns the result.
		/// </summary>
		private static string DecodeMessage(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 102;
					break;
				case 1:
					key = 87;
					break;
				case 2:
					key = 2;
					break;
				case 3:
					key = 69;
					break;
				default:
					key = 78;
					break;
				}
				chars[i] = (char) (chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BlockBuffer(int aBytesToBlock, bool aIsPaddingRequired)
		{
			this.blockSize = aBytesToBlock;
			this.paddingRequired = aIsPaddingRequired;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] update(byte[] aBytes, int aOffset, int aLength)
		{
			// Rejects a null array, or a range that runs past the array's end, before any state
			// changes.
			if (aBytes == null || aOffset + aLength > aBytes.Length)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoRuntimeException(errorMessage);
			}

			int remainingLength = this.remaining != null ? this.remaining.Length : 0;
			int blockCount = (aLength + remainingLength) / this.blockSize;
			int leftover = (aLength + remainingLength) % this.blockSize;

			// With block size 8 and padding: 4 held bytes plus 4 new bytes make 8, so blockCount
			// drops from 1 to 0 and all 8 bytes stay held. Without padding, that block would be
			// returned.
			if (this.paddingRequired && leftover == 0 && aLength + remainingLength > 0)
			{
				blockCount += -1;
				leftover = this.blockSize;
			}

			// This is the part of the new input that goes to the output; its last leftover bytes
			// become the new remaining. Example with block size 8, 4 held bytes and 20 new bytes:
			// 3 blocks, 20 bytes copied, none left over.
			int inputToCopy = aLength - leftover;

			if (blockCount > 0)
			{
				byte[] output = new byte[blockCount * this.blockSize];
				if (this.remaining != null && remainingLength > 0)
				{
					global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((Array) this.remaining, 0, (Array) output, 0, remainingLength);
				}
				global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((Array) aBytes, aOffset, (Array) output, remainingLength, inputToCopy);
				this.remaining = new byte[leftover];
				global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((Array) aBytes, aOffset + inputToCopy, (Array) this.remaining, 0, leftover);
				return output;
			}

			byte[] buffer = new byte[leftover];
			if (this.remaining != null)
			{
				global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((Array) this.remaining, 0, (Array) buffer, 0, remainingLength);
			}
			global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((Array) aBytes, aOffset, (Array) buffer, remainingLength, aLength);
			this.remaining = buffer;
			// Null means no complete block is ready yet; the input has been added to remaining.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BlockBuffer(int aBytesToBlock) : this(aBytesToBlock, false)
		{
		}

		public virtual byte[] getRemaining()
		{
			return this.remaining;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] update(byte[] aBytes)
		{
			byte[] result = this.update(aBytes, 0, aBytes.Length);

			return result;
		}
	}
}
