/*
 * Parses an OCSP configuration from an InputStream and exposes the parsed parts: preferred and
 * supported signing algorithms, signer and responsible-CA elements, and the OCSP signing and
 * encryption certificates. read takes the stream and declares java.lang.Exception. The getters
 * take no input, so they can only report what an earlier read stored. They return the same kinds
 * of data as IOcspConfigHolder, under different names.
 */
using System;
using System.Collections.Generic;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java;
using global::java.io;
using global::java.util;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.reader
{
	public interface IOcspConfigurationReader
	{
		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		void read(global::java.io.InputStream ıs);

		string getPreferredSignAlg();

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
		global::java.util.List getSigners();

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		global::java.util.List getSupportedSignAlg();

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
		global::java.util.List getResponsibleCas();

		/// <summary>
		/// Raw list of ECertificate per the Signature attribute, matching the element type of
		/// IOcspConfigHolder.getSigningCertificates.
		/// </summary>
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		global::java.util.List getOcspSignCertificates();

		global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getOcspEncCertificate();
	}
}
