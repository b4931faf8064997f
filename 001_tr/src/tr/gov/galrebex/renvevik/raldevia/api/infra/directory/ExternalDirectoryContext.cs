/*
 * Abstract directory connection that takes its settings from an existing StaticDirectoryInfo and
 * leaves opening the connection to subclasses. Each subclass implements openConnection, which
 * returns a JNDI DirContext and may throw NamingException.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;
using tr.gov.galrebex.renvevik.raldevia.api.infra.directory;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.directory
{
	public abstract class ExternalDirectoryContext : global::tr.gov.galrebex.renvevik.raldevia.api.infra.directory.StaticDirectoryInfo
	{
		[Throws(new string[] { "javax.naming.NamingException" })]
		public abstract javax.naming.directory.DirContext openConnection();

		/// <summary>
		/// Copies the given info field by field through its eleven getters into the base
		/// constructor, so directoryInfo must be non-null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExternalDirectoryContext(global::tr.gov.galrebex.renvevik.raldevia.api.infra.directory.StaticDirectoryInfo directoryInfo) : base(directoryInfo.getDizinNo(), directoryInfo.getIP(), directoryInfo.getPort(), directoryInfo.getDizinMod(), directoryInfo.getType(), directoryInfo.getDizinCalismaNoktasi(), directoryInfo.isDizindeMailIleAramaYap(), directoryInfo.isDizindeRdnTekillestir(), directoryInfo.isVarsayilan(), directoryInfo.getUserName(), directoryInfo.getUserPassword())
		{
		}
	}
}
