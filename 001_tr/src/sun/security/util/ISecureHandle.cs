/*
 * Internal contract to acquire, release by long handle, reset and read the current handle.
 */
namespace sun.security.util
{
	internal interface ISecureHandle
	{
		object AcquireHandle();

		bool TryRelease(long handle);

		void Reset();

		object CurrentHandle();
	}
}
