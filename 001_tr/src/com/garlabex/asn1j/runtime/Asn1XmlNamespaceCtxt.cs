/*
 * Keeps a namespace context as two maps held in step: uriByPrefix maps each prefix to its URI, and
 * prefixesByUri maps each URI to a sorted set of its non-empty prefixes. addNamespace updates both
 * maps and the lookup methods read them. getPrefix and addUniquePrefix create a binding named ns,
 * ns2, ns3 and so on when a URI has no prefix yet. The constructor binds the empty default prefix
 * to the empty URI, so a default entry is always present.
 */
namespace com.garlabex.asn1j.runtime
{
	using System;

	public class Asn1XmlNamespaceCtxt : global::java.lang.Object
	{

		public const string DEFAULT_NS_PREFIX = "";

		public const string NULL_NS_URI = "";

		private global::java.util.Map uriByPrefix;

		private global::java.util.Map prefixesByUri;

		public virtual global::java.util.Set prefixes()
		{
			// The returned view is read-only and includes the default empty prefix.
			return global::java.util.Collections.unmodifiableSet(this.uriByPrefix.keySet());
		}

		public virtual string getNamespaceURI(string str)
		{
			string uri;
			// An unbound prefix yields the empty URI rather than null.
			uri = (string)this.uriByPrefix.@get(str);
			if (uri == null)
			{
				return "";
			}
			return uri;
		}

		public virtual string addNamespace(string str1, string str2)
		{
			// The arguments are the URI first, then the prefix. The default empty prefix is never
			// entered in the reverse map.
			if (!global::java.lang.String.instancehelper_equals("", str2))
			{
				global::java.util.Set prefixSet;
				prefixSet = (global::java.util.Set)this.prefixesByUri.@get(str1);
				if (prefixSet == null)
				{
					prefixSet = new global::java.util.TreeSet();
					this.prefixesByUri.put(str1, prefixSet);
				}
				prefixSet.add(str2);
			}
			string previousUri;
			// put returns the URI the prefix was bound to before, and a prefix with no earlier
			// binding returns the empty string.
			previousUri = (string)this.uriByPrefix.put(str2, str1);
			if (previousUri == null)
			{
				return "";
			}
			// When a prefix moves to another URI it is removed from the old URI's set, so reverse
			// lookups no longer return it. For example, binding ns to A and then to B leaves ns
			// only in B's set and returns A.
			if (!global::java.lang.String.instancehelper_equals("", str2) && !global::java.lang.String.instancehelper_equals(previousUri, str1))
			{
				global::java.util.Set previousSet;
				previousSet = (global::java.util.Set)this.prefixesByUri.@get(previousUri);
				previousSet.remove(str2);
			}
			return previousUri;
		}

		public virtual bool isDefaultNamespaceURI(string str)
		{
			return global::java.lang.Object.instancehelper_equals(this.uriByPrefix.@get(""), str);
		}

		public virtual string addUniquePrefix(string str)
		{
			bool singlePass = false;
			if (!this.uriByPrefix.containsKey("ns"))
			{
				this.addNamespace(str, "ns");
				return "ns";
			}
			global::java.lang.StringBuffer buffer;
			buffer = new global::java.lang.StringBuffer("ns");
			int counter;
			counter = 2;
			do
			{
				if (counter > int.MaxValue)
				{
					break;
				}
				// Truncating back to the two-letter stem before appending the counter gives ns2,
				// ns3 and so on; with ns and ns2 taken, ns3 is bound and returned.
				buffer.delete(2, int.MaxValue);
				buffer.append(counter);
				string candidate;
				candidate = buffer.toString();
				if (!this.uriByPrefix.containsKey(candidate))
				{
					this.addNamespace(str, candidate);
					return candidate;
				}
				counter++;
			}
			while (!singlePass);
			return null;
		}

		public Asn1XmlNamespaceCtxt()
			: base()
		{
			this.uriByPrefix = new global::java.util.HashMap();
			this.prefixesByUri = new global::java.util.HashMap();
			this.uriByPrefix.put("", "");
		}

		public virtual string getExistingPrefix(string str)
		{
			if (this.isDefaultNamespaceURI(str))
			{
				return "";
			}
			global::java.util.SortedSet prefixSet;
			prefixSet = (global::java.util.SortedSet)this.prefixesByUri.@get(str);
			if (prefixSet == null || prefixSet.isEmpty())
			{
				return null;
			}
			// A TreeSet orders prefixes as strings, so the first one is the lexicographically
			// smallest, for example ns10 before ns2.
			return (string)prefixSet.first();
		}

		public virtual string getPrefix(string str)
		{
			global::java.util.SortedSet prefixSet;
			prefixSet = (global::java.util.SortedSet)this.prefixesByUri.@get(str);
			if (prefixSet == null || prefixSet.isEmpty())
			{
				// Unlike getExistingPrefix, this does not check the default namespace, and it
				// creates a new prefix when the URI has none.
				return this.addUniquePrefix(str);
			}
			return (string)prefixSet.first();
		}
	}
}
