/*
 * Wraps a decoded CrlOcspRef and exposes its CRL identifier list and OCSP response identifier list
 * as arrays of wrapper objects. Both getters cast the mObject held by BaseASNWrapper to CrlOcspRef
 * and pass the inner element array to wrapArray together with the target wrapper class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/CrlOcspRef;>;")]
	public class ECrlOcspRef : BaseASNWrapper
	{
		public static void InitializeLoader()
		{
		}

		public ECrlOcspRef(CrlOcspRef aObject)
			: base(aObject)
		{
		}

		public virtual ECrlValidatedID[] getCRLIds()
		{
			CrlOcspRef crlOcspRef = (CrlOcspRef)mObject;
			// Both the optional crlids field and its crls sequence must be present; if either is
			// absent the result is null rather than an empty array, and getOcspResponseIds below
			// follows the same rule.
			if ((object)crlOcspRef.crlids != null && (object)crlOcspRef.crlids.crls != null)
			{
				return (ECrlValidatedID[])wrapArray(crlOcspRef.crlids.crls.elements, ClassLiteral<ECrlValidatedID>.Value);
			}
			return null;
		}

		public virtual EOcspResponsesID[] getOcspResponseIds()
		{
			CrlOcspRef crlOcspRef = (CrlOcspRef)mObject;
			if ((object)crlOcspRef.ocspids != null && (object)crlOcspRef.ocspids.ocspResponses != null)
			{
				return (EOcspResponsesID[])wrapArray(crlOcspRef.ocspids.ocspResponses.elements, ClassLiteral<EOcspResponsesID>.Value);
			}
			return null;
		}

		[HideFromJava]
		protected ECrlOcspRef(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
