/*
 * Creates or reads SignaturePackage instances for the package types a provider handles.
 * createPackage builds a package from a Context, a PackageType and a SignatureFormat. readPackage
 * loads one from a File and declares SignatureException. supportsPackageType lets a caller pick a
 * provider before calling either of the other two.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.io;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage
{
	public interface SignaturePackageProvider
	{
		global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignaturePackage createPackage(global::tr.gov.galrebex.renvevik.raldevia.api.signature.Context c, global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType pt, global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat sf);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignaturePackage readPackage(global::tr.gov.galrebex.renvevik.raldevia.api.signature.Context c, global::java.io.File f);

		bool supportsPackageType(global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.PackageType pt);
	}
}
