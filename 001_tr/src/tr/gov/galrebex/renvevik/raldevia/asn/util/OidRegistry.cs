/*
 * Registers uppercased names against an object identifier and a class, then looks either up by
 * name or by identifier. Name lookups use two hashtables. Identifier lookups scan parallel vectors
 * for the first matching name, then read that name's class from the hashtable.
 */
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	internal class OidRegistry : java.lang.Object
	{
		private java.util.Hashtable oidsByName;

		private java.util.Hashtable classesByName;

		private java.util.Vector oids;

		private java.util.Vector names;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string FindNameByOid(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier oid)
		{
			int index = 0;
			while (index < oids.size())
			{
				if (((com.garlabex.asn1j.runtime.Asn1Type)(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier)oids.get(index)).equals(oid))
				{
					return (string)names.get(index);
				}
				index++;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OidRegistry()
		{
			this.oidsByName = new java.util.Hashtable();
			this.classesByName = new java.util.Hashtable();
			this.oids = new java.util.Vector();
			this.names = new java.util.Vector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Register(string name, com.garlabex.asn1j.runtime.Asn1ObjectIdentifier oid, java.lang.Class type)
		{
			// Uppercasing with Locale.US here and in each getter lets lookups match a name in any
			// case.
			string text = java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.US);
			this.oidsByName.put(text, oid);
			this.classesByName.put(text, type);
			// The vectors only grow, so a name registered twice stays listed twice, while the
			// hashtables keep just its latest oid and class.
			this.oids.add(oid);
			this.names.add(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.garlabex.asn1j.runtime.Asn1ObjectIdentifier GetOidByName(string name)
		{
			return (com.garlabex.asn1j.runtime.Asn1ObjectIdentifier)this.oidsByName.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.US));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.lang.Class GetClassByName(string name)
		{
			return (java.lang.Class)this.classesByName.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.US));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.lang.Class GetClassByOid(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier oid)
		{
			string name = this.FindNameByOid(oid);
			if (name == null)
			{
				return null;
			}
			// For example, if names A and then B share one oid, this returns A's class.
			return (java.lang.Class)this.classesByName.get(name);
		}
	}
}
