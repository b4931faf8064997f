/*
 * Static helpers that call close, rollback or commit on a JDBC Connection and rethrow any Java
 * exception from that call as a CertStoreException with the original as cause. Only close checks
 * for null. rollback and commit call the connection directly, so a null argument fails inside the
 * try.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.sql;
using tr.gov.galrebex.renvevik.raldevia.api.infra.certstore;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db
{
	public class JDBCUtil : global::java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string[] Messages;

		static JDBCUtil()
		{
			// close and rollback report with the first entry, commit with the second.
			Messages = new string[2]
			{
				",",
				","
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeUtilModule()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException" })]
		public static void close(Connection aConnection)
		{
			// A null connection makes close a no-op.
			if (aConnection != null)
			{
				try
				{
					aConnection.close();
				}
				catch (global::System.Exception ex)
				{
					global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
					// A null result means the caught exception is not a java.lang.Exception, such
					// as an Error, so it is rethrown unchanged instead of wrapped.
					if (cause == null)
					{
						throw;
					}
					throw new CertStoreException(Messages[0], cause);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException" })]
		public static void rollback(Connection aConnection)
		{
			try
			{
				aConnection.rollback();
			}
			catch (global::System.Exception ex)
			{
				global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				// Same handling as in close: only java.lang.Exception causes are wrapped.
				if (cause == null)
				{
					throw;
				}
				throw new CertStoreException(Messages[0], cause);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public JDBCUtil()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.CertStoreException" })]
		public static void commit(Connection aConnection)
		{
			try
			{
				aConnection.commit();
			}
			catch (global::System.Exception ex)
			{
				global::java.lang.Exception cause = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (cause == null)
				{
					throw;
				}
				// Unlike close and rollback, commit failures use the second message.
				throw new CertStoreException(Messages[1], cause);
			}
		}
	}
}
