/*
 * Orders strings alphabetically without regard to letter case and exposes that ordering as a
 * java.util.Comparator, so Java-style sorting and collection code can use it. The untyped compare
 * casts both arguments to string and hands them to CompareIgnoreCase. The thenComparing and
 * reversed members build combined comparators with this instance as the primary ordering. The
 * class keeps no state, so any instance gives the same ordering.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	/// <summary>
	/// Records the Comparator&lt;String&gt; type argument for the Java side, so the comparator can
	/// be used where a comparator of strings is expected.
	/// </summary>
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/Comparator<Ljava/lang/String;>;")]
	internal sealed class CaseInsensitiveComparer : global::java.lang.Object, java.util.Comparator
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CaseInsensitiveComparer()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int CompareIgnoreCase(string first, string second)
		{
			// Folds case one character at a time, so "apple" and "APPLE" give 0. For "abc" and
			// "ABD" the first difference is c against d, which gives a negative result.
			return java.lang.String.instancehelper_compareToIgnoreCase(first, second);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		public int compare(object first, object second)
		{
			// A non-string argument makes the cast throw InvalidCastException before any
			// comparison happens.
			return CompareIgnoreCase((string)first, (string)second);
		}

		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public global::java.util.Comparator thenComparing(global::java.util.Comparator other)
		{
			// The other comparator is used only when this one returns 0, so it decides the order
			// between strings such as "a" and "A".
			return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
		}

		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public global::java.util.Comparator reversed()
		{
			// Inverts the case-insensitive ordering, so strings that differ only in case still
			// compare as equal.
			return global::java.util.Comparator.__DefaultMethods.reversed(this);
		}

		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
		{
			// A tie under this comparator is broken by comparing the extracted keys with
			// keyComparator.
			return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
		}

		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
		}

		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
		{
			// The int, long and double variants below break ties on a primitive key in the same
			// way.
			return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
		}

		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
		}

		[global::IKVM.Attributes.HideFromJava(global::IKVM.Attributes.HideFromJavaFlags.Reflection | global::IKVM.Attributes.HideFromJavaFlags.StackWalk | global::IKVM.Attributes.HideFromJavaFlags.StackTrace)]
		public global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
		}

		bool global::java.util.Comparator.equals(object other)
		{
			// Equality is by reference, so two separate instances are not equal even though they
			// order strings the same way.
			return global::java.lang.Object.instancehelper_equals(this, other);
		}
	}
}
