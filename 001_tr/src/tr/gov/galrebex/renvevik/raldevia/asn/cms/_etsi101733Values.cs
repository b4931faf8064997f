/*
 * Holds object identifiers for ETSI-style CMS signature attributes, signature policy qualifiers
 * and the ProofOf group. Each is an integer-arc array built once in the static constructor and
 * returned by a read-only static property. Most ids follow the nine-arc pattern
 * 1.2.840.113549.1.9.16.x.y, where the eighth arc separates the groups: 2 for attributes, 5 for
 * policy qualifiers and 6 for the ProofOf ids. Four ids instead sit under the six-arc root
 * 0.4.0.1733.2. Getters return the shared arrays themselves, and reading any of them, or calling
 * EnsureInitialized, makes the runtime run the static constructor first.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	/// <summary>
	/// A holder type with no instance state; the constructor adds nothing to base construction.
	/// </summary>
	public class _etsi101733Values : java.lang.Object
	{
		/// <summary>
		/// No two ids under ...16.2 in this class share a last arc, so once the prefix matches, the
		/// last arc alone tells them apart. They use 4, 7, 10, 14 through 27, 44, 45, 49 and 50.
		/// </summary>
		internal static int[] OtherSigningCertificateOid;

		/// <summary>
		/// Ends in 15. With CommitmentTypeOid (16), SignerLocationOid (17) and SignerAttributesOid
		/// (18), it fills the run just below OtherSigningCertificateOid's 19.
		/// </summary>
		internal static int[] SignaturePolicyIdOid;

		/// <summary>
		/// The eighth arc is 5, not 2, so the qualifier ids form their own group: 1 here and 2 for
		/// SignaturePolicyQualifierUnoticeOid. A check against the ...16.2 prefix will not match
		/// them.
		/// </summary>
		internal static int[] SignaturePolicyQualifierUriOid;

		internal static int[] SignaturePolicyQualifierUnoticeOid;

		/// <summary>
		/// Ends in 20, one above OtherSigningCertificateOid.
		/// </summary>
		internal static int[] ContentTimestampOid;

		/// <summary>
		/// Six arcs, 0.4.0.1733.2.1. Its siblings under the same root are LongTermValidationOid
		/// (2), ArchiveTimestampV3Oid (4) and AtsHashIndexOid (5). Because its length differs from
		/// the nine-arc ids, a comparison that checks length first rejects a mismatch early.
		/// </summary>
		internal static int[] MimeTypeOid;

		/// <summary>
		/// Same arcs as TimeStampAttributeOid in _cmsValues (...16.2.14), but a distinct array
		/// object, so the two match only under element-wise comparison.
		/// </summary>
		internal static int[] SignatureTimeStampTokenOid;

		/// <summary>
		/// CertificateRefsOid through ArchiveTimestampOid take last arcs 21 to 27 in declaration
		/// order: refs 21 and 22, values 23 and 24, then the three timestamps 25, 26 and 27.
		/// </summary>
		internal static int[] CertificateRefsOid;

		internal static int[] RevocationRefsOid;

		internal static int[] CertificateValuesOid;

		internal static int[] RevocationValuesOid;

		internal static int[] EscTimeStampOid;

		internal static int[] CertificateCrlTimestampOid;

		internal static int[] ArchiveTimestampOid;

		/// <summary>
		/// Not the next nine-arc number after ArchiveTimestampOid's 27, but 0.4.0.1733.2.4 under
		/// the six-arc root.
		/// </summary>
		internal static int[] ArchiveTimestampV3Oid;

		internal static int[] AtsHashIndexOid;

		internal static int[] LongTermValidationOid;

		internal static int[] EvidenceRecordInternalOid;

		internal static int[] EvidenceRecordExternalOid;

		/// <summary>
		/// This pair takes last arcs 44 and 45 under ...16.2.
		/// </summary>
		internal static int[] AttributeCertificateRefsOid;

		internal static int[] AttributeRevocationRefsOid;

		/// <summary>
		/// ContentIdentifierOid (7), ContentReferenceOid (10) and ContentHintOid (4) take the
		/// lowest last arcs among this class's ...16.2 ids.
		/// </summary>
		internal static int[] ContentIdentifierOid;

		internal static int[] ContentReferenceOid;

		internal static int[] ContentHintOid;

		/// <summary>
		/// The ProofOf group shares the eight-arc prefix ...1.9.16.6 and is numbered 1 to 6 in
		/// declaration order: Origin 1, Receipt 2, Delivery 3, Sender 4, Approval 5 and Creation 6.
		/// </summary>
		internal static int[] ProofOfOriginOid;

		internal static int[] ProofOfReceiptOid;

		internal static int[] ProofOfDeliveryOid;

		internal static int[] ProofOfSenderOid;

		internal static int[] ProofOfApprovalOid;

		internal static int[] ProofOfCreationOid;

		internal static int[] CommitmentTypeOid;

		internal static int[] SignerLocationOid;

		internal static int[] SignerAttributesOid;

		/// <summary>
		/// The body is empty, but calling it references the type, which makes the runtime run the
		/// explicit static constructor first, so every field is set once the call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public _etsi101733Values()
		{
		}

		/// <summary>
		/// Assigns every field once, each to a new array, and nothing in this class writes them
		/// later, so the values are fixed after the first access to the type.
		/// </summary>
		static _etsi101733Values()
		{
			// Arcs run root first: 1, 2, 840, 113549, 1, 9, 16, 2, 19 reads as
			// 1.2.840.113549.1.9.16.2.19.
			_etsi101733Values.OtherSigningCertificateOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				19
			};
			_etsi101733Values.SignaturePolicyIdOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				15
			};
			_etsi101733Values.SignaturePolicyQualifierUriOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				5,
				1
			};
			_etsi101733Values.SignaturePolicyQualifierUnoticeOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				5,
				2
			};
			_etsi101733Values.ContentTimestampOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				20
			};
			// A six-element array, so reading index 6 or higher throws IndexOutOfRangeException;
			// code that reads a fixed position must check Length first.
			_etsi101733Values.MimeTypeOid = new int[6]
			{
				0,
				4,
				0,
				1733,
				2,
				1
			};
			_etsi101733Values.SignatureTimeStampTokenOid = new int[9]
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
			_etsi101733Values.CertificateRefsOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				21
			};
			_etsi101733Values.RevocationRefsOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				22
			};
			_etsi101733Values.CertificateValuesOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				23
			};
			_etsi101733Values.RevocationValuesOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				24
			};
			_etsi101733Values.EscTimeStampOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				25
			};
			_etsi101733Values.CertificateCrlTimestampOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				26
			};
			_etsi101733Values.ArchiveTimestampOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				27
			};
			// Last arc 4 under 0.4.0.1733.2; AtsHashIndexOid, assigned next, takes 5.
			_etsi101733Values.ArchiveTimestampV3Oid = new int[6]
			{
				0,
				4,
				0,
				1733,
				2,
				4
			};
			_etsi101733Values.AtsHashIndexOid = new int[6]
			{
				0,
				4,
				0,
				1733,
				2,
				5
			};
			// Last arc 2, between MimeTypeOid's 1 and ArchiveTimestampV3Oid's 4.
			_etsi101733Values.LongTermValidationOid = new int[6]
			{
				0,
				4,
				0,
				1733,
				2,
				2
			};
			// The evidence record ids take last arcs 49 (internal) and 50 (external) under
			// ...16.2, apart from the 19 to 27 and 44 to 45 ranges the other ETSI attributes use.
			_etsi101733Values.EvidenceRecordInternalOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				49
			};
			_etsi101733Values.EvidenceRecordExternalOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				50
			};
			// Assigned after the evidence record pair, but numerically below it: 44 and 45 against
			// 49 and 50.
			_etsi101733Values.AttributeCertificateRefsOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				44
			};
			_etsi101733Values.AttributeRevocationRefsOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				45
			};
			_etsi101733Values.ContentIdentifierOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				7
			};
			_etsi101733Values.ContentReferenceOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				10
			};
			_etsi101733Values.ContentHintOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				4
			};
			// The first of six ids under ...1.9.16.6; the eighth arc, 6, is what separates this
			// group from the ...16.2 attributes.
			_etsi101733Values.ProofOfOriginOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				6,
				1
			};
			_etsi101733Values.ProofOfReceiptOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				6,
				2
			};
			_etsi101733Values.ProofOfDeliveryOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				6,
				3
			};
			_etsi101733Values.ProofOfSenderOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				6,
				4
			};
			_etsi101733Values.ProofOfApprovalOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				6,
				5
			};
			_etsi101733Values.ProofOfCreationOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				6,
				6
			};
			// Ends in 16, between SignaturePolicyIdOid (15) and SignerLocationOid (17).
			_etsi101733Values.CommitmentTypeOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				16
			};
			_etsi101733Values.SignerLocationOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				17
			};
			_etsi101733Values.SignerAttributesOid = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				18
			};
		}

		/// <summary>
		/// Modifiers sets the Java-side modifiers to public static final, and HideFromJava keeps
		/// the getter out of the Java-visible members; every property below follows this pattern.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_otherSigCert
		{
			[HideFromJava]
			get
			{
				// Hands back the shared field itself. Callers must not write into it, because
				// every later reader gets the same array.
				return _etsi101733Values.OtherSigningCertificateOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_sigPolicyId
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.SignaturePolicyIdOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_spq_ets_uri
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.SignaturePolicyQualifierUriOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_spq_ets_unotice
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.SignaturePolicyQualifierUnoticeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_contentTimestamp
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ContentTimestampOid;
			}
		}

		/// <summary>
		/// Returns a six-arc array, unlike most getters here, which return nine arcs.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_mimeType
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.MimeTypeOid;
			}
		}

		/// <summary>
		/// Returns the same arc values as _cmsValues.id_timeStamp, but from a separate array.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_signatureTimeStampToken
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.SignatureTimeStampTokenOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_certificateRefs
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.CertificateRefsOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_revocationRefs
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.RevocationRefsOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_certValues
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.CertificateValuesOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_revocationValues
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.RevocationValuesOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_escTimeStamp
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.EscTimeStampOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_certCRLTimestamp
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.CertificateCrlTimestampOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_archiveTimestamp
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ArchiveTimestampOid;
			}
		}

		/// <summary>
		/// This getter and the next two, together with id_aa_ets_mimeType, are the ones that return
		/// six-arc arrays rooted at 0.4.0.1733.2.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_archiveTimestampV3
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ArchiveTimestampV3Oid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ATSHashIndex
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.AtsHashIndexOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_longTermValidation
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.LongTermValidationOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_er_internal
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.EvidenceRecordInternalOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_er_external
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.EvidenceRecordExternalOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_attrCertificateRefs
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.AttributeCertificateRefsOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_attrRevocationRefs
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.AttributeRevocationRefsOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_contentIdentifier
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ContentIdentifierOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_contentReference
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ContentReferenceOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_contentHint
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ContentHintOid;
			}
		}

		/// <summary>
		/// The six id_cti getters return the ...16.6 group, whose eighth arc differs from the
		/// attribute ids.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_cti_ets_proofOfOrigin
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ProofOfOriginOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_cti_ets_proofOfReceipt
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ProofOfReceiptOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_cti_ets_proofOfDelivery
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ProofOfDeliveryOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_cti_ets_proofOfSender
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ProofOfSenderOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_cti_ets_proofOfApproval
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ProofOfApprovalOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_cti_ets_proofOfCreation
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.ProofOfCreationOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_commitmentType
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.CommitmentTypeOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_signerLocation
		{
			[HideFromJava]
			get
			{
				return _etsi101733Values.SignerLocationOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] id_aa_ets_signerAttr
		{
			[HideFromJava]
			get
			{
				// Like all the other getters, it reads the field directly and relies on the
				// runtime having run the static constructor on first access to the type.
				return _etsi101733Values.SignerAttributesOid;
			}
		}
	}
}
