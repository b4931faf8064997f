// Stand-in for java.util.ResourceBundle / ListResourceBundle / PropertyResourceBundle: Java's candidate-locale lookup over classes found by their Java names.
using java.lang;

namespace java.util
{
	public abstract class ResourceBundle : java.lang.Object
	{
		protected internal ResourceBundle parent;
		private Locale locale;
		private static readonly global::System.Collections.Concurrent.ConcurrentDictionary<string, ResourceBundle> cache =
			new global::System.Collections.Concurrent.ConcurrentDictionary<string, ResourceBundle>();
		private static readonly ResourceBundle NONE = new PropertyResourceBundle(new Properties());

		protected ResourceBundle() { }

		protected abstract object handleGetObject(string key);
		public abstract Enumeration getKeys();

		protected internal virtual void setParent(ResourceBundle parent) { this.parent = parent; }
		public virtual Locale getLocale() { return locale; }
		public virtual string getBaseBundleName() { return null; }

		public object getObject(string key)
		{
			if (key == null) throw new NullPointerException();
			for (ResourceBundle b = this; b != null; b = b.parent)
			{
				object o = b.handleGetObject(key);
				if (o != null) return o;
			}
			throw new MissingResourceException("Can't find resource for bundle " + GetType().FullName + ", key " + key, GetType().FullName, key);
		}
		public string getString(string key) { return (string)getObject(key); }
		public string[] getStringArray(string key) { return (string[])getObject(key); }
		public virtual bool containsKey(string key)
		{
			if (key == null) throw new NullPointerException();
			for (ResourceBundle b = this; b != null; b = b.parent) if (b.handleKeySet().contains(key)) return true;
			return false;
		}
		protected virtual Set handleKeySet()
		{
			var s = new HashSet();
			for (Enumeration e = getKeys(); e.hasMoreElements();) { string k = (string)e.nextElement(); if (handleGetObject(k) != null) s.add(k); }
			return s;
		}
		public virtual Set keySet()
		{
			var s = new HashSet();
			for (ResourceBundle b = this; b != null; b = b.parent) s.addAll(b.handleKeySet());
			return s;
		}

		public static ResourceBundle getBundle(string baseName) { return getBundle(baseName, Locale.getDefault()); }
		public static ResourceBundle getBundle(string baseName, ikvm.@internal.CallerID caller) { return getBundle(baseName, Locale.getDefault()); }
		public static ResourceBundle getBundle(string baseName, Locale locale, ikvm.@internal.CallerID caller) { return getBundle(baseName, locale); }
		public static ResourceBundle getBundle(string baseName, Locale locale, ClassLoader loader) { return getBundle(baseName, locale); }

		public static ResourceBundle getBundle(string baseName, Locale locale)
		{
			if (baseName == null || locale == null) throw new NullPointerException();
			// Java's order: the requested locale's candidates, then the default locale's, then the base bundle
			var order = new global::System.Collections.Generic.List<Locale>();
			foreach (Locale c in candidates(locale)) if (c.toString().Length > 0) order.Add(c);
			if (!locale.equals(Locale.getDefault()))
				foreach (Locale c in candidates(Locale.getDefault())) if (c.toString().Length > 0) order.Add(c);
			order.Add(Locale.ROOT);
			foreach (Locale c in order)
			{
				ResourceBundle b = load(baseName, c);
				if (b != null && b != NONE) return b;
			}
			throw new MissingResourceException("Can't find bundle for base name " + baseName + ", locale " + locale, baseName + "_" + locale, "");
		}

		private static global::System.Collections.Generic.List<Locale> candidates(Locale l)
		{
			var r = new global::System.Collections.Generic.List<Locale>();
			if (l.getVariant().Length > 0) r.Add(new Locale(l.getLanguage(), l.getCountry(), l.getVariant()));
			if (l.getCountry().Length > 0) r.Add(new Locale(l.getLanguage(), l.getCountry()));
			if (l.getLanguage().Length > 0) r.Add(new Locale(l.getLanguage()));
			r.Add(Locale.ROOT);
			return r;
		}

		/// <summary>The bundle for exactly this locale with its parent chain (null/NONE when absent).</summary>
		private static ResourceBundle load(string baseName, Locale l)
		{
			string suffix = l.toString();
			string name = suffix.Length == 0 ? baseName : baseName + "_" + suffix;
			ResourceBundle b = cache.GetOrAdd(name, n => instantiate(n, baseName) ?? NONE);
			if (b == NONE) return NONE;
			if (b.locale == null)
			{
				lock (b)
				{
					if (b.locale == null)
					{
						b.locale = l;
						if (suffix.Length > 0 && b.parent == null)
						{
							var chain = candidates(l);
							for (int i = 1; i < chain.Count; i++)
							{
								ResourceBundle p = load(baseName, chain[i]);
								if (p != null && p != NONE) { b.parent = p; break; }
							}
						}
					}
				}
			}
			return b;
		}

		private static ResourceBundle instantiate(string name, string baseName)
		{
			try
			{
				Class c = Class.forName(name);
				if (typeof(ResourceBundle).IsAssignableFrom(c.type_())) return (ResourceBundle)c.newInstance();
			}
			catch (ClassNotFoundException) { }
			java.io.InputStream s = ClassLoader.getSystemClassLoader().getResourceAsStream(name.Replace('.', '/') + ".properties");
			if (s != null) { try { return new PropertyResourceBundle(s); } finally { s.close(); } }
			return null;
		}

		public static void clearCache() { cache.Clear(); }
	}

	public abstract class ListResourceBundle : ResourceBundle
	{
		private volatile HashMap lookup;
		protected ListResourceBundle() { }

		public abstract object[][] getContents();

		private HashMap table()
		{
			if (lookup != null) return lookup;
			lock (this)
			{
				if (lookup == null)
				{
					var m = new HashMap();
					object[][] c = getContents();
					foreach (object[] pair in c)
					{
						string key = (string)pair[0];
						object value = pair[1];
						if (key == null || value == null) throw new NullPointerException();
						m.put(key, value);
					}
					lookup = m;
				}
			}
			return lookup;
		}

		protected override object handleGetObject(string key)
		{
			if (key == null) throw new NullPointerException();
			return table().get(key);
		}
		public override Enumeration getKeys()
		{
			var keys = new LinkedHashSet(table().keySet());
			if (parent != null) for (Enumeration e = parent.getKeys(); e.hasMoreElements();) keys.add(e.nextElement());
			return Collections.enumeration(keys);
		}
		protected override Set handleKeySet() { return table().keySet(); }
	}

	public class PropertyResourceBundle : ResourceBundle
	{
		private readonly Properties props;
		public PropertyResourceBundle(java.io.InputStream stream) { props = new Properties(); props.load(new java.io.InputStreamReader(stream, "UTF-8")); }
		public PropertyResourceBundle(java.io.Reader reader) { props = new Properties(); props.load(reader); }
		internal PropertyResourceBundle(Properties p) { props = p; }
		protected override object handleGetObject(string key) { if (key == null) throw new NullPointerException(); return props.get(key); }
		public override Enumeration getKeys() { return props.keys(); }
	}
}
