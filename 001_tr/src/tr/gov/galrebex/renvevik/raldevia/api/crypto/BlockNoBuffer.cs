/*
 * Passes input straight through without any blocking: each update returns a copy of the given
 * range, and no bytes are ever held back.
 */
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{


	public class BlockNoBuffer : BlockBuffer
	{
		/// <summary>
		/// A single shared zero-length array, returned for null input and by getRemaining.
		/// </summary>
		internal static byte[] EmptyBytes;

		public override byte[] update(byte[] aBytes, int aOffset, int aLength)
		{
			if (aBytes != null)
			{
				byte[] array = new byte[aLength];
				global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1((Array) aBytes, aOffset, (Array) array, 0, aLength);
				return array;
			}

			return EmptyBytes;
		}

		/// <summary>
		/// The block size of 0 is never divided by, because both update overloads and getRemaining
		/// are overridden.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BlockNoBuffer() : base(0)
		{
		}

		public override byte[] getRemaining()
		{
			return EmptyBytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] update(byte[] aBytes)
		{
			byte[] result = this.update(aBytes, 0, aBytes.Length);

			return result;
		}

		static BlockNoBuffer()
		{
			EmptyBytes = new byte[0];
		}
	}
}
