/*
 * Wraps a decoded SignerLocation structure, held in the base-class field mObject, and reads its
 * country, locality and postal-address values out as strings. Each getter casts mObject back to
 * SignerLocation and turns the chosen element into text with Java's toString. The wrapper must
 * therefore hold a SignerLocation, and the byte-array constructor ensures this by decoding into a
 * fresh one.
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
		"ms/SignerLocation;>;")]	
	public class ESignerLocation : BaseASNWrapper
	{
		/// <summary>
		/// Has no body, but calling it makes the runtime run the static constructor below first.
		/// NoInlining keeps that call in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Decodes aBytes into a new SignerLocation and is declared to throw RALDEVIAException.
		/// </summary>
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESignerLocation(byte[] aBytes) : base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type)new tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerLocation())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getCountry()
		{
            // There is no null check, so if countryName is absent the call on it throws
            // NullReferenceException instead of returning null.
            return java.lang.Object.instancehelper_toString((object)((tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerLocation)mObject).countryName.getElement());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getLocalityName()
		{
            // Same pattern as getCountry, applied to localityName.
            return java.lang.Object.instancehelper_toString((object)((tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerLocation)mObject).localityName.getElement());
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getPostalAddress()
		{
			int num;
            if (EAttribute.b)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            // An absent postalAdddress gives null rather than an empty array.
            if (((tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerLocation)mObject).postalAdddress != null)
			{
				tr.gov.galrebex.renvevik.raldevia.asn.x509.DirectoryString[] elements = ((tr.gov.galrebex.renvevik.raldevia.asn.cms.SignerLocation)mObject).postalAdddress.elements;
				// Otherwise the result has one string per DirectoryString, in the same order. For
				// example, three address lines give a three-element array.
				string[] array = new string[elements.Length];
				for (int i = 0; i < elements.Length; i++)
				{
					array[i] = java.lang.Object.instancehelper_toString((object)elements[i].getElement());
					if (num != 0)
					{
						break;
					}
				}
				return array;
			}
			return null;
		}

		[HideFromJava]
		static ESignerLocation()
		{
			// Runs once before the type is first used, including when EnsureLoaded is called, and
			// sets up shared base-class state.
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected ESignerLocation(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
