/*
 * Describes, as read-only getters, the inputs an OCSP configuration is built from: the default and
 * supported signing algorithms, signing and encryption certificates, signer and responsible-CA
 * elements, and a URL. IOcspConfigurationCreator.createConfiguration takes one of these, so
 * whatever these getters return is what that call works from.
 */
using System;
using System.Collections.Generic;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using java.lang;
using global::java;
using global::java.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator
{
	public interface IOcspConfigHolder
	{
		string getDefaultSigningAlgorithm();

		/// <summary>
		/// Raw list whose elements are ECertificate, per the Signature attribute; C# sees only an
		/// untyped java.util.List.
		/// </summary>
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		global::java.util.List getSigningCertificates();

		[Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		global::java.util.List getSupportedSigningAlgorithms();

		/// <summary>
		/// Elements are IOcspConfigElement instances, per the Signature attribute, and
		/// getResponsibleCas uses the same element type.
		/// </summary>
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
		global::java.util.List getSigners();

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
		global::java.util.List getResponsibleCas();

		global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getEncryptionCertificate();

		string getUrl();
	}
}
