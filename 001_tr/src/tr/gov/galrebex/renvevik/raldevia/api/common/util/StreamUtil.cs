/*
 * Moves stream data through a 16384-byte buffer: readAll gathers each chunk into a
 * ByteArrayOutputStream and returns its bytes, while copy writes each chunk straight to the output
 * stream. Both close the input stream, and copy leaves the output stream open.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;

#pragma warning disable 109


namespace tr.gov.galrebex.renvevik.raldevia.api.common.util
{
	public class StreamUtil : java.lang.Object
	{
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public static byte[] readAll(InputStream aIs)
		{
			int num = Base64.l ? 1 : 0;
			byte[] array = new byte[16384];
			ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
			int num2;
			// The loop stops at the first read returning 0 or -1, so an empty stream yields an
			// empty array.
			while ((num2 = aIs.read(array, 0, array.Length)) > 0)
			{
				byteArrayOutputStream.write(array, 0, num2);
				if (num != 0)
				{
					break;
				}
			}
			aIs.close();
			return byteArrayOutputStream.toByteArray();
		}

		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		public static void copy(InputStream from, OutputStream to)
		{
			int num = Base64.l ? 1 : 0;
			byte[] array = new byte[16384];
			int num2;
			while ((num2 = from.read(array, 0, array.Length)) > 0)
			{
				to.write(array, 0, num2);
				if (num != 0)
				{
					break;
				}
			}
			from.close();
		}

		public StreamUtil()
		{
		}
	}
}
