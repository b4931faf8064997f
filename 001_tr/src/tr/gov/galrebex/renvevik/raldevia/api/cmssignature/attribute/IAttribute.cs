/*
 * Describes a CMS attribute: its object identifier, whether it is signed, a parameter map, a
 * setValue step and the resulting EAttribute.
 */
using com.garlabex.asn1j.runtime;
using System;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute;


namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	public interface IAttribute
	{
		Asn1ObjectIdentifier getAttributeOID();

		bool isSigned();

		[global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		void setParameters(global::java.util.Map parameters);

		/// <summary>
		/// Takes no argument, so whatever it uses comes from the implementer's state.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		void setValue();

		EAttribute getAttribute();
	}
}
