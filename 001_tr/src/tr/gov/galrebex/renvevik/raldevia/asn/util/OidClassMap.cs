/*
 * Maps ASN.1 object identifiers to classes through two parallel vectors that Add fills together.
 * FindClass scans them in insertion order and returns the class at the first matching index, or
 * null.
 */
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	internal class OidClassMap : java.lang.Object
	{
		/// <summary>
		/// Entry i here pairs with entry i in classes, and Add is the only writer, so both stay the
		/// same length.
		/// </summary>
		private java.util.Vector oids;

		private java.util.Vector classes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OidClassMap()
		{
			this.oids = new java.util.Vector();
			this.classes = new java.util.Vector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Add(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier oid, java.lang.Class type)
		{
			this.oids.add(oid);
			this.classes.add(type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.lang.Class FindClass(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier oid)
		{
			int index = 0;
			while (index < this.oids.size())
			{
				if (((com.garlabex.asn1j.runtime.Asn1Type)(com.garlabex.asn1j.runtime.Asn1ObjectIdentifier)this.oids.get(index)).equals(oid))
				{
					return (java.lang.Class)this.classes.get(index);
				}
				index++;
			}
			return null;
		}
	}
}
