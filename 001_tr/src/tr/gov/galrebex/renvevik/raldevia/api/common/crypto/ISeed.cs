/*
 * Declares one method that returns a byte array for an int argument.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.crypto
{
	public interface ISeed
	{
		byte[] getSeed(int i);
	}
}
