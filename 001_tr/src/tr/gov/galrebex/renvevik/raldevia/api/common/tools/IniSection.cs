/*
 * Holds one named INI section: its name, its entries in file order as a Vector, and the IniFile
 * that created it.
 */
using Vector = java.util.Vector;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	internal class IniSection : java.lang.Object
	{
		internal string Name;

		internal Vector Entries;

	    internal readonly IniFile Owner;

		public IniSection(IniFile owner, string value) : base()
		{
		  this.Owner = owner;
		  this.Name = "";
		  this.Entries = new Vector();
		  this.Name = value;
		}
	}
}
