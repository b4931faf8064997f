/*
 * Wraps a CRMF Controls structure so it can be passed around as a BaseASNWrapper. It offers only a
 * constructor over an existing structure, with no byte-decoding constructor and no accessors.
 */
#define JAVA_EXPLICIT_THIS_ACCESS_ON_FIELDS
#define JAVA_EXPLICIT_THIS_ACCESS_ON_METHODS

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.crmf
{
	[Serializable]
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/c" +
		"rmf/Controls;>;")]	
	public class EControls : BaseASNWrapper
	{
		/// <summary>
		/// Has no body; calling it forces the static constructor below to run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Takes the structure as is; ECertRequest.getControls builds its result this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EControls(tr.gov.galrebex.renvevik.raldevia.asn.crmf.Controls aObject) : base((global::com.garlabex.asn1j.runtime.Asn1Type) aObject)
		{
		}

		[HideFromJava]
		static EControls()
		{
			BaseASNWrapper.InitializeStatics();
		}

		[HideFromJava]
		protected EControls(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
