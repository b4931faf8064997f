/*
 * Wraps an SvceAuthInfo ASN.1 value, built from an existing object or from encoded bytes, and adds
 * no accessors beyond those of BaseASNWrapper. The static constructor first initializes the base
 * and then sets AssertionsDisabled once for the whole type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.attrcert
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/attrcert/SvceAuthInfo;>;")]
	#pragma warning disable 1591
	public class ESvceAuthInfo : BaseASNWrapper
	{
        #region Component Initialization
        /// <summary>
        /// Has no body; calling it runs this type's static constructor if it has not run yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitSvceAuthInfo() {}
        #endregion
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public ESvceAuthInfo(tr.gov.galrebex.renvevik.raldevia.asn.attrcert.SvceAuthInfo aObject) : base((com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

        /// <summary>
        /// Decodes aBytes into a fresh SvceAuthInfo; RALDEVIAException is declared for input that
        /// cannot be decoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public ESvceAuthInfo(byte[] aBytes) : base(aBytes, (com.garlabex.asn1j.runtime.Asn1Type) new tr.gov.galrebex.renvevik.raldevia.asn.attrcert.SvceAuthInfo())
		{
		}


		/// <summary>
		/// Written only by the static constructor, as the negation of the class's desired assertion
		/// status, so true means assertions are off.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool AssertionsDisabled;
		
		[HideFromJava]
		protected ESvceAuthInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		static ESvceAuthInfo()
		{
			// Base initialization runs before the assertion flag is computed.
			BaseASNWrapper.InitBaseASNWrapper();
			AssertionsDisabled = !ikvm.@internal.ClassLiteral<ESvceAuthInfo>.Value.desiredAssertionStatus();
		}
	}
}
