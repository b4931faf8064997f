using IKVM.Attributes;
using ikvm.@internal;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.attribute
{
	/// <summary>Format-neutral kinds of timestamp a signature can carry.</summary>
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/signature/attribute/TimestampType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class TimestampType : java.lang.Enum
	{
		public static readonly TimestampType CONTENT_TIMESTAMP = new TimestampType("CONTENT_TIMESTAMP", 0);
		public static readonly TimestampType SIGNATURE_TIMESTAMP = new TimestampType("SIGNATURE_TIMESTAMP", 1);
		public static readonly TimestampType SIG_AND_REFERENCES_TIMESTAMP = new TimestampType("SIG_AND_REFERENCES_TIMESTAMP", 2);
		public static readonly TimestampType REFERENCES_TIMESTAMP = new TimestampType("REFERENCES_TIMESTAMP", 3);
		public static readonly TimestampType ARCHIVE_TIMESTAMP = new TimestampType("ARCHIVE_TIMESTAMP", 4);
		public static readonly TimestampType ARCHIVE_TIMESTAMP_V2 = new TimestampType("ARCHIVE_TIMESTAMP_V2", 5);
		public static readonly TimestampType ARCHIVE_TIMESTAMP_V3 = new TimestampType("ARCHIVE_TIMESTAMP_V3", 6);

		private static readonly TimestampType[] AllValues = { CONTENT_TIMESTAMP, SIGNATURE_TIMESTAMP, SIG_AND_REFERENCES_TIMESTAMP, REFERENCES_TIMESTAMP, ARCHIVE_TIMESTAMP, ARCHIVE_TIMESTAMP_V2, ARCHIVE_TIMESTAMP_V3 };

		// the same constants as the converted callers spell them
		public static TimestampType qmc { get { return CONTENT_TIMESTAMP; } }
		public static TimestampType qmd { get { return SIGNATURE_TIMESTAMP; } }
		public static TimestampType qme { get { return SIG_AND_REFERENCES_TIMESTAMP; } }
		public static TimestampType qmf { get { return REFERENCES_TIMESTAMP; } }
		public static TimestampType qmg { get { return ARCHIVE_TIMESTAMP; } }
		public static TimestampType qmh { get { return ARCHIVE_TIMESTAMP_V2; } }
		public static TimestampType qmi { get { return ARCHIVE_TIMESTAMP_V3; } }

		private TimestampType(string name, int ordinal) : base(name, ordinal)
		{
		}

		public static TimestampType[] values()
		{
			return (TimestampType[])AllValues.Clone();
		}

		public static TimestampType valueOf(string name)
		{
			return (TimestampType)java.lang.Enum.valueOf(ClassLiteral<TimestampType>.Value, name);
		}
	}
}
