/*
 * Declares a contract that reports a name string and an OID as an int array.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	public interface Algorithm
	{
		string getName();

		int[] getOID();
	}
}
