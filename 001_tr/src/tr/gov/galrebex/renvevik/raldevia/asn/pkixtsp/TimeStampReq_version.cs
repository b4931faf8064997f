/*
 * Models the version number of a time-stamp request as a plain ASN.1 integer. All encoding and
 * decoding comes from the integer base; this type adds only the named v1 value and a one-line
 * print.
 */
namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	using System;
	using System.Runtime.Serialization;
	using Asn1Integer = com.garlabex.asn1j.runtime.Asn1Integer;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;

	[Serializable]
	public class TimeStampReq_version : Asn1Integer
	{
		/// <summary>
		/// Named value for version 1. Neither constructor checks a value against it.
		/// </summary>
		public const int v1 = 1;

		// Constructors
		public TimeStampReq_version() : base()
		{
		}

		public TimeStampReq_version(long value_) : base(value_)
		{
		}

		/// <summary>
		/// Prints the indented name and value on one line, using the base type's string form.
		/// </summary>
		public override void print(java.io.PrintStream @out, string varName, int level)
		{
			indent(@out, level);
			@out.println(varName + " = " + this);
		}

		//--- Private data --------------------------------------------------------
		private const long serialVersionUID = 55L;

		static TimeStampReq_version()
		{
			Asn1Type.setKey(ByteTable.Bytes);
		}

		[IKVM.Attributes.HideFromJava]
		protected TimeStampReq_version(SerializationInfo arg0, StreamingContext arg1) : base(arg0, arg1)
		{
		}
	}
}
