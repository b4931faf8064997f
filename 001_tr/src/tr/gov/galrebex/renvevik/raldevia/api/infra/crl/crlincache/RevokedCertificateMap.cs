/*
 * Holds revoked-certificate entries in a sorted map keyed by byte arrays and ordered by
 * ByteArrayComparator. Because that comparator looks at array contents, two distinct arrays with
 * the same bytes address the same entry. PutAllEntries loads a list of key-value entries into the
 * map in list order.
 */
using System.Runtime.Serialization;
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	[global::System.Serializable]
	[global::IKVM.Attributes.Signature("Ljava/util/TreeMap<[BLtr/gov/galrebex/renvevik/raldevia/api/infra/crl/crlincache/RevokedCertificateInfo;>;")]

	internal class RevokedCertificateMap : global::java.util.TreeMap
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]

		private static global::org.slf4j.Logger logger;

		internal global::tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache.CertificateList Crl;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ResetStatics()
		{
		}

		/// <summary>
		/// Passing the comparator to the base TreeMap is what makes lookups match keys by content;
		/// without it, byte-array keys would need to be comparable on their own and lookups could
		/// not match by bytes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		public RevokedCertificateMap() : base(new ByteArrayComparator())
		{
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/util/Map$Entry<[BLtr/gov/galrebex/renvevik/raldevia/api/infra/crl/crlincache/RevokedCertificateInfo;>;>;)V")]

		public virtual void PutAllEntries(global::java.util.List entries)
		{
			// Entries are put one by one in list order, so when two entries carry keys with the
			// same bytes, the later value replaces the earlier one.
			global::java.util.Iterator iterator = entries.iterator();

			while (iterator.hasNext())
			{
				global::java.util.Map.Entry entry = (global::java.util.Map.Entry)iterator.next();

				put(entry.getKey(), entry.getValue());

			}

		}
		static RevokedCertificateMap()

		{

			{

				logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache.RevokedCertificateMap>.Value);

			}

		}
		/// <summary>
		/// Serialization constructor that leaves restoring the map's state to the base class.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		protected RevokedCertificateMap(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
