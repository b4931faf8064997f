/*
 * Declares a JDBC helper: nesneyiDoldur builds an object from a java.sql.ResultSet, and
 * sorguyuDoldur takes an object and a PreparedStatement, and both may throw SQLException.
 * sutunAdlariAl returns a string array and tabloAdiAl a string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.katman
{
	public interface ModelNesneYardimci
	{
		[ThrowsAttribute(new string[] { "java.sql.SQLException" })]
		object nesneyiDoldur(java.sql.ResultSet rs);

		[ThrowsAttribute(new string[] { "java.sql.SQLException" })]
		void sorguyuDoldur(object obj, java.sql.PreparedStatement ps);

		string[] sutunAdlariAl();

		string tabloAdiAl();
	}
}
