/*
 * Declares a cloneable contract for a named byte source that is configured from a java.util.Map
 * and gives out one byte at a time or fills a range of a caller's array.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.crypto
{
	[ImplementsAttribute(new string[] { "java.lang.Cloneable" })]
	public interface IRandom : java.lang.Cloneable.__Interface
	{
		string name();

		void init(java.util.Map m);

		// Both byte methods may throw IllegalStateException or LimitReachedException, as listed in
		// the IKVM ThrowsAttribute.
		[ThrowsAttribute(new string[] { "java.lang.IllegalStateException", "tr.gov.galrebex.renvevik.raldevia.api.common.crypto.LimitReachedException" })]
		byte nextByte();

		[ThrowsAttribute(new string[] { "java.lang.IllegalStateException", "tr.gov.galrebex.renvevik.raldevia.api.common.crypto.LimitReachedException" })]
		void nextBytes(byte[] barr, int i1, int i2);

		object clone();
	}
}
