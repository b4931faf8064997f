// Stand-in for javax.naming.directory (DirContext, InitialDirContext, attributes, search and modification types, directory exceptions) over Novell.Directory.Ldap.
using System.Collections.Generic;
using System.Runtime.Serialization;
using IKVM.Attributes;
using Novell.Directory.Ldap;

namespace javax.naming.directory
{
	/// <summary>javax.naming.directory.DirContext: the directory calls the tools make.</summary>
	public interface DirContext : Context
	{
		[Throws(new string[] { "javax.naming.NamingException" })]
		NamingEnumeration search(string name, string filter, SearchControls cons);

		[Throws(new string[] { "javax.naming.NamingException" })]
		Attributes getAttributes(string name, string[] attrIds);

		[Throws(new string[] { "javax.naming.NamingException" })]
		void modifyAttributes(string name, ModificationItem[] mods);

		[Throws(new string[] { "javax.naming.NamingException" })]
		DirContext createSubcontext(string name, Attributes attrs);
	}

	/// <summary>javax.naming.directory.Attribute: an attribute id with its values (String or byte[]).</summary>
	public interface Attribute
	{
		string getID();

		[Throws(new string[] { "javax.naming.NamingException" })]
		object get();

		[Throws(new string[] { "javax.naming.NamingException" })]
		object get(int ix);

		bool add(object attrVal);

		int size();
	}

	/// <summary>javax.naming.directory.Attributes: a set of attributes.</summary>
	public interface Attributes
	{
		Attribute get(string attrID);

		Attribute put(string attrID, object val);

		Attribute put(Attribute attr);

		int size();

		bool isCaseIgnored();
	}

	public class BasicAttribute : java.lang.Object, Attribute
	{
		protected internal string attrID;
		private readonly List<object> values = new List<object>();

		public BasicAttribute(string id)
		{
			attrID = id;
		}

		public BasicAttribute(string id, object value) : this(id)
		{
			values.Add(value);
		}

		public virtual string getID() { return attrID; }

		public virtual object get()
		{
			if (values.Count == 0) throw new java.util.NoSuchElementException("Attribute " + attrID + " has no value");
			return values[0];
		}

		public virtual object get(int ix) { return values[ix]; }

		/// <summary>Adds a value unless an equal one is there (byte arrays compare by content).</summary>
		public virtual bool add(object attrVal)
		{
			foreach (object v in values)
			{
				if (SameValue(v, attrVal)) return false;
			}
			values.Add(attrVal);
			return true;
		}

		public virtual int size() { return values.Count; }

		internal static bool SameValue(object a, object b)
		{
			if (a is byte[] x && b is byte[] y)
			{
				if (x.Length != y.Length) return false;
				for (int i = 0; i < x.Length; i++) if (x[i] != y[i]) return false;
				return true;
			}
			return Equals(a, b);
		}

		/// <summary>"id: value1, value2", as the Java class prints itself.</summary>
		public override string toString()
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder(attrID).Append(": ");
			if (values.Count == 0) return text.Append("No values").ToString();
			for (int i = 0; i < values.Count; i++)
			{
				if (i > 0) text.Append(", ");
				text.Append(values[i] == null ? "null" : java.lang.Object.instancehelper_toString(values[i]));
			}
			return text.ToString();
		}
	}

	public class BasicAttributes : java.lang.Object, Attributes
	{
		private readonly bool ignoreCase;
		private readonly List<Attribute> attributes = new List<Attribute>();

		public BasicAttributes() : this(false) { }

		public BasicAttributes(bool ignoreCase)
		{
			this.ignoreCase = ignoreCase;
		}

		public virtual bool isCaseIgnored() { return ignoreCase; }

		public virtual int size() { return attributes.Count; }

		private int IndexOf(string id)
		{
			for (int i = 0; i < attributes.Count; i++)
			{
				if (string.Equals(attributes[i].getID(), id, ignoreCase ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal)) return i;
			}
			return -1;
		}

		public virtual Attribute get(string attrID)
		{
			int i = IndexOf(attrID);
			return i < 0 ? null : attributes[i];
		}

		public virtual Attribute put(string attrID, object val)
		{
			return put(new BasicAttribute(attrID, val));
		}

		/// <summary>Puts the attribute in place of one with the same id; returns the one replaced.</summary>
		public virtual Attribute put(Attribute attr)
		{
			int i = IndexOf(attr.getID());
			if (i < 0)
			{
				attributes.Add(attr);
				return null;
			}
			Attribute old = attributes[i];
			attributes[i] = attr;
			return old;
		}

		internal IEnumerable<Attribute> All { get { return attributes; } }

		public override string toString()
		{
			if (attributes.Count == 0) return "No attributes";
			System.Text.StringBuilder text = new System.Text.StringBuilder("{");
			foreach (Attribute a in attributes) text.Append(a).Append("; ");
			return text.Append("}").ToString();
		}
	}

	public class ModificationItem : java.lang.Object
	{
		private readonly int mod_op;
		private readonly Attribute attr;

		public ModificationItem(int mod_op, Attribute attr)
		{
			if (mod_op != DirContextConstants.ADD_ATTRIBUTE && mod_op != DirContextConstants.REPLACE_ATTRIBUTE && mod_op != DirContextConstants.REMOVE_ATTRIBUTE)
			{
				throw new java.lang.IllegalArgumentException("Invalid modification code " + mod_op);
			}
			if (attr == null) throw new java.lang.IllegalArgumentException("Must specify non-null attribute for modification");
			this.mod_op = mod_op;
			this.attr = attr;
		}

		public virtual int getModificationOp() { return mod_op; }

		public virtual Attribute getAttribute() { return attr; }
	}

	/// <summary>The modification codes of DirContext (ADD_ATTRIBUTE 1, REPLACE_ATTRIBUTE 2, REMOVE_ATTRIBUTE 3).</summary>
	internal static class DirContextConstants
	{
		internal const int ADD_ATTRIBUTE = 1;
		internal const int REPLACE_ATTRIBUTE = 2;
		internal const int REMOVE_ATTRIBUTE = 3;
	}

	public class SearchControls : java.lang.Object
	{
		public const int OBJECT_SCOPE = 0;
		public const int ONELEVEL_SCOPE = 1;
		public const int SUBTREE_SCOPE = 2;

		private int scope = ONELEVEL_SCOPE;
		private string[] returningAttributes;

		public SearchControls() { }

		public virtual void setSearchScope(int scope) { this.scope = scope; }

		public virtual int getSearchScope() { return scope; }

		public virtual void setReturningAttributes(string[] attrs) { returningAttributes = attrs; }

		public virtual string[] getReturningAttributes() { return returningAttributes; }
	}

	public class SearchResult : java.lang.Object
	{
		private readonly string name;
		private readonly string fullName;
		private readonly Attributes attrs;

		public SearchResult(string name, object obj, Attributes attrs)
		{
			this.name = name;
			this.attrs = attrs;
		}

		internal SearchResult(string name, string fullName, Attributes attrs) : this(name, (object)null, attrs)
		{
			this.fullName = fullName;
		}

		/// <summary>The name relative to the base of the search ("" for the base itself).</summary>
		public virtual string getName() { return name; }

		public virtual string getNameInNamespace() { return fullName; }

		public virtual Attributes getAttributes() { return attrs; }

		public override string toString() { return name + ": " + attrs; }
	}

	/// <summary>
	/// javax.naming.directory.InitialDirContext for ldap:// provider URLs: connects and binds with Novell.Directory.Ldap.
	/// Names are distinguished names, relative to the DN in the provider URL when it has one.
	/// </summary>
	public class InitialDirContext : java.lang.Object, DirContext
	{
		internal const string PROVIDER_URL = "java.naming.provider.url";
		internal const string SECURITY_PRINCIPAL = "java.naming.security.principal";
		internal const string SECURITY_CREDENTIALS = "java.naming.security.credentials";
		internal const string BINARY_ATTRIBUTES = "java.naming.ldap.attributes.binary";

		/// <summary>Attributes whose values come back as byte[] (the Java LDAP provider's list, plus ";binary" names).</summary>
		private static readonly string[] DefaultBinary =
		{
			"userpassword", "userpkcs12", "usercertificate", "cacertificate", "authorityrevocationlist", "certificaterevocationlist",
			"crosscertificatepair", "deltarevocationlist", "jpegphoto", "photo", "personalsignature", "audio", "x500uniqueidentifier",
			"supportedalgorithms", "usersmimecertificate", "javaserializeddata", "thumbnailphoto", "thumbnaillogo", "objectguid", "objectsid"
		};

		private readonly LdapConnection connection;
		private readonly string baseDn;
		private readonly HashSet<string> binary = new HashSet<string>(DefaultBinary, System.StringComparer.OrdinalIgnoreCase);

		[Throws(new string[] { "javax.naming.NamingException" })]
		public InitialDirContext(java.util.Hashtable environment)
		{
			string url = environment == null ? null : environment.get(PROVIDER_URL) as string;
			if (url == null) throw new NamingException("No provider URL (" + PROVIDER_URL + ") in the environment");
			string principal = environment.get(SECURITY_PRINCIPAL) as string;
			object credentials = environment.get(SECURITY_CREDENTIALS);
			string extraBinary = environment.get(BINARY_ATTRIBUTES) as string;
			if (extraBinary != null)
			{
				foreach (string id in extraBinary.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)) binary.Add(id);
			}
			System.Uri uri;
			try
			{
				uri = new System.Uri(url);
			}
			catch (System.UriFormatException e)
			{
				throw new NamingException("Bad provider URL " + url, e);
			}
			if (!string.Equals(uri.Scheme, "ldap", System.StringComparison.OrdinalIgnoreCase))
			{
				throw new NamingException("Unsupported provider URL " + url);
			}
			baseDn = System.Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/'));
			connection = new LdapConnection();
			System.GC.SuppressFinalize(connection);
			System.GC.SuppressFinalize(NovellField(connection, "conn"));
			try
			{
				connection.Connect(uri.Host, uri.Port > 0 ? uri.Port : 389);
				string password = credentials is byte[] bytes ? System.Text.Encoding.UTF8.GetString(bytes) : credentials as string;
				if (!string.IsNullOrEmpty(principal))
				{
					connection.Bind(3, principal, password ?? "");
				}
			}
			catch (LdapException e)
			{
				try { Disconnect(connection); } catch (System.Exception) { }
				throw Translate(e, null);
			}
			catch (System.Exception e) when (!(e is NamingException))
			{
				throw new CommunicationException(url + ": " + e.Message, e);
			}
		}

		private InitialDirContext(InitialDirContext parent, string baseDn)
		{
			connection = parent.connection;
			binary = parent.binary;
			this.baseDn = baseDn;
		}

		private string Full(string name)
		{
			if (string.IsNullOrEmpty(name)) return baseDn;
			if (string.IsNullOrEmpty(baseDn)) return name;
			return name + "," + baseDn;
		}

		/// <summary>The name of dn relative to searchBase.</summary>
		private static string Relative(string dn, string searchBase)
		{
			if (string.IsNullOrEmpty(searchBase)) return dn;
			if (string.Equals(dn, searchBase, System.StringComparison.OrdinalIgnoreCase)) return "";
			string suffix = "," + searchBase;
			if (dn.EndsWith(suffix, System.StringComparison.OrdinalIgnoreCase)) return dn.Substring(0, dn.Length - suffix.Length);
			string spaced = ", " + searchBase;
			if (dn.EndsWith(spaced, System.StringComparison.OrdinalIgnoreCase)) return dn.Substring(0, dn.Length - spaced.Length);
			return dn;
		}

		/// <summary>Maps an LDAP result code to the naming exception the Java provider throws for it.</summary>
		private static NamingException Translate(LdapException e, string name)
		{
			string message = "[LDAP: error code " + e.ResultCode + " - " + (e.LdapErrorMessage ?? e.Message) + "]" + (name == null ? "" : " " + name);
			switch (e.ResultCode)
			{
				case LdapException.NO_SUCH_OBJECT: return new NameNotFoundException(message, e);
				case LdapException.ENTRY_ALREADY_EXISTS: return new NameAlreadyBoundException(message, e);
				case LdapException.INSUFFICIENT_ACCESS_RIGHTS: return new NoPermissionException(message, e);
				case LdapException.INVALID_CREDENTIALS:
				case LdapException.INAPPROPRIATE_AUTHENTICATION: return new AuthenticationException(message, e);
				case LdapException.ATTRIBUTE_OR_VALUE_EXISTS: return new AttributeInUseException(message, e);
				case LdapException.NO_SUCH_ATTRIBUTE: return new NoSuchAttributeException(message, e);
				case LdapException.INVALID_ATTRIBUTE_SYNTAX: return new InvalidAttributeValueException(message, e);
				case LdapException.UNDEFINED_ATTRIBUTE_TYPE: return new InvalidAttributesException(message, e);
				case LdapException.OBJECT_CLASS_VIOLATION:
				case LdapException.NAMING_VIOLATION:
				case LdapException.NOT_ALLOWED_ON_RDN:
				case LdapException.OBJECT_CLASS_MODS_PROHIBITED: return new SchemaViolationException(message, e);
				case LdapException.NOT_ALLOWED_ON_NONLEAF: return new ContextNotEmptyException(message, e);
				case LdapException.FILTER_ERROR: return new InvalidSearchFilterException(message, e);
				case LdapException.CONNECT_ERROR:
				case LdapException.SERVER_DOWN: return new CommunicationException(message, e);
				default: return new NamingException(message, e);
			}
		}

		private object Value(string id, LdapAttribute attribute, int index)
		{
			if (binary.Contains(id) || binary.Contains(LdapAttribute.getBaseName(id)) || id.EndsWith(";binary", System.StringComparison.OrdinalIgnoreCase))
			{
				sbyte[] signed = attribute.ByteValueArray[index];
				byte[] bytes = new byte[signed.Length];
				System.Buffer.BlockCopy(signed, 0, bytes, 0, signed.Length);
				return bytes;
			}
			return attribute.StringValueArray[index];
		}

		private Attributes ToAttributes(LdapEntry entry)
		{
			BasicAttributes result = new BasicAttributes(true);
			foreach (object item in entry.getAttributeSet())
			{
				LdapAttribute attribute = (LdapAttribute)item;
				BasicAttribute converted = new BasicAttribute(attribute.Name);
				int count = attribute.ByteValueArray.Length;
				for (int i = 0; i < count; i++) converted.add(Value(attribute.Name, attribute, i));
				result.put(converted);
			}
			return result;
		}

		private static LdapAttribute ToLdap(Attribute attribute)
		{
			LdapAttribute converted = new LdapAttribute(attribute.getID());
			for (int i = 0; i < attribute.size(); i++)
			{
				object value = attribute.get(i);
				if (value is byte[] bytes)
				{
					sbyte[] signed = new sbyte[bytes.Length];
					System.Buffer.BlockCopy(bytes, 0, signed, 0, bytes.Length);
					converted.addValue(signed);
				}
				else
				{
					converted.addValue(value == null ? "" : java.lang.Object.instancehelper_toString(value));
				}
			}
			return converted;
		}

		/// <summary>Runs the search at once and returns its results; a filter without parentheses gets them, as in Java.</summary>
		public virtual NamingEnumeration search(string name, string filter, SearchControls cons)
		{
			if (filter == null) throw new InvalidSearchFilterException("null filter");
			string trimmed = filter.Trim();
			if (!trimmed.StartsWith("(")) trimmed = "(" + trimmed + ")";
			string searchBase = Full(name);
			SearchControls controls = cons ?? new SearchControls();
			int scope;
			switch (controls.getSearchScope())
			{
				case SearchControls.OBJECT_SCOPE: scope = LdapConnection.SCOPE_BASE; break;
				case SearchControls.ONELEVEL_SCOPE: scope = LdapConnection.SCOPE_ONE; break;
				case SearchControls.SUBTREE_SCOPE: scope = LdapConnection.SCOPE_SUB; break;
				default: throw new InvalidSearchControlsException("Invalid search scope " + controls.getSearchScope());
			}
			List<object> results = new List<object>();
			try
			{
				LdapSearchResults found = connection.Search(searchBase, scope, trimmed, controls.getReturningAttributes(), false);
				while (found.hasMore())
				{
					LdapEntry entry = found.next();
					results.Add(new SearchResult(Relative(entry.DN, searchBase), entry.DN, ToAttributes(entry)));
				}
			}
			catch (LdapException e)
			{
				throw Translate(e, searchBase);
			}
			return new ListEnumeration(results);
		}

		public virtual Attributes getAttributes(string name, string[] attrIds)
		{
			string dn = Full(name);
			try
			{
				LdapSearchResults found = connection.Search(dn, LdapConnection.SCOPE_BASE, "(objectClass=*)", attrIds, false);
				if (!found.hasMore()) throw new NameNotFoundException(dn);
				return ToAttributes(found.next());
			}
			catch (LdapException e)
			{
				throw Translate(e, dn);
			}
		}

		public virtual void modifyAttributes(string name, ModificationItem[] mods)
		{
			string dn = Full(name);
			LdapModification[] converted = new LdapModification[mods.Length];
			for (int i = 0; i < mods.Length; i++)
			{
				int op;
				switch (mods[i].getModificationOp())
				{
					case DirContextConstants.ADD_ATTRIBUTE: op = LdapModification.ADD; break;
					case DirContextConstants.REPLACE_ATTRIBUTE: op = LdapModification.REPLACE; break;
					default: op = LdapModification.DELETE; break;
				}
				converted[i] = new LdapModification(op, ToLdap(mods[i].getAttribute()));
			}
			try
			{
				connection.Modify(dn, converted);
			}
			catch (LdapException e)
			{
				throw Translate(e, dn);
			}
		}

		public virtual DirContext createSubcontext(string name, Attributes attrs)
		{
			string dn = Full(name);
			LdapAttributeSet set = new LdapAttributeSet();
			if (attrs is BasicAttributes basic)
			{
				foreach (Attribute attribute in basic.All) set.Add(ToLdap(attribute));
			}
			else if (attrs != null)
			{
				throw new NamingException("Unsupported attribute set " + attrs.GetType());
			}
			try
			{
				connection.Add(new LdapEntry(dn, set));
			}
			catch (LdapException e)
			{
				throw Translate(e, dn);
			}
			return new InitialDirContext(this, dn);
		}

		/// <summary>Deletes the entry; as in Java, an absent last component is no error when its parent exists.</summary>
		public virtual void unbind(string name)
		{
			string dn = Full(name);
			try
			{
				connection.Delete(dn);
			}
			catch (LdapException e)
			{
				if (e.ResultCode == LdapException.NO_SUCH_OBJECT)
				{
					int comma = dn.IndexOf(',');
					string parent = comma < 0 ? "" : dn.Substring(comma + 1).Trim();
					if (e.MatchedDN != null && string.Equals(e.MatchedDN.Replace(" ", ""), parent.Replace(" ", ""), System.StringComparison.OrdinalIgnoreCase)) return;
				}
				throw Translate(e, dn);
			}
		}

		public virtual void close()
		{
			try
			{
				if (connection.Connected) Disconnect(connection);
			}
			catch (LdapException e)
			{
				throw Translate(e, null);
			}
		}

		// Novell's Disconnect, and its finalizers for a connection left open, abort the reader thread, and mono can crash
		// while that thread handles the abort. Shutting the socket down instead lets the reader see the end of the stream
		// and stop on its own, marking the connection closed; Disconnect then aborts nothing. The finalizers are off.
		private static void Disconnect(LdapConnection connection)
		{
			System.Threading.Thread reader = (System.Threading.Thread)NovellField(NovellField(connection, "conn"), "reader");
			try
			{
				ShutdownSocket(connection);
				reader?.Join(10000);
			}
			finally
			{
				connection.Disconnect();
			}
		}

		private static void ShutdownSocket(LdapConnection connection)
		{
			((System.Net.Sockets.TcpClient)NovellField(NovellField(connection, "conn"), "socket"))?.Client.Shutdown(System.Net.Sockets.SocketShutdown.Both);
		}

		private static object NovellField(object owner, string name)
		{
			return owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
		}

		~InitialDirContext()
		{
			try
			{
				ShutdownSocket(connection);
			}
			catch (System.Exception)
			{
			}
		}

		private sealed class ListEnumeration : java.lang.Object, NamingEnumeration
		{
			private readonly List<object> items;
			private int position;

			internal ListEnumeration(List<object> items) { this.items = items; }

			public bool hasMore() { return position < items.Count; }

			public object next()
			{
				if (position >= items.Count) throw new java.util.NoSuchElementException();
				return items[position++];
			}

			public void close() { position = items.Count; }

			public bool hasMoreElements() { return hasMore(); }

			public object nextElement() { return next(); }
		}
	}

	[global::System.Serializable]
	public class AttributeInUseException : NamingException
	{
		public AttributeInUseException() { }
		public AttributeInUseException(string explanation) : base(explanation) { }
		[HideFromJava] public AttributeInUseException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected AttributeInUseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class NoSuchAttributeException : NamingException
	{
		public NoSuchAttributeException() { }
		public NoSuchAttributeException(string explanation) : base(explanation) { }
		[HideFromJava] public NoSuchAttributeException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected NoSuchAttributeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidSearchFilterException : NamingException
	{
		public InvalidSearchFilterException() { }
		public InvalidSearchFilterException(string explanation) : base(explanation) { }
		[HideFromJava] public InvalidSearchFilterException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected InvalidSearchFilterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidSearchControlsException : NamingException
	{
		public InvalidSearchControlsException() { }
		public InvalidSearchControlsException(string explanation) : base(explanation) { }
		[HideFromJava] public InvalidSearchControlsException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected InvalidSearchControlsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class SchemaViolationException : NamingException
	{
		public SchemaViolationException() { }
		public SchemaViolationException(string explanation) : base(explanation) { }
		[HideFromJava] public SchemaViolationException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected SchemaViolationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidAttributesException : NamingException
	{
		public InvalidAttributesException() { }
		public InvalidAttributesException(string explanation) : base(explanation) { }
		[HideFromJava] public InvalidAttributesException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected InvalidAttributesException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[global::System.Serializable]
	public class InvalidAttributeValueException : NamingException
	{
		public InvalidAttributeValueException() { }
		public InvalidAttributeValueException(string explanation) : base(explanation) { }
		[HideFromJava] public InvalidAttributeValueException(string explanation, global::System.Exception cause) : base(explanation, cause) { }
		[HideFromJava] protected InvalidAttributeValueException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
