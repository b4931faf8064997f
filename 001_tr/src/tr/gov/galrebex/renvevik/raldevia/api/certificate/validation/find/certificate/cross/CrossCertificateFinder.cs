/*
 * Base class for cross-certificate finders: the public findCrossCertificate passes straight
 * through to the abstract _findCrossCertificate, which each subclass implements to produce its
 * list.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using System.Runtime.CompilerServices;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.certificate.cross
{
	public abstract class CrossCertificateFinder : Finder
	{
		public static void RunStaticInit()
		{
		}
		/// <summary>
		/// The Signature attribute records the Java generic return type, a List of ECertificate.
		/// </summary>
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		protected internal abstract List _findCrossCertificate();
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;"), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List findCrossCertificate()
		{
			return this._findCrossCertificate();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CrossCertificateFinder()
		{
		}
	}
}
