/*
 * Declares a signature check that is configured through a map of named parameters. check then runs
 * against a Signer and returns a boolean, and it also receives a CheckerResult.
 */
using com.garlabex.asn1j.runtime;
using java.lang;
using org.w3c.dom;
using System;
using sun.security.pkcs;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.policy;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.report;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;


namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.validation.check
{
	public interface Checker
	{
		/// <summary>
		/// The Signature attribute types the map as String keys to Object values.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		void setParameters(global::java.util.Map parameters);

		/// <summary>
		/// Signer is written with its full namespace, so it always means
		/// cmssignature.signature.Signer whatever the imports bring in.
		/// </summary>
		bool check(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer s, CheckerResult cr);

		/// <summary>
		/// Returns a map typed the same way as the one setParameters accepts.
		/// </summary>
		[global::IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		global::java.util.Map getParameters();
	}
}
