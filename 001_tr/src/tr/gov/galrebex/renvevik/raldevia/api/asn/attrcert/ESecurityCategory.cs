/*
 * Wraps a SecurityCategory ASN.1 value. It can be built from an existing object or from encoded
 * bytes, and it can be read back as a pair of the category's type and value. Both constructors
 * pass their object to BaseASNWrapper, which keeps it in mObject for getAsTypeValuePair to read.
 * The static constructor runs InitBaseASNWrapper, so the base is set up before the first instance
 * is created.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/SecurityCategory;>;")]
	#pragma warning disable 1591
	public class ESecurityCategory : BaseASNWrapper
	{
        #region Component Initialization
        /// <summary>
        /// Has no body; calling it triggers this type's static constructor, and with it
        /// InitBaseASNWrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitSecurityCategory() {}
        #endregion
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ESecurityCategory(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.SecurityCategory aObject) : base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

        /// <summary>
        /// The bytes and a new empty SecurityCategory are handed to the base constructor, which is
        /// declared to throw RALDEVIAException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ESecurityCategory(byte[] aBytes) : base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.SecurityCategory())
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ltr/gov/galrebex/renvevik/raldevia/api/common/util/bag/Pair<[I[B>;")]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair getAsTypeValuePair()
		{
			// The type comes first in the pair and the value's bytes second; the Signature
			// attribute types them as an int array and a byte array.
			return new tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair((object)((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.SecurityCategory) mObject).type.value, (object)((tr.gov.galrebex.renvevik.raldevia.asn.attrcert.SecurityCategory) mObject).value.value);
		}

		[HideFromJava]
		protected ESecurityCategory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		[HideFromJava]
		static ESecurityCategory()
		{
			BaseASNWrapper.InitBaseASNWrapper();
		}
	}
}
