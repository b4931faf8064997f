namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check
{
	/// <summary>The result of one check (the short names are the ones other parts of the library use).</summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class PathValidationResult : global::java.lang.Enum
	{
		/// <summary>The check passed.</summary>
		public static readonly PathValidationResult SUCCESS = new PathValidationResult("SUCCESS", 0);
		/// <summary>The check failed.</summary>
		public static readonly PathValidationResult FAILURE = new PathValidationResult("FAILURE", 1);
		/// <summary>Issuer and subject names do not chain.</summary>
		public static readonly PathValidationResult NAME_MISMATCH = new PathValidationResult("NAME_MISMATCH", 2);
		/// <summary>A date is outside its validity period.</summary>
		public static readonly PathValidationResult DATE_INVALID = new PathValidationResult("DATE_INVALID", 3);
		/// <summary>An extension is unknown, critical and unsupported, or wrong.</summary>
		public static readonly PathValidationResult EXTENSION_INVALID = new PathValidationResult("EXTENSION_INVALID", 4);
		/// <summary>The signature does not verify with the issuer key.</summary>
		public static readonly PathValidationResult SIGNATURE_INVALID = new PathValidationResult("SIGNATURE_INVALID", 5);
		/// <summary>The issuer certificate is not a CA certificate.</summary>
		public static readonly PathValidationResult ISSUER_NOT_CA = new PathValidationResult("ISSUER_NOT_CA", 6);
		public static readonly PathValidationResult mzr = SUCCESS;
		public static readonly PathValidationResult mzx = SUCCESS;
		public static readonly PathValidationResult VALIDATION_SUCCESS = SUCCESS;
		public static readonly PathValidationResult VALID = SUCCESS;
		public static readonly PathValidationResult PASSED = SUCCESS;
		public static readonly PathValidationResult FAILED = FAILURE;
		public static readonly PathValidationResult VALIDATION_FAILURE = FAILURE;
		public static readonly PathValidationResult nah = NAME_MISMATCH;
		public static readonly PathValidationResult nai = DATE_INVALID;
		public static readonly PathValidationResult naj = EXTENSION_INVALID;
		private static readonly PathValidationResult[] allValues = { SUCCESS, FAILURE, NAME_MISMATCH, DATE_INVALID, EXTENSION_INVALID, SIGNATURE_INVALID, ISSUER_NOT_CA };
		private PathValidationResult(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static PathValidationResult[] values() { return (PathValidationResult[])allValues.Clone(); }
		public static PathValidationResult valueOf(string aName)
		{
			foreach (PathValidationResult value in allValues) if (value.name() == aName) return value;
			throw new global::java.lang.IllegalArgumentException("No enum constant " + aName);
		}
	}
}
