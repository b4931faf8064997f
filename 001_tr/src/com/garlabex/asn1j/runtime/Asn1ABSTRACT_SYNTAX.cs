/*
 * Carries one ABSTRACT-SYNTAX object as three public mutable fields, set all null or straight from
 * constructor arguments.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.garlabex.asn1j.runtime
{
	public class Asn1ABSTRACT_SYNTAX : java.lang.Object
	{
		[LineNumberTable(new byte[]
		{
			159, 150, 232, 59, 231, 71,
			231, 58, 231, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1ABSTRACT_SYNTAX()
		{
			// All three fields stay null until a caller assigns them.
			id = null;
			Type = null;
			property = null;
		}

		[LineNumberTable(new byte[]
		{
			159, 144, 232, 69, 39, 231,
			59, 199
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Asn1ABSTRACT_SYNTAX(Asn1ObjectIdentifier asn1ObjectIdentifier, object obj, Asn1_ABSTRACT_SYNTAX_property asn1_ABSTRACT_SYNTAX_property)
		{
			// Arguments are stored unchecked, so null values pass through.
			id = asn1ObjectIdentifier;
			Type = obj;
			property = asn1_ABSTRACT_SYNTAX_property;
		}

		public Asn1ObjectIdentifier id;

		/// <summary>
		/// Typed as object, so any value fits.
		/// </summary>
		public object Type;

		public Asn1_ABSTRACT_SYNTAX_property property;
	}
}
