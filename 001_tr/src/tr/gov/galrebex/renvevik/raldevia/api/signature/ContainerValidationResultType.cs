using IKVM.Attributes;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	/// <summary>Overall outcome of validating every signature of a container.</summary>
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/signature/ContainerValidationResultType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class ContainerValidationResultType : java.lang.Enum
	{
		/// <summary>Every signature of the container validated.</summary>
		public static readonly ContainerValidationResultType QUALIFIED_SIGNATURES_VALID = new ContainerValidationResultType("QUALIFIED_SIGNATURES_VALID", 0);
		/// <summary>At least one signature could not be validated to the end, none was invalid.</summary>
		public static readonly ContainerValidationResultType CONTAINS_INCOMPLETE = new ContainerValidationResultType("CONTAINS_INCOMPLETE", 1);
		/// <summary>At least one signature is invalid.</summary>
		public static readonly ContainerValidationResultType CONTAINS_INVALID = new ContainerValidationResultType("CONTAINS_INVALID", 2);

		private static readonly ContainerValidationResultType[] AllValues = { QUALIFIED_SIGNATURES_VALID, CONTAINS_INCOMPLETE, CONTAINS_INVALID };

		private ContainerValidationResultType(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static ContainerValidationResultType[] values()
		{
			return (ContainerValidationResultType[])AllValues.Clone();
		}

		public static ContainerValidationResultType valueOf(string name)
		{
			return (ContainerValidationResultType)java.lang.Enum.valueOf(ClassLiteral<ContainerValidationResultType>.Value, name);
		}
	}
}
