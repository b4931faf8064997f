/*
 * Extends IOcspConfigElement and ISensitiveConfigElement with a CA certificate, a name and a list
 * of status-provider elements. The Implements attribute records the ISensitiveConfigElement
 * relation for the Java side, while the C# base list carries both interfaces.
 */
using System.Collections.Generic;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java;
using global::java.util;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.creator;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.ISensitiveConfigElement"
	})]
	public interface IResponsibleCaElement : ISensitiveConfigElement, global::tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.IOcspConfigElement
	{
		global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getCaCertificate();

		string getName();

		// Raw list whose elements are IOcspConfigElement, per the Signature attribute.
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;")]
		global::java.util.List getStatusProviders();

		// The parameter's element type, IOcspConfigElement, comes only from the Signature
		// attribute, so C# callers get no type check on what they put in the list.
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/element/IOcspConfigElement;>;)V")]
		void addStatusProviders(global::java.util.List l);
	}
}
