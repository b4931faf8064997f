/*
 * A signature container that creates signatures from an ECertificate and reads and writes its
 * encoded form through Java streams. verifyAll checks the signatures together and returns a
 * ContainerValidationResult. The Context can be read or replaced, and getPackage returns a
 * SignaturePackage. read, write, isSignatureContainer and addExternalSignature declare
 * SignatureException.
 */
using System.Collections.Generic;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.io;
using global::java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	public interface SignatureContainer
	{
		global::tr.gov.galrebex.renvevik.raldevia.api.signature.Signature createSignature(global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate ec);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		void write(global::java.io.OutputStream os);

		/// <summary>
		/// Declares no checked exception, unlike read, write and addExternalSignature.
		/// </summary>
		global::tr.gov.galrebex.renvevik.raldevia.api.signature.ContainerValidationResult verifyAll();

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/Signature;>;")]
		global::java.util.List getSignatures();

		global::tr.gov.galrebex.renvevik.raldevia.api.signature.Context getContext();

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		void addExternalSignature(global::tr.gov.galrebex.renvevik.raldevia.api.signature.Signature s);

		global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat getSignatureFormat();

		global::tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage.SignaturePackage getPackage();

		void setContext(global::tr.gov.galrebex.renvevik.raldevia.api.signature.Context c);

		/// <summary>
		/// Returns whether the stream holds a container of this kind. It declares
		/// SignatureException, so a failure can surface as an exception instead of a false result.
		/// </summary>
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		bool isSignatureContainer(global::java.io.InputStream ıs);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		void read(global::java.io.InputStream ıs);

		/// <summary>
		/// Returns object, so callers must cast to the implementation's own type.
		/// </summary>
		object getUnderlyingObject();
	}
}
