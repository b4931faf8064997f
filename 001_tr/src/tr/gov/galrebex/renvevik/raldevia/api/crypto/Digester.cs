/*
 * Declares a contract that takes bytes through update, as a whole array or a range, and returns a
 * byte array from digest.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	public interface Digester
	{
		void update(byte[] barr);

		void update(byte[] barr, int i1, int i2);

		byte[] digest();
	}
}
