/*
 * Models an ASN.1 INTEGER named Version as an Asn1Integer subclass, adding named constants for its
 * values and a print method that writes it as an ASN.1 value line.
 */
#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	using System;
	using com.garlabex.asn1j.runtime;

// ----------------------------------------------------------
// 	      ASN.1 INTEGER type Version

	[Serializable()]
	public class Version : Asn1Integer {

		private const long serialVersionUID = 55L;
	
		///<summary>
		/// Public constructor of Version.
		///</summary>
		public Version(long value_):base(value_)
		{}
		///<summary>
		/// Public constructor of Version.
		///</summary>
		public Version() : base()
		{}

		/// <summary>
		/// Each constant is one less than the version it names, so Version3 is the integer 2.
		/// </summary>
		public const int Version1 = 0;
		public const int Version2 = 1;
		public const int Version3 = 2;
		/* Public print method */

		public override void print(java.io.PrintStream _out, string _varName, int _level)
		{
			// Indents by _level, then prints a line such as "v ::= 2" for the name v.
			indent(_out, _level);
			_out.println(_varName + " ::= " + ((Asn1Integer)this).toString());
		}

		protected Version(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{}
	}
}
#pragma warning restore 1591
