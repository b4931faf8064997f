/*
 * Holds the parts and attribute flags of one RSA key as public fields, with no parsing or checks
 * of its own; the caller fills in the byte arrays and flags. Construction creates a start date and
 * an end date, and each keeps a reference back to this key through its owner field.
 */
using System;

using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class RSAKeyFields : java.lang.Object
	{
		/// <summary>
		/// Each date is stored in fixed-size character arrays: two for the day, two for the month
		/// and four for the year. They hold zero characters until they are filled.
		/// </summary>
		public class DateFields : java.lang.Object
		{
			public char[] day;
			public char[] month;
			public char[] year;
			internal RSAKeyFields Owner;

			public DateFields(RSAKeyFields rsakf)
			{
				this.Owner = rsakf;
				this.day = new char[2];
				this.month = new char[2];
				this.year = new char[4];
			}
		}

		public int keyID;

		public byte[] modBytes;

		public byte[] public_Exponent;

		public byte[] private_Exponent;

		public byte[] prime_1;

		public byte[] prime_2;

		public byte[] exponent_1;

		public byte[] exponent_2;

		public byte[] coefficient;

		public bool derivation;

		public bool decrypt;

		public bool signature;

		public bool signRecover;

		public bool unwrap;

		public bool local;

		public bool sensitive;

		public bool extractable;

		public bool neverExtractable;

		public RSAKeyFields.DateFields startDate;

		public RSAKeyFields.DateFields endDate;

		public bool encryption;

		public bool verification;

		public bool verifyRecover;

		public bool wrap;

		public long modulusBit;

		public RSAKeyFields()
		{
			this.startDate = new RSAKeyFields.DateFields(this);
			this.endDate = new RSAKeyFields.DateFields(this);
		}
	}
}
