/*
 * Wraps an X.509 CRL reason code, an ASN.1 enumerated CRLReason, in the library's BaseASNWrapper.
 * It can be built from encoded bytes, an integer or an existing CRLReason, read back as an
 * integer, and turned into a certificate extension. A static constructor builds one shared wrapper
 * per reason code, and the uppercase static properties hand those shared objects out. getValue
 * reads the wrapped CRLReason that the base class holds in mObject, and toExtension pairs this
 * wrapper with a criticality flag inside an EExtension.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
	[global::IKVM.Attributes.Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/x509/CRLReason;>;Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ExtensionType;")]
	[global::IKVM.Attributes.Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ExtensionType" })]
	[Serializable]
	public class ECRLReason : global::tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper, ExtensionType
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void DoNothing()
		{
		}
		
		// Shared instances, one per reason code. The static constructor fills them once, and the
		// uppercase properties below expose them.
		internal static ECRLReason UnspecifiedReason;
		internal static ECRLReason KeyCompromiseReason;
		internal static ECRLReason CACompromiseReason;
		internal static ECRLReason AffiliationChangedReason;
		internal static ECRLReason SupersededReason;
		internal static ECRLReason CessationOfOperationReason;
		internal static ECRLReason CertificateHoldReason;
		internal static ECRLReason RemoveFromCrlReason;
		internal static ECRLReason PrivilegeWithdrawnReason;
		internal static ECRLReason AACompromiseReason;
		
		static ECRLReason()
		{
			// The base class statics are set up first, before any of the ten wrappers is built
			// through the base constructor.
			global::tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper.InitializeStatics();
			UnspecifiedReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.unspecified());
			KeyCompromiseReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.keyCompromise());
			CACompromiseReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.cACompromise());
			AffiliationChangedReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.affiliationChanged());
			SupersededReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.superseded());
			CessationOfOperationReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.cessationOfOperation());
			CertificateHoldReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.certificateHold());
			RemoveFromCrlReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.removeFromCRL());
			PrivilegeWithdrawnReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.privilegeWithdrawn());
			AACompromiseReason = new ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.aACompromise());
		}
		
		// Hands the encoded bytes to the base class together with a fresh unspecified CRLReason as
		// the ASN.1 type object. The constructor is declared to throw RALDEVIAException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ECRLReason(byte[] aBytes)
			: base(aBytes, (global::com.garlabex.asn1j.runtime.Asn1Type)tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.unspecified())
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ECRLReason(tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason aObject)
			: base((global::com.garlabex.asn1j.runtime.Asn1Type)aObject)
		{
		}
		
		// The integer goes through CRLReason.valueOf, so a number the enumeration does not accept
		// raises Asn1InvalidEnumException before the base constructor runs.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1InvalidEnumException" })]
		public ECRLReason(int crlReason)
			: base((global::com.garlabex.asn1j.runtime.Asn1Type)tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason.valueOf(crlReason))
		{
		}
		
		// Returns the integer code of the wrapped CRLReason. The cast requires mObject to hold a
		// CRLReason; any other type fails with InvalidCastException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getValue()
		{
			return ((tr.gov.galrebex.renvevik.raldevia.asn.x509.CRLReason)(object)this.mObject).getValue();
		}
		
		// Builds an extension identified by EExtensions.kjr, marked critical when aCritic is true,
		// that carries this wrapper as its value.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual EExtension toExtension(bool aCritic)
		{
			bool b = aCritic;
			EExtension.ValidateStatics();
			return new EExtension(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtensions.kjr, b, (global::tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper)this);
		}
		
		// Used by .NET serialization, since the class is marked Serializable; the serialized data
		// is handed straight to the base class.
		[HideFromJava]
		protected ECRLReason(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
		
		// Each of these properties returns the same shared object on every call. A wrapper made
		// with one of the public constructors is a separate object even for the same code, so
		// compare reason codes through getValue rather than by reference.
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason UNSPECIFIED
		{
			[HideFromJava]
			get
			{
				return UnspecifiedReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason KEYCOMPROMISE
		{
			[HideFromJava]
			get
			{
				return KeyCompromiseReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason CACOMPROMISE
		{
			[HideFromJava]
			get
			{
				return CACompromiseReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason AFFILIATIONCHANGED
		{
			[HideFromJava]
			get
			{
				return AffiliationChangedReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason SUPERSEDED
		{
			[HideFromJava]
			get
			{
				return SupersededReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason CESSATIONOFOPERATION
		{
			[HideFromJava]
			get
			{
				return CessationOfOperationReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason CERTIFICATEHOLD
		{
			[HideFromJava]
			get
			{
				return CertificateHoldReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason REMOVEFROMCRL
		{
			[HideFromJava]
			get
			{
				return RemoveFromCrlReason;
			}
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason PRIVILEGEWITHDRAWN
		{
			[HideFromJava]
			get
			{
				return PrivilegeWithdrawnReason;
			}
		}
		
		// Last of the ten shared wrappers; it returns the instance built from
		// CRLReason.aACompromise.
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public)]
		public static ECRLReason AACOMPROMISE
		{
			[HideFromJava]
			get
			{
				return AACompromiseReason;
			}
		}
	}
}
