/*
 * Holds one key and its text value read from an INI section, together with the IniFile that
 * created it.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	internal class IniEntry : java.lang.Object
	{
		internal string Key;

		internal string Value;

	    internal readonly IniFile Owner;

		public IniEntry(IniFile owner, string value, string value2) : base()
		{
		  this.Owner = owner;
		  this.Key = "";
		  this.Value = "";
		  this.Key = value;
		  this.Value = value2;
		}
	}
}
