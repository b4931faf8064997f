/*
 * Declares a contract that fills a whole byte array or a range of one.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto
{
	public interface RandomGenerator
	{
		void nextBytes(byte[] barr);

		void nextBytes(byte[] barr, int i1, int i2);
	}
}
