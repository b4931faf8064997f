/*
 * Keeps one SQLiteBaglantiSaglayici per database name in a static map, and hands out new JDBC
 * connections from it. yeniOturum creates and initialises a provider the first time a name is
 * requested, then asks that provider for a fresh Connection. yeniDepoVEN wraps a given Connection
 * in a JDepoVEN. Only failures from newConnection are rethrown as CertStoreException. The map is a
 * plain HashMap filled by check-then-put with no locking.
 */
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.sql;
using java.util;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db
{
	public class DepoVTKatmani : global::java.lang.Object
	{
		/// <summary>
		/// Keyed by the lowercased database name, so names differing only in case share one
		/// provider.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Ltr/gov/galrebex/renvevik/raldevia/api/infra/certstore/db/cekirdek/SQLiteBaglantiSaglayici;>;")]
		internal static global::java.util.Map Sessions;

		internal static global::org.slf4j.Logger Log;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string ErrorMessage;

		static DepoVTKatmani()
		{
			ErrorMessage = "?";
			Sessions = new HashMap();
			Log = LoggerFactory.getLogger(ClassLiteral<DepoVTKatmani>.Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeModule()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException" })]
		public static Connection yeniOturum(string aVtAdi)
		{
			// Locale.US keeps the lowercase key the same whatever the default locale is, for
			// example under Turkish dotted and dotless i rules.
			if (!Sessions.containsKey(global::java.lang.String.instancehelper_toLowerCase(aVtAdi, global::java.util.Locale.US)))
			{
				SQLiteBaglantiSaglayici baglantiSaglayici = new SQLiteBaglantiSaglayici();
				// init runs outside the try, so its exceptions propagate unwrapped, and the
				// provider enters the map only after init returns normally.
				baglantiSaglayici.init(aVtAdi);
				Sessions.put(global::java.lang.String.instancehelper_toLowerCase(aVtAdi, global::java.util.Locale.US), baglantiSaglayici);
			}
			try
			{
				// Every call returns a new Connection from the cached provider; closing it is left
				// to the caller, for example through JDBCUtil.close.
				return ((SQLiteBaglantiSaglayici)Sessions.get(global::java.lang.String.instancehelper_toLowerCase(aVtAdi, global::java.util.Locale.US))).newConnection();
			}
			catch (global::System.Exception ex)
			{
				// The caught exception is converted to its Java form and kept as the cause of the
				// CertStoreException.
				global::System.Exception cause = ByteCodeHelper.MapException<global::System.Exception>(ex, ByteCodeHelper.MapFlags.None);
				throw new CertStoreException(ErrorMessage, cause);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException" })]
		public static DepoVEN yeniDepoVEN(Connection aOturum)
		{
			return new JDepoVEN(aOturum);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DepoVTKatmani()
		{
		}
	}
}
