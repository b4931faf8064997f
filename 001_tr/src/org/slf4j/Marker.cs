/*
 * Declares a named, serializable marker that can hold references to other markers, be iterated,
 * and be matched by reference or by name.
 */
using java.io;
using java.util;
using System;


namespace org.slf4j
{
	[global::IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
	public interface Marker : global::java.io.Serializable.__Interface
	{
		public static class __Fields
		{
			public const string ANY_MARKER = "*";

			public const string ANY_NON_NULL_MARKER = "+";
		}

		string getName();

		void add(global::org.slf4j.Marker initialReference);

		bool remove(global::org.slf4j.Marker reference);

		// Marked Obsolete, so each call compiles with a warning.
		[Obsolete]
		bool hasChildren();

		bool hasReferences();

		global::java.util.Iterator iterator();

		bool contains(global::org.slf4j.Marker other);

		bool contains(string name);

		bool equals(object obj);

		int hashCode();
	}
}
