/*
 * Holds eighteen CMS-related ASN.1 object identifiers as shared static values and gives each a
 * public read-only property. The static constructor builds one Asn1ObjectIdentifier per internal
 * field from a matching static member of _cmsValues, and each property simply returns its field.
 * Building is not lazy per property: the first access to any static member, or the first instance
 * creation, runs the whole static constructor, so every identifier exists before any property
 * returns. Initialize can be called to force that step early, and instances carry no state of
 * their own.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
	/// <summary>
	/// All state is static, so every caller in the process shares the same eighteen identifier
	/// objects rather than receiving its own.
	/// </summary>
	public class ECmsValues : global::java.lang.Object
	{
		/// <summary>
		/// Each of these fields is internal and not readonly, so code elsewhere in the assembly can
		/// assign it; the matching property returns whatever the field holds at the moment of the
		/// call.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier ContentInfoOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier DataOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier SignedDataOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier EnvelopedDataOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier DigestedDataOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier EncryptedDataOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier AuthDataOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier ContentTypeOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier MessageDigestOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier SigningTimeOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier CounterSignatureOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier TimestampOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier AaOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier SmimeCapabilitiesOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier AaEncryptKeyPrefOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier AaSigningCertificateOid;

		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier AaSigningCertificateV2Oid;

		/// <summary>
		/// Set last in the static constructor; its source member on _cmsValues shares its name,
		/// unlike most pairs here.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier Sha256Oid;

		/// <summary>
		/// The body is empty on purpose: because the class declares an explicit static constructor,
		/// calling this method forces that constructor to have run first, so it can be used to
		/// build all identifiers at a chosen time instead of on first property access.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void Initialize()
		{
		}

		/// <summary>
		/// Creates an instance with no fields of its own; it still triggers the static constructor
		/// if that has not yet run, since instance creation counts as first use of the type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ECmsValues()
		{
		}

		/// <summary>
		/// Runs once per application domain before first use of the type; if any single
		/// construction below throws, the type initialization fails and every later access to this
		/// class throws TypeInitializationException rather than retrying.
		/// </summary>
		static ECmsValues()
		{
			// Asn1ObjectIdentifier.InitializeStatics() runs before every construction, not just the first one.
			// Keep each call directly before its assignment so that reordering or removing
			// assignments never leaves a construction without its preceding call.
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			// Field names here do not always mirror the _cmsValues member names, so match each
			// field to its source by this code rather than by name.
			ContentInfoOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.ContentInfoContentTypeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			DataOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.DataContentTypeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			SignedDataOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.SignedDataContentTypeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			EnvelopedDataOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.EnvelopedDataContentTypeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			DigestedDataOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.DigestedDataContentTypeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			EncryptedDataOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.EncryptedDataContentTypeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			AuthDataOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.AuthDataContentTypeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			// From here on the identifiers are read from attribute members of _cmsValues rather
			// than content-type members.
			ContentTypeOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.ContentTypeAttributeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			MessageDigestOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.MessageDigestAttributeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			SigningTimeOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.SigningTimeAttributeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			// CounterSignatureOid is built from CountersignatureAttributeOid; the capitalisation
			// differs between the two names.
			CounterSignatureOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.CountersignatureAttributeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			TimestampOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.TimeStampAttributeOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			// AaOid takes its value from AuthenticatedAttributeArcOid, which the OID_AA property
			// then exposes.
			AaOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.AuthenticatedAttributeArcOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			SmimeCapabilitiesOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.SmimeCapabilitiesOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			// AaEncryptKeyPrefOid is built from EncryptionKeyPreferenceOid and is what
			// OID_AA_ENCRYPKEYPREF returns.
			AaEncryptKeyPrefOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.EncryptionKeyPreferenceOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			AaSigningCertificateOid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.SigningCertificateOid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			AaSigningCertificateV2Oid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.SigningCertificateV2Oid));
			global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier.InitializeStatics();
			// Sha256Oid is the final assignment; any field added later needs its own
			// InitializeStatics call directly above it, as the comment at the top of this
			// constructor requires.
			Sha256Oid = (new global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier(global::tr.gov.galrebex.renvevik.raldevia.asn.cms._cmsValues.Sha256Oid));
		}

		/// <summary>
		/// The Modifiers attribute marks the property as public, static and final; the same pair of
		/// attributes repeats on every property below.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_CT_CONTENTINFO
		{
            // The getter carries HideFromJava, and there is no setter, so the field cannot be
            // reassigned through this property.
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				// Returns the shared object built in the static constructor; every call gives the
				// same reference unless assembly code has replaced the field.
				return ContentInfoOid;
			}
		}

		/// <summary>
		/// Returns DataOid, built from DataContentTypeOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_DATA
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return DataOid;
			}
		}

		/// <summary>
		/// Returns SignedDataOid, built from SignedDataContentTypeOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_SIGNEDDATA
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return SignedDataOid;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_ENVELOPEDDATA
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return EnvelopedDataOid;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_DIGESTEDDATA
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return DigestedDataOid;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_ENCRYPTEDDATA
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return EncryptedDataOid;
			}
		}

		/// <summary>
		/// Returns AuthDataOid, which was built from AuthDataContentTypeOid; the property name
		/// carries the CT prefix while the field name does not.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_CT_AUTHDATA
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return AuthDataOid;
			}
		}

		/// <summary>
		/// Returns ContentTypeOid, the first of the attribute identifiers, built from
		/// ContentTypeAttributeOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_CONTENTTYPE
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return ContentTypeOid;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_MESSAGEDIGEST
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return MessageDigestOid;
			}
		}

		/// <summary>
		/// Returns SigningTimeOid, built from SigningTimeAttributeOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_SIGNINGTIME
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return SigningTimeOid;
			}
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_COUNTERSIGNATURE
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return CounterSignatureOid;
			}
		}

		/// <summary>
		/// Returns TimestampOid, which was built from TimeStampAttributeOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_TIMESTAMP
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return TimestampOid;
			}
		}

		/// <summary>
		/// Returns AaOid; callers use the property name OID_AA, while the value itself comes from
		/// AuthenticatedAttributeArcOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_AA
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return AaOid;
			}
		}

		/// <summary>
		/// The property name is OSMIMECAPABILITIES as it stands, without the OID_ prefix the others
		/// use; it returns SmimeCapabilitiesOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OSMIMECAPABILITIES
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return SmimeCapabilitiesOid;
			}
		}

		/// <summary>
		/// Spelled OID_AA_ENCRYPKEYPREF as it stands; callers must use this exact name to reach
		/// AaEncryptKeyPrefOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_AA_ENCRYPKEYPREF
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return AaEncryptKeyPrefOid;
			}
		}

		/// <summary>
		/// Returns AaSigningCertificateOid, built from SigningCertificateOid.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_AA_SIGNINGCERTIFICATE
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return AaSigningCertificateOid;
			}
		}

		/// <summary>
		/// Returns AaSigningCertificateV2Oid, built from SigningCertificateV2Oid, and is separate
		/// from the object returned by OID_AA_SIGNINGCERTIFICATE.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_AA_SIGNINGCERTIFICATEV2
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				return AaSigningCertificateV2Oid;
			}
		}

		/// <summary>
		/// Returns Sha256Oid, the only identifier here whose field and _cmsValues member share the
		/// same name.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Public)]
		public static global::com.garlabex.asn1j.runtime.Asn1ObjectIdentifier OID_SHA256
		{
            [global::IKVM.Attributes.HideFromJava]
            get
			{
				// Like every getter in this class, this one only reads the static field and does
				// no construction or checking of its own.
				return Sha256Oid;
			}
		}
	}
}
