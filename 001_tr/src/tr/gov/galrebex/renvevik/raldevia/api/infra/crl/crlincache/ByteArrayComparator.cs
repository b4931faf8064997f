/*
 * Orders byte arrays first by length and then byte by byte, with each byte read as a signed value.
 * The Java Comparator entry point compare casts both arguments to byte arrays and hands them to
 * CompareBytes. The remaining Comparator methods pass this instance on to the interface's default
 * implementations.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	[global::IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/Comparator<[B>;")]

	internal class ByteArrayComparator : global::java.lang.Object, global::java.util.Comparator
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		internal ByteArrayComparator()
		{
		}


		/// <summary>
		/// Length decides before any content is read, so {0x01, 0x02} ranks above {0x05} and
		/// CompareBytes returns 1 without looking at a byte; a null argument fails on its Length
		/// access.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int CompareBytes(byte[] first, byte[] second)
		{

			int index;

			if (first.Length < second.Length)
			{

				return -1;

			}
			if (first.Length > second.Length)
			{

				return 1;

			}
			index = 0;
			while (index < first.Length)
			{

				// The signed cast puts bytes from 0x80 upward below 0x00, so for two one-byte
				// arrays {0x80} ranks before {0x01} because -128 is less than 1.
				if ((sbyte)first[index] < (sbyte)second[index])
				{

					return -1;

				}
				if ((sbyte)first[index] > (sbyte)second[index])
				{

					return 1;

				}
				// The pre-increment result is assigned back to index, so it advances by exactly
				// one per pass.
				index = ++index;

			}
			// Reached only when lengths match and no byte differs, which includes two empty
			// arrays.
			return 0;

		}
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public virtual int compare(object first, object second)
		{
			// An argument that is not a byte array throws an invalid cast exception here before
			// any comparison runs.
			return this.CompareBytes((byte[])first, (byte[])second);
		}
		[global::IKVM.Attributes.HideFromJava]

		public virtual global::java.util.Comparator thenComparing(global::java.util.Comparator other)
		{
			// These overloads build composed or reversed comparators from this one through the
			// interface defaults and add no ordering logic of their own.
			return global::java.util.Comparator.__DefaultMethods.thenComparing(this, other);
		}

		[global::IKVM.Attributes.HideFromJava]
		public virtual global::java.util.Comparator reversed()
		{
			return global::java.util.Comparator.__DefaultMethods.reversed(this);
		}

		[global::IKVM.Attributes.HideFromJava]

		public virtual global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor, global::java.util.Comparator keyComparator)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
		}

		[global::IKVM.Attributes.HideFromJava]

		public virtual global::java.util.Comparator thenComparing(global::java.util.function.Function keyExtractor)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
		}

		[global::IKVM.Attributes.HideFromJava]

		public virtual global::java.util.Comparator thenComparingInt(global::java.util.function.ToIntFunction keyExtractor)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
		}

		[global::IKVM.Attributes.HideFromJava]

		public virtual global::java.util.Comparator thenComparingLong(global::java.util.function.ToLongFunction keyExtractor)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
		}

		[global::IKVM.Attributes.HideFromJava]

		public virtual global::java.util.Comparator thenComparingDouble(global::java.util.function.ToDoubleFunction keyExtractor)
		{
			return global::java.util.Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
		}

		bool global::java.util.Comparator.equals(object other)
		{
			// Equality of the comparator object itself falls back to the base Object.equals, which
			// compares references.
			return base.equals(other);
		}
	}
}
