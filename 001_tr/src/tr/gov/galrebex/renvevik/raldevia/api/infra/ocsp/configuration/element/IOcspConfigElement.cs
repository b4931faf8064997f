/*
 * Models one OCSP configuration entry as values keyed by OcspConfigTags under a root tag, which
 * can be rendered as a W3C DOM Element. Values go in through addElement, which declares
 * java.lang.Exception, and are read back by tag.
 */
using System;
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java;
using org.w3c.dom;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	public interface IOcspConfigElement
	{
		/// <summary>
		/// Takes the target Document because a DOM node can only be appended to the Document that
		/// created it unless it is imported first.
		/// </summary>
		global::org.w3c.dom.Element constructElement(global::org.w3c.dom.Document d);

		[Throws(new string[]
		{
			"java.lang.Exception"
		})]
		void addElement(global::tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.OcspConfigTags oct, string str);

		global::tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.OcspConfigTags getRootTag();

		global::tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.OcspConfigTags[] getElementNames();

		string getElementValueByTagName(global::tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.OcspConfigTags oct);

		bool isMultiple();
	}
}
