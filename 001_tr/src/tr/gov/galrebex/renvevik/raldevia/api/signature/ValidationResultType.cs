using IKVM.Attributes;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>Format-neutral outcome of a signature validation or of one of its checks.</summary>
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/signature/ValidationResultType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class ValidationResultType : java.lang.Enum
	{
		public static readonly ValidationResultType VALID = new ValidationResultType("VALID", 0);
		public static readonly ValidationResultType INVALID = new ValidationResultType("INVALID", 1);
		public static readonly ValidationResultType INCOMPLETE = new ValidationResultType("INCOMPLETE", 2);

		private static readonly ValidationResultType[] AllValues = { VALID, INVALID, INCOMPLETE };

		// the same constants as the converted callers spell them
		public static ValidationResultType qly { get { return VALID; } }
		public static ValidationResultType qlz { get { return INVALID; } }
		public static ValidationResultType qma { get { return INCOMPLETE; } }
		public static ValidationResultType ValidResult { get { return VALID; } }
		public static ValidationResultType InvalidResult { get { return INVALID; } }
		public static ValidationResultType IncompleteResult { get { return INCOMPLETE; } }
		public static ValidationResultType SUCCESS { get { return VALID; } }
		public static ValidationResultType INDETERMINED { get { return INCOMPLETE; } }

		private ValidationResultType(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static ValidationResultType[] values()
		{
			return (ValidationResultType[])AllValues.Clone();
		}

		public static ValidationResultType valueOf(string name)
		{
			return (ValidationResultType)java.lang.Enum.valueOf(ClassLiteral<ValidationResultType>.Value, name);
		}
	}
}
