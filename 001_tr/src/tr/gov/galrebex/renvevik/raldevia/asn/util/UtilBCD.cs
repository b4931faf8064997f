using System;
using System.Text;

namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	using ECed = tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.ECed;
	using ECxd = tr.gov.galrebex.renvevik.raldevia.api.asn.cvc.ECxd;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using Calendar = java.util.Calendar;
	using Integer = java.lang.Integer;
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	using StringBuilder = java.lang.StringBuilder;
	using Throwable = java.lang.Throwable;

	/// <summary>
	/// Utility class for BCD format operations.
	/// </summary>
	public class UtilBCD
	{

		/// <summary>
		/// Converts given year to BCD representation.
		/// </summary>
		/// <param name="aYear"> year to be converted
		/// @return </param>
		public static byte year(int aYear)
		{
			string year = aYear.ToString();
			year = year.Substring(year.Length - 2);

			sbyte first = (sbyte)Integer.parseInt(new string(new char[]{year[0]}));
			first = (sbyte)(first << 4);
			sbyte second = (sbyte)Integer.parseInt(new string(new char[]{year[1]}));
			return (byte)(first | second);
		}

		/// <summary>
		/// Converts given date values to BCD date format (6 bytes).
		/// </summary>
		/// <param name="aYear">  4 digits </param>
		/// <param name="aMonth"> 2 digits </param>
		/// <param name="aDay">   2 digits
		/// @return 6 byte BCD date """ </param>
		public static byte[] date(int aYear, int aMonth, int aDay)
		{
			//no conversin besides year
			int year2000 = aYear - 2000;

			byte[] yearBytes = convertToBCD(year2000);
			byte[] monthBytes = convertToBCD(aMonth);
			byte[] dayBytes = convertToBCD(aDay);

			byte[] result = new byte[yearBytes.Length + monthBytes.Length + dayBytes.Length];
			Array.Copy(yearBytes, 0, result, 0, yearBytes.Length);
			int pos = yearBytes.Length;
			Array.Copy(monthBytes, 0, result, pos, monthBytes.Length);
			pos += monthBytes.Length;
			Array.Copy(dayBytes, 0, result, pos, dayBytes.Length);

			return result;
		}

		/// <summary>
		/// Converts int to byte array representation in BCD format
		/// </summary>
		/// <param name="aValue"> 1 or 2 digit integer </param>
		/// <returns>2 byte BCD format </returns>
		public static byte[] convertToBCD(int aValue)
		{
			StringBuilder value = new StringBuilder(Integer.toString(aValue));
			if (value.length() < 2)
				value.insert(0, 0);

			byte[] result = new byte[2];
			for (int i = 0; i < value.length(); i++)
				result[i] = (byte) Integer.parseInt(value.substring(i, i + 1));
			return result;
		}

		/// <summary>
		/// Returns string value represenation of cvc date byte values.
		/// </summary>
		/// <param name="cvcDateBytes"> byte values of cvc (ccd,ced,cxd) objects </param>
		/// <returns> yyyyMMdd representation as string. </returns>
		/// <exception cref="IllegalArgumentException"> throws exception if date byte does not have 6 byte values. </exception>
		public static string getAs_yyyyMMdd(byte[] cvcDateBytes)
		{
			if (cvcDateBytes == null || cvcDateBytes.Length != 6)
				throw new IllegalArgumentException("cvcDateBytes is 6 byte Byte array in BCD format.");

			string yearPart = "20" + (int)(sbyte) cvcDateBytes[0] + (int)(sbyte) cvcDateBytes[1];
			string monthPart = "" + (int)(sbyte) cvcDateBytes[2] + (int)(sbyte) cvcDateBytes[3];
			string dayPart = "" + (int)(sbyte) cvcDateBytes[4] + (int)(sbyte) cvcDateBytes[5];

			string rval = yearPart + monthPart + dayPart;
			return rval;
		}

		/// <summary>
		/// Returns toString representation of CED as YYYYMMDD
		/// </summary>
		/// <param name="ced"> </param>
		/// <returns> CED as YYYYMMDD </returns>
		public static string getAs_yyyyMMdd(ECed ced)
		{
			return getAs_yyyyMMdd(ced.getByteValues());
		}

		/// <summary>
		/// Returns toString representation of CXD as YYYYMMDD
		/// </summary>
		/// <param name="cxd"> </param>
		/// <returns> CXD as YYYYMMDD </returns>
		public static string getAs_yyyyMMdd(ECxd cxd)
		{
			return getAs_yyyyMMdd(cxd.getByteValues());
		}

		public static void main(string[] args)
		{
			ECed ced = new ECed(Calendar.getInstance());
			java.lang.System.@out.println(getAs_yyyyMMdd(ced.getByteValues()));
		}

		/// <summary>
		/// Compares two CED objects and returns a negative value if first is before second,
		/// a positive value if first is after second, 0 if they are same.
		/// </summary>
		public static int compare(ECed first, ECed second)
		{
			return string.CompareOrdinal(UtilBCD.getAs_yyyyMMdd(first), UtilBCD.getAs_yyyyMMdd(second));
		}

		/// <summary>
		/// Compares two CXD objects and returns a negative value if first is before second,
		/// a positive value if first is after second, 0 if they are same. </summary>
	   public static int compare(ECxd first, ECxd second)
	   {
			return string.CompareOrdinal(UtilBCD.getAs_yyyyMMdd(first), UtilBCD.getAs_yyyyMMdd(second));
	   }
	}

}
