/*
 * Looks up entries, attributes and certificates in a directory over the JNDI connection that
 * DirectoryBase holds in mConnection, working from one fixed search base. Public lookups build a
 * filter, run it through doSearch or getAttributes, and turn the relative names in the results
 * into full names by appending the base or parent name after a comma. Failures are reported
 * through _hataBildir, and the method then returns null, false or an empty result. The scope of
 * the three shared static SearchControls is set in every constructor call, so the search helpers
 * depend on at least one instance having been constructed.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	using System;
	
	
	public class SearchDirectory : tr.gov.galrebex.renvevik.raldevia.api.infra.directory.DirectoryBase
	{
		/// <summary>
		/// Search base for search(); it is also appended to each relative result name to form a
		/// full name.
		/// </summary>
		private System.String mAramaNoktasi;
		/// <summary>
		/// Static, so every instance shares these three controls; each constructor call writes the
		/// same scopes to them again.
		/// </summary>
		private static javax.naming.directory.SearchControls subtreeControls;
		private static javax.naming.directory.SearchControls objectControls;
		private static javax.naming.directory.SearchControls oneLevelControls;
		/// <summary>
		/// Indexed table built once in the static constructor; methods pick entries by fixed index.
		/// </summary>
		private static System.String[] constants;
		
		public SearchDirectory(tr.gov.galrebex.renvevik.raldevia.api.infra.directory.DirectoryInfo aBB, System.String aAramaNoktasi):base(aBB)
		{
			mAramaNoktasi = aAramaNoktasi;
			// JNDI scope values: 2 is SUBTREE_SCOPE, 0 is OBJECT_SCOPE and 1 is ONELEVEL_SCOPE.
			subtreeControls.setSearchScope(2);
			objectControls.setSearchScope(0);
			oneLevelControls.setSearchScope(1);
			// A null or empty base is reported, but the field has already been stored.
			if (mAramaNoktasi == null || mAramaNoktasi.Equals(""))
			{
				this._hataBildir(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.osd);
			}
		}
		
		/// <summary>
		/// Returns one row per requested name, in request order, holding that attribute's values; a
		/// row is null when the entry lacks the attribute. For example, names {a, b} where only a
		/// has two values gives {{a1, a2}, null}.
		/// </summary>
		public virtual System.Object[][] getAttributes(System.String aTKA, System.Object aAttrsAdlari)
		{
			System.String[] names = this.toAttrNames(aAttrsAdlari);
			System.Object[][] result = new System.Object[names.Length][];
			try
			{
				javax.naming.directory.Attributes attrs = base.mConnection.getAttributes(aTKA, names);
				for (int q = 0; q < names.Length; q++)
				{
					javax.naming.directory.Attribute attr = attrs.get(names[q]);
					if (attr == null)
					{
						result[q] = null;
						continue;
					}
					System.Object[] values = new System.Object[attr.size()];
					for (int ab = 0; ab < attr.size(); ab++)
					{
						values[ab] = attr.get(ab);
					}
					result[q] = values;
				}
			}
			catch (javax.naming.NamingException ex)
			{
				this._hataBildir(ex, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.MessageKey048, new System.String[] { aTKA });
				result = null;
			}
			catch (System.Exception ex)
			{
				java.lang.NullPointerException npe = asNullPointer(ex);
				if (npe == null)
				{
					throw;
				}
				this._hataBildir(npe, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.onq);
				result = null;
			}
			return result;
		}
		
		/// <summary>
		/// Accepts either a string array or a single string and passes each name through
		/// normalizeAttrName. Any other type is reported as a serious error and gives null.
		/// </summary>
		private System.String[] toAttrNames(System.Object aNames)
		{
			System.String[] names;
			if (aNames is System.String[])
			{
				names = (System.String[]) aNames;
			}
			else if (aNames is System.String)
			{
				names = new System.String[] { (System.String) aNames };
			}
			else
			{
				this._hataBildirCiddi(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.okr);
				return null;
			}
			System.String[] result = new System.String[names.Length];
			for (int u = 0; u < names.Length; u++)
			{
				result[u] = this.normalizeAttrName(names[u]);
			}
			return result;
		}
		
		/// <summary>
		/// Returns null after reporting the failure, so every caller has to check the enumeration
		/// for null before using it.
		/// </summary>
		private java.util.Enumeration doSearch(System.String aBase, System.String aFilter, javax.naming.directory.SearchControls aControls)
		{
			javax.naming.NamingEnumeration result = null;
			try
			{
				result = base.mConnection.search(aBase, aFilter, aControls);
			}
			catch (javax.naming.directory.InvalidSearchFilterException ex)
			{
				this._hataBildir(ex, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.MessageKey046);
			}
			catch (javax.naming.directory.InvalidSearchControlsException ex)
			{
				this._hataBildir(ex, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.oqx);
			}
			catch (javax.naming.NamingException ex)
			{
				this._hataBildir(ex, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.MessageKey047);
			}
			catch (System.Exception ex)
			{
				java.lang.NullPointerException npe = asNullPointer(ex);
				if (npe == null)
				{
					throw;
				}
				this._hataBildir(npe, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.onq);
			}
			return result;
		}
		
		/// <summary>
		/// Replaces backslash, '*', '(' and ')' with table entries so that the value can go inside
		/// a filter. The backslash pass resumes searching just after the replaced position, while
		/// the other three passes search from the start each time until no occurrence remains.
		/// </summary>
		private System.String escapeFilterValue(System.String m)
		{
			int o = 0;
			while ((o = java.lang.String.instancehelper_indexOf(m, ((char) 92), o)) != - 1)
			{
				m = new java.lang.StringBuilder().append(java.lang.String.instancehelper_substring(m, 0, o)).append(constants[7]).append(java.lang.String.instancehelper_substring(m, o + 1)).ToString();
				o++;
			}
			while ((o = java.lang.String.instancehelper_indexOf(m, ((char) 42))) != - 1)
			{
				m = new java.lang.StringBuilder().append(java.lang.String.instancehelper_substring(m, 0, o)).append(constants[8]).append(java.lang.String.instancehelper_substring(m, o + 1)).ToString();
			}
			while ((o = java.lang.String.instancehelper_indexOf(m, ((char) 40))) != - 1)
			{
				m = new java.lang.StringBuilder().append(java.lang.String.instancehelper_substring(m, 0, o)).append(constants[6]).append(java.lang.String.instancehelper_substring(m, o + 1)).ToString();
			}
			while ((o = java.lang.String.instancehelper_indexOf(m, ((char) 41))) != - 1)
			{
				m = new java.lang.StringBuilder().append(java.lang.String.instancehelper_substring(m, 0, o)).append(constants[9]).append(java.lang.String.instancehelper_substring(m, o + 1)).ToString();
			}
			return m;
		}
		
		/// <summary>
		/// Searches the whole subtree below the fixed base.
		/// </summary>
		public virtual java.util.Enumeration search(System.String aFiltre)
		{
			return this.doSearch(this.mAramaNoktasi, aFiltre, subtreeControls);
		}
		
		/// <summary>
		/// Two null arrays count as equal; otherwise the lengths must match and then every byte.
		/// </summary>
		private bool bytesEqual(byte[] m, byte[] n)
		{
			if (m == null && n == null)
			{
				return true;
			}
			if (m == null || n == null)
			{
				return false;
			}
			if (m.Length != n.Length)
			{
				return false;
			}
			for (int w = 0; w < m.Length; w++)
			{
				if (m[w] != n[w])
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Returns flags that run parallel to aCers: a flag is true when any stored value of the
		/// certificate attribute equals that input byte for byte. For example, with three inputs of
		/// which only the second is stored, the result is {false, true, false}. If the lookup fails
		/// or the attribute is missing, every flag stays false.
		/// </summary>
		public virtual bool[] isUserCertPresent(System.String aTka, byte[][] aCers)
		{
			if (aCers == null)
			{
				return (bool[]) null;
			}
			bool[] n = new bool[aCers.Length];
			for (int o = 0; o < n.Length; o++)
			{
				n[o] = false;
			}
			System.Object[][] p = this.getAttributes(aTka, constants[5]);
			if (p == null || p[0] == null || p[0].Length < 1)
			{
				return n;
			}
			// The stored attribute values are cast to byte arrays.
			byte[][] w = new byte[p[0].Length][];
			for (int o = 0; o < w.Length; o++)
			{
				w[o] = (byte[]) p[0][o];
			}
			for (int o = 0; o < w.Length; o++)
			{
				for (int x = 0; x < aCers.Length; x++)
				{
					if (this.bytesEqual(w[o], aCers[x]))
					{
						n[x] = true;
					}
				}
			}
			return n;
		}
		
		/// <summary>
		/// Returns the values of the first requested attribute as byte arrays, or null when the
		/// lookup failed or the attribute is absent.
		/// </summary>
		public virtual byte[][] getCrossCertificates(System.String aTKA)
		{
			System.Object[][] n = this.getAttributes(aTKA, constants[11]);
			if (n == null)
			{
				return null;
			}
			System.Object[] q = n[0];
			if (q == null)
			{
				return null;
			}
			byte[][] t = new byte[q.Length][];
			for (int u = 0; u < q.Length; u++)
			{
				t[u] = (byte[]) q[u];
			}
			return t;
		}
		
		/// <summary>
		/// Builds the filter "&lt;normalized name&gt;=&lt;escaped email&gt;". Gives null when the
		/// search failed or nothing matched.
		/// </summary>
		public virtual System.String getTKAbyEmail(System.String aEmail)
		{
			java.util.Enumeration m = this.search(new java.lang.StringBuilder().append(this.normalizeAttrName(constants[4])).append("=").append(this.escapeFilterValue(aEmail)).ToString());
			if ((System.Object) m == null)
			{
				return (System.String) null;
			}
			if (!m.hasMoreElements())
			{
				return (System.String) null;
			}
			javax.naming.directory.SearchResult n = (javax.naming.directory.SearchResult) m.nextElement();
			// More than one match is reported, but the first match is still returned.
			if (m.hasMoreElements())
			{
				this._hataBildir(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.MessageKey063);
			}
			// For example, a relative name "cn=x" with base "o=y" gives "cn=x,o=y".
			return new java.lang.StringBuilder().append(n.getName()).append(",").append(this.mAramaNoktasi).ToString();
		}
		
		/// <summary>
		/// Same filter as getTKAbyEmail, but collects every match; a failed search leaves the list
		/// empty.
		/// </summary>
		public virtual java.util.List getTKAsbyEmail(System.String aEmail)
		{
			java.util.ArrayList n = new java.util.ArrayList();
			java.util.Enumeration o = this.search(new java.lang.StringBuilder().append(this.normalizeAttrName(constants[4])).append("=").append(this.escapeFilterValue(aEmail)).ToString());
			if ((System.Object) o != null)
			{
				while (o.hasMoreElements())
				{
					javax.naming.directory.SearchResult q = (javax.naming.directory.SearchResult) o.nextElement();
					n.add((System.Object) new java.lang.StringBuilder().append(q.getName()).append(",").append(this.mAramaNoktasi).ToString());
				}
			}
			return n;
		}
		
		/// <summary>
		/// Returns null when the search fails, otherwise the full names of all matches in
		/// enumeration order. The loop fills the array from its end, which keeps that order.
		/// </summary>
		public virtual System.String[] getKSMSMList()
		{
			java.util.Vector n = new java.util.Vector();
			java.util.Enumeration o = this.search(new java.lang.StringBuilder().append(this.normalizeAttrName(constants[10])).append(constants[3]).ToString());
			if ((System.Object) o == null)
			{
				return (System.String[]) null;
			}
			javax.naming.directory.SearchResult p;
			while (o.hasMoreElements())
			{
				p = (javax.naming.directory.SearchResult) o.nextElement();
				n.add((System.Object) p.getName());
			}
			System.String[] q = new System.String[n.size()];
			for (int r = n.size() - 1; r >= 0; r--)
			{
				q[r] = new java.lang.StringBuilder().append((System.String) n.elementAt(r)).append(",").append(this.mAramaNoktasi).ToString();
			}
			return q;
		}
		
		/// <summary>
		/// Runs a one-level search directly under aTka and returns two parallel arrays: the full
		/// child names and, at the same index, the upper-cased string form of each child's
		/// attribute. A table default is used when the attribute is missing. A failed search yields
		/// two empty arrays.
		/// </summary>
		public virtual System.String[][] getEntryListesiVeObjectcls(System.String aTka)
		{
			java.util.Vector n = new java.util.Vector();
			java.util.Vector o = new java.util.Vector();
			java.util.Enumeration p = this.doSearch(aTka, new java.lang.StringBuilder().append(this.normalizeAttrName(constants[2])).append(constants[3]).ToString(), oneLevelControls);
			javax.naming.directory.SearchResult s;
			javax.naming.directory.Attribute t;
			System.String u;
			if ((System.Object) p != null)
			{
				while (p.hasMoreElements())
				{
					s = (javax.naming.directory.SearchResult) p.nextElement();
					n.add((System.Object) s.getName());
					t = s.getAttributes().get(this.normalizeAttrName(constants[2]));
					if ((System.Object) t == null)
					{
						u = constants[1];
					}
					else
					{
						u = java.lang.String.instancehelper_toUpperCase(t.ToString(), new java.util.Locale(constants[0]));
					}
					o.add((System.Object) u);
				}
			}
			System.String[] v = new System.String[n.size()];
			System.String[] w = new System.String[o.size()];
			for (int x = n.size() - 1; x >= 0; x--)
			{
				v[x] = new java.lang.StringBuilder().append((System.String) n.elementAt(x)).append(",").append(aTka).ToString();
				w[x] = (System.String) o.elementAt(x);
			}
			return new System.String[][]{ v, w};
		}
		
		public virtual bool isTKAPresent(System.String aTka)
		{
			// The text before the first comma becomes the filter, so "cn=a,o=b" searches for
			// "cn=a" at object scope on the entry itself.
			int m = java.lang.String.instancehelper_indexOf(aTka, ",");
			System.String n;
			if (m >= 0)
			{
				n = java.lang.String.instancehelper_substring(aTka, 0, m);
			}
			else
			{
				n = aTka;
			}
			try
			{
				// The result of hasMore is ignored: the entry counts as present whenever the
				// search completes without a NamingException.
				base.mConnection.search(aTka, this.escapeFilterValue(n), objectControls).hasMore();
				return true;
			}
			catch (javax.naming.NamingException)
			{
				return false;
			}
			catch (System.Exception ex)
			{
				java.lang.NullPointerException npe = asNullPointer(ex);
				if (npe == null)
				{
					throw;
				}
				this._hataBildir(npe, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil.onq);
				return false;
			}
		}
		
		/// <summary>
		/// Base64-decodes each certificate and then delegates to the byte-array overload. An entry
		/// whose decoding throws a Java exception becomes null, so its flag stays false; other
		/// exceptions are rethrown.
		/// </summary>
		public virtual bool[] isUserCertPresent(System.String aTka, System.String[] aCers)
		{
			if (aCers == null)
			{
				return (bool[]) null;
			}
			byte[][] n = new byte[aCers.Length][];
			for (int o = 0; o < n.Length; o++)
			{
				try
				{
					n[o] = tr.gov.galrebex.renvevik.raldevia.api.common.util.Base64.decode(aCers[o]);
				}
				catch (System.Exception ex)
				{
					if (IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
					{
						throw;
					}
					n[o] = null;
				}
			}
			return this.isUserCertPresent(aTka, n);
		}
		
		/// <summary>
		/// Yields the exception as a Java NullPointerException, or null if it is not one. Callers
		/// use this to report null pointer failures and to rethrow everything else.
		/// </summary>
		private static java.lang.NullPointerException asNullPointer(System.Exception aException)
		{
			return IKVM.Runtime.ByteCodeHelper.MapException<java.lang.NullPointerException>(aException, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
		}
		
		/// <summary>
		/// XORs each character with a key that repeats in a cycle of five by index, then interns
		/// the resulting string.
		/// </summary>
		private static System.String decode(System.String aEncoded)
		{
			char[] chars = aEncoded.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0: 
						key = 86;
						break;

					case 1: 
						key = 57;
						break;

					case 2: 
						key = 114;
						break;

					case 3: 
						key = 1;
						break;

					default: 
						key = 115;
						break;
				}
				chars[index] = (char) (chars[index] ^ key);
			}
			return System.String.Intern(new System.String(chars));
		}
		
		/// <summary>
		/// Fills the constants table and creates the three controls; their scopes are set later by
		/// the instance constructor.
		/// </summary>
		static SearchDirectory()
		{
			System.String[] values = new System.String[12];
			values[0] = decode("\u0003j");
			values[1] = decode("\u0012l?L*");
			values[2] = decode("");
			values[3] = decode("k\u0013");
			values[4] = decode(";X\u001Bm");
			values[5] = decode("#J\u0017s03K\u0006");
			values[6] = decode("\n\u000BJ");
			values[7] = decode("\n\u000C\u0011");
			values[8] = decode("\n\u000B\u0013");
			values[9] = decode("\n\u000BK");
			values[10] = decode("");
			values[11] = decode("");
			constants = values;
			subtreeControls = new javax.naming.directory.SearchControls();
			objectControls = new javax.naming.directory.SearchControls();
			oneLevelControls = new javax.naming.directory.SearchControls();
		}
	}
}
