namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate
{
	/// <summary>Reads data from a directory named by an LDAP URL (RFC 4516: ldap://host:port/dn?attributes?scope?filter).</summary>
	public class BaglantiUtil : java.lang.Object
	{
		private static readonly org.slf4j.Logger logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<BaglantiUtil>.Value);

		/// <summary>
		/// The first value of an attribute of the entry the URL names, read anonymously: the attribute given, or
		/// else the first one the URL lists. Null when the entry, the attribute or the directory is not there.
		/// </summary>
		public static byte[] dizindenVeriOku(string aLdapAdresi, string aNitelik)
		{
			try
			{
				System.Uri uri = new System.Uri(aLdapAdresi);
				string dn = System.Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/'));
				string attribute = aNitelik;
				if (string.IsNullOrEmpty(attribute))
				{
					string query = uri.Query.TrimStart('?');
					string listed = query.Split('?')[0];
					attribute = System.Uri.UnescapeDataString(listed.Split(',')[0]);
				}
				if (string.IsNullOrEmpty(dn) || string.IsNullOrEmpty(attribute))
				{
					return null;
				}
				java.util.Hashtable environment = new java.util.Hashtable();
				environment.put("java.naming.provider.url", "ldap://" + uri.Host + ":" + (uri.Port > 0 ? uri.Port : 389));
				javax.naming.directory.DirContext context = new javax.naming.directory.InitialDirContext(environment);
				try
				{
					javax.naming.directory.Attribute value = context.getAttributes(dn, new string[] { attribute }).get(attribute);
					if (value == null || value.size() == 0)
					{
						return null;
					}
					object first = value.get(0);
					return first as byte[];
				}
				finally
				{
					context.close();
				}
			}
			catch (System.Exception ex)
			{
				logger.debug(aLdapAdresi + " : " + ex.Message);
				return null;
			}
		}
	}
}
