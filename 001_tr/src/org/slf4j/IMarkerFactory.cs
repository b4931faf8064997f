/*
 * Looks up markers by name, tests whether one exists, and detaches or hands out detached markers.
 */
namespace org.slf4j
{
	public interface IMarkerFactory
	{
		global::org.slf4j.Marker getMarker(string name);

		bool exists(string name);

		bool detachMarker(string name);

		global::org.slf4j.Marker getDetachedMarker(string name);
	}
}
