/*
 * Holds CMS object identifiers as integer arrays, one static array per identifier, with the arcs
 * listed root first. The static constructor fills every array once, and read-only static
 * properties expose them. Each property getter returns its backing field directly, so all callers
 * share one array instance per identifier. Several identifiers nest: one array's arcs are a prefix
 * of another's, and most attribute ids here differ only in their last arc. Calling
 * EnsureInitialized, or reading any property, makes the runtime run the static constructor first,
 * so the arrays are filled before any getter returns.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// A holder type with no instance state; the public constructor adds nothing beyond base
	/// java.lang.Object construction.
	/// </summary>
	public class _cmsValues : java.lang.Object
	{
		/// <summary>
		/// Eight arcs; they are the first eight arcs of RevocationInfoOcspResponseOid, which adds a
		/// final 2.
		/// </summary>
		internal static int[] RevocationInfoOid;

		internal static int[] RevocationInfoOcspResponseOid;

		/// <summary>
		/// Nine arcs ending in 16.1.6. It shares the 1.2.840.113549.1.9.16.1 prefix with
		/// AuthDataContentTypeOid, which ends in 2 instead.
		/// </summary>
		internal static int[] ContentInfoContentTypeOid;

		/// <summary>
		/// DataContentTypeOid through EncryptedDataContentTypeOid are all seven arcs long and
		/// differ only in the last arc: 1, 2, 3, 5 and 6, in declaration order.
		/// </summary>
		internal static int[] DataContentTypeOid;

		internal static int[] SignedDataContentTypeOid;

		internal static int[] EnvelopedDataContentTypeOid;

		internal static int[] DigestedDataContentTypeOid;

		internal static int[] EncryptedDataContentTypeOid;

		internal static int[] AuthDataContentTypeOid;

		/// <summary>
		/// ContentTypeAttributeOid through CountersignatureAttributeOid share the seven-arc prefix
		/// 1.2.840.113549.1.9 and end in 3, 4, 5 and 6; SmimeCapabilitiesOid uses the same prefix
		/// with 15.
		/// </summary>
		internal static int[] ContentTypeAttributeOid;

		internal static int[] MessageDigestAttributeOid;

		internal static int[] SigningTimeAttributeOid;

		internal static int[] CountersignatureAttributeOid;

		/// <summary>
		/// Same arcs as SignatureTimeStampTokenOid in _etsi101733Values (...16.2.14), but held in a
		/// separate array, so comparing the two needs element-wise equality, not reference
		/// equality.
		/// </summary>
		internal static int[] TimeStampAttributeOid;

		/// <summary>
		/// The eight-arc prefix ...1.9.16.2, which TimeStampAttributeOid,
		/// EncryptionKeyPreferenceOid, SigningCertificateOid and SigningCertificateV2Oid extend
		/// with 14, 11, 12 and 47. Checking a nine-arc id against it means comparing only its first
		/// eight arcs.
		/// </summary>
		internal static int[] AuthenticatedAttributeArcOid;

		internal static int[] SmimeCapabilitiesOid;

		internal static int[] EncryptionKeyPreferenceOid;

		internal static int[] SigningCertificateOid;

		internal static int[] SigningCertificateV2Oid;

		/// <summary>
		/// The only array in this class that starts with 2.16.840 rather than 1.2.840 or 1.3.6.
		/// </summary>
		internal static int[] Sha256Oid;

		/// <summary>
		/// The body is empty, but calling it references the type, and C# runs an explicit static
		/// constructor before any static member is first used, so the arrays are filled when the
		/// call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public _cmsValues()
		{
		}

		/// <summary>
		/// Runs once, before the first static access. It gives each field a freshly allocated
		/// array, and nothing in this class writes the fields afterwards, so the values stay fixed
		/// once it finishes.
		/// </summary>
		static _cmsValues()
		{
			// Arcs go root first: 1, 3, 6, 1, 5, 5, 7, 16 is the dotted id 1.3.6.1.5.5.7.16, so an
			// array of length 8 encodes an eight-arc id.
			_cmsValues.RevocationInfoOid = new int[8]
			{
				1,
				3,
				6,
				1,
				5,
				5,
				7,
				16
			};
			_cmsValues.RevocationInfoOcspResponseOid = new int[9]
			{
				1,
				3,
				6,
				1,
				5,
				5,
				7,
				16,
				2
			};
			_cmsValues.ContentInfoContentTypeOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				1,
				6
			};
			_cmsValues.DataContentTypeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				7,
				1
			};
			_cmsValues.SignedDataContentTypeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				7,
				2
			};
			_cmsValues.EnvelopedDataContentTypeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				7,
				3
			};
			_cmsValues.DigestedDataContentTypeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				7,
				5
			};
			_cmsValues.EncryptedDataContentTypeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				7,
				6
			};
			_cmsValues.AuthDataContentTypeOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				1,
				2
			};
			_cmsValues.ContentTypeAttributeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				3
			};
			_cmsValues.MessageDigestAttributeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				4
			};
			_cmsValues.SigningTimeAttributeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				5
			};
			_cmsValues.CountersignatureAttributeOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				6
			};
			_cmsValues.TimeStampAttributeOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				14
			};
			_cmsValues.AuthenticatedAttributeArcOid = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2
			};
			_cmsValues.SmimeCapabilitiesOid = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				15
			};
			_cmsValues.EncryptionKeyPreferenceOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				11
			};
			_cmsValues.SigningCertificateOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				12
			};
			_cmsValues.SigningCertificateV2Oid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				47
			};
			_cmsValues.Sha256Oid = new int[9]
			{
				2,
				16,
				840,
				1,
				101,
				3,
				4,
				2,
				1
			};
		}

		/// <summary>
		/// Modifiers declares the Java-side modifiers as public static final, and HideFromJava
		/// keeps the getter out of the Java-visible members; every property below follows this
		/// pattern.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] RevocationInfo
		{
			[HideFromJava]
			get
			{
				// Returns the shared array, not a copy; a caller that writes into it changes the
				// value every later reader sees, so treat it as read-only.
				return _cmsValues.RevocationInfoOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_ri_ocsp_response
		{
			[HideFromJava]
			get
			{
				return _cmsValues.RevocationInfoOcspResponseOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_ct_contentInfo
		{
			[HideFromJava]
			get
			{
				return _cmsValues.ContentInfoContentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_data
		{
			[HideFromJava]
			get
			{
				return _cmsValues.DataContentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_signedData
		{
			[HideFromJava]
			get
			{
				return _cmsValues.SignedDataContentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_envelopedData
		{
			[HideFromJava]
			get
			{
				return _cmsValues.EnvelopedDataContentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_digestedData
		{
			[HideFromJava]
			get
			{
				return _cmsValues.DigestedDataContentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_encryptedData
		{
			[HideFromJava]
			get
			{
				return _cmsValues.EncryptedDataContentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_ct_authData
		{
			[HideFromJava]
			get
			{
				return _cmsValues.AuthDataContentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_contentType
		{
			[HideFromJava]
			get
			{
				return _cmsValues.ContentTypeAttributeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_messageDigest
		{
			[HideFromJava]
			get
			{
				return _cmsValues.MessageDigestAttributeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_signingTime
		{
			[HideFromJava]
			get
			{
				return _cmsValues.SigningTimeAttributeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_countersignature
		{
			[HideFromJava]
			get
			{
				return _cmsValues.CountersignatureAttributeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_timeStamp
		{
			[HideFromJava]
			get
			{
				return _cmsValues.TimeStampAttributeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] AuthenticatedAttributeArc
		{
			[HideFromJava]
			get
			{
				return _cmsValues.AuthenticatedAttributeArcOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] smimeCapabilities
		{
			[HideFromJava]
			get
			{
				return _cmsValues.SmimeCapabilitiesOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_encrypKeyPref
		{
			[HideFromJava]
			get
			{
				return _cmsValues.EncryptionKeyPreferenceOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_signingCertificate
		{
			[HideFromJava]
			get
			{
				return _cmsValues.SigningCertificateOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_signingCertificateV2
		{
			[HideFromJava]
			get
			{
				return _cmsValues.SigningCertificateV2Oid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] Sha256
		{
			[HideFromJava]
			get
			{
				// Like the other getters, it only hands back the field, which the static
				// constructor has already set because the runtime runs it on first access to the
				// type.
				return _cmsValues.Sha256Oid;
			}
		}
	}
}
