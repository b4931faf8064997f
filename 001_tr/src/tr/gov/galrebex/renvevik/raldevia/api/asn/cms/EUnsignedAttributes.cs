/*
 * Wraps an UnsignedAttributes structure and lets callers count, read and add its attributes, all
 * through the structure's elements array. getAttributeCount reports the array's length and
 * getAttribute wraps one entry in a new EAttribute. addAttribute replaces the array with the one
 * returned by extendArray, so later counts and reads use that new array.
 */
#define JAVA_EXPLICIT_THIS_ACCESS_ON_FIELDS
#define JAVA_EXPLICIT_THIS_ACCESS_ON_METHODS

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/c" +
		"ms/UnsignedAttributes;>;")]	
	public class EUnsignedAttributes : BaseASNWrapper
	{
		/// <summary>
		/// Has no body; calling it forces the static constructor below to run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EUnsignedAttributes(tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Decodes aBytes into a new UnsignedAttributes and is declared to throw RALDEVIAException.
		/// </summary>
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EUnsignedAttributes(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type)new tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes())
		{
		}

		public virtual int getAttributeCount()
		{
			// Returns 0 both when nothing is wrapped and when elements is null, so callers can
			// loop from 0 to the count without their own null checks.
			if (mObject == null || ((tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes)mObject).elements == null)
				return 0;
			return ((tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes)mObject).elements.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EAttribute getAttribute(int aIndex)
		{
            // Unlike getAttributeCount, this does not check mObject itself. An index outside
            // 0..count-1 throws IndexOutOfRangeException, for example index 2 on a two-element
            // array.
            if (((tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes)mObject).elements == null)
            {
                return null;
            }
            // Runs EAttribute's static setup before its constructor is used.
            EAttribute.InitializeStatics();
            return new EAttribute(((tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes)mObject).elements[aIndex]);
		}

		/// <summary>
		/// The array returned by extendArray must be an Attribute[] at run time, or the cast throws
		/// InvalidCastException. A null aAttribute throws before extendArray is reached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addAttribute(EAttribute aAttribute)
        {
			((tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes)mObject).elements = 
			(tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute[])BaseASNWrapper.extendArray((object[])((tr.gov.galrebex.renvevik.raldevia.asn.cms.UnsignedAttributes)mObject).elements, (object)aAttribute.getObject());
		}

		[HideFromJava]
		static EUnsignedAttributes()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected EUnsignedAttributes(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
