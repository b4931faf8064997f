/*
 * Wraps a list of complete revocation references, built from an existing structure or decoded from
 * bytes. Each element groups optional CRL identifiers and optional OCSP response identifiers.
 * getCrlOcspRefs wraps the elements as ECrlOcspRef objects, getCount counts those elements, and
 * getRefCount adds up the individual CRL and OCSP identifiers inside them. Every method reads the
 * structure held in mObject.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using InnerClass = IKVM.Attributes.InnerClassAttribute;
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/Complet" +
		"eRevocationRefs;>;")]
	public class ECompleteRevocationReferences : BaseASNWrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECompleteRevocationReferences(CompleteRevocationRefs aObject)
			:base(aObject)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ECompleteRevocationReferences(byte[] aBytes)
			:base(aBytes, new CompleteRevocationRefs())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ECrlOcspRef[] getCrlOcspRefs()
		{
			return (ECrlOcspRef[])BaseASNWrapper.wrapArray(((CompleteRevocationRefs)mObject).elements, ClassLiteral<ECrlOcspRef>.Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRefCount()
		{
			// When EAttribute.b is set, the loop returns after the first element, so only that
			// element's identifiers are counted.
			int singlePass = (EAttribute.b ? 1 : 0);
			// A missing element array counts as zero references, not as an error.
			if (((CompleteRevocationRefs)mObject).elements == null)
			{
				return 0;
			}
			int elementCount = ((CompleteRevocationRefs)mObject).elements.Length;
			int total = 0;
			int index;
			for (index = 0; index < elementCount; index++)
			{
				// Any level of the CRL path may be absent; in that case the element adds nothing
				// rather than throwing.
				if (((CompleteRevocationRefs)mObject).elements[index].crlids != null && ((CompleteRevocationRefs)mObject).elements[index].crlids.crls != null && ((CompleteRevocationRefs)mObject).elements[index].crlids.crls.elements != null)
				{
					// Example: two elements, the first with 2 CRL ids and the second with 3 OCSP
					// response ids, give 5; with the flag set the result is 2.
					total += ((CompleteRevocationRefs)mObject).elements[index].crlids.crls.elements.Length;
				}
				// The OCSP path is checked separately, so an element can add CRL ids, OCSP ids,
				// both or neither.
				if (((CompleteRevocationRefs)mObject).elements[index].ocspids != null && ((CompleteRevocationRefs)mObject).elements[index].ocspids.ocspResponses != null && ((CompleteRevocationRefs)mObject).elements[index].ocspids.ocspResponses.elements != null)
				{
					total += ((CompleteRevocationRefs)mObject).elements[index].ocspids.ocspResponses.elements.Length;
				}
				if (singlePass != 0)
				{
					return total;
				}
			}
			return total;
		}

		public virtual int getCount()
		{
			// Counts the grouped CrlOcspRef elements, not the individual identifiers; use
			// getRefCount for those.
			if (((CompleteRevocationRefs)mObject).elements != null)
			{
				return ((CompleteRevocationRefs)mObject).elements.Length;
			}
			return 0;
		}

		[HideFromJava]
		static ECompleteRevocationReferences()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected ECompleteRevocationReferences(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}
}
