/*
 * Holds object identifiers used with PKCS#12, each stored as an int array of its components in
 * order; for example, 1, 2, 840, 113549, 1, 12 is the PKCS#12 node. A static constructor fills
 * every array once, before any member is read. Read-only static properties then expose the arrays
 * to Java-facing code through IKVM attributes. The identifiers form a tree: a child array repeats
 * its parent's components and adds one more. For example, pkcs_12PbeIds followed by 1 to 6 gives
 * the six password-based encryption schemes.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	/// <summary>
	/// Derives from the Java root class supplied by IKVM and declares no instance fields, so every
	/// value lives in the static arrays below.
	/// </summary>
	public class _pkcs12Values : java.lang.Object
	{
		/// <summary>
		/// Root of every other array here: each one starts with these four components. The internal
		/// fields are the storage and the same-named public properties only return them.
		/// </summary>
		internal static int[] RsadsiArc;

		internal static int[] PkcsArc;

		internal static int[] Pkcs12Arc;

		/// <summary>
		/// Prefix shared by the six PBE arrays below. Each of those adds one final component from 1
		/// to 6, so 1.2.840.113549.1.12.1.3 is the three-key triple DES scheme.
		/// </summary>
		internal static int[] Pkcs12PbeIdsArc;

		internal static int[] PbeWithSha128BitRc4Arc;

		internal static int[] PbeWithSha40BitRc4Arc;

		internal static int[] PbeWithSha3KeyTripleDesArc;

		internal static int[] PbeWithSha2KeyTripleDesArc;

		internal static int[] PbeWithSha128BitRc2Arc;

		internal static int[] Pbe40BitRc2CbcArc;

		/// <summary>
		/// Note the 10, 1 after 12: bag types sit two levels below the PKCS#12 node, not directly
		/// under it.
		/// </summary>
		internal static int[] BagTypesArc;

		/// <summary>
		/// Branches from the pkcs prefix with 9, 22 rather than 12, so it does not start with
		/// pkcs_12 even though the bag arrays do.
		/// </summary>
		internal static int[] CertTypesArc;

		internal static int[] BagTypesKeyBagArc;

		internal static int[] BagTypesShroudedKeyBagArc;

		internal static int[] BagTypesCertBagArc;

		internal static int[] BagTypesCrlBagArc;

		internal static int[] BagTypesSecretBagArc;

		internal static int[] BagTypesSafeContentsBagArc;

		internal static int[] CertTypesX509CertificateArc;

		internal static int[] CertTypesSdsiCertificateArc;

		/// <summary>
		/// The Modifiers attribute presents this property to Java code as a public static final
		/// member, while HideFromJava keeps the getter method itself out of Java's view. Every
		/// property below follows the same pattern.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] rsadsi
		{
			[HideFromJava]
			get
			{
				// Returns the array held in the static field, not a copy, so all readers share one
				// instance and see the same contents.
				return RsadsiArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pkcs
		{
			[HideFromJava]
			get
			{
				return PkcsArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pkcs_12
		{
			[HideFromJava]
			get
			{
				return Pkcs12Arc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pkcs_12PbeIds
		{
			[HideFromJava]
			get
			{
				return Pkcs12PbeIdsArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pbeWithSHAAnd128BitRC4
		{
			[HideFromJava]
			get
			{
				return PbeWithSha128BitRc4Arc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pbeWithSHAAnd40BitRC4
		{
			[HideFromJava]
			get
			{
				return PbeWithSha40BitRc4Arc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pbeWithSHAAnd3_KeyTripleDES_CBC
		{
			[HideFromJava]
			get
			{
				return PbeWithSha3KeyTripleDesArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pbeWithSHAAnd2_KeyTripleDES_CBC
		{
			[HideFromJava]
			get
			{
				return PbeWithSha2KeyTripleDesArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pbeWithSHAAnd128BitRC2_CBC
		{
			[HideFromJava]
			get
			{
				return PbeWithSha128BitRc2Arc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] pbewithSHAAnd40BitRC2_CBC
		{
			[HideFromJava]
			get
			{
				return Pbe40BitRc2CbcArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] bagtypes
		{
			[HideFromJava]
			get
			{
				return BagTypesArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] certTypes
		{
			[HideFromJava]
			get
			{
				return CertTypesArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] bagtypes_KeyBag
		{
			[HideFromJava]
			get
			{
				return BagTypesKeyBagArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] bagtypes_ShroudedKeyBag
		{
			[HideFromJava]
			get
			{
				return BagTypesShroudedKeyBagArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] bagtypes_CertBag
		{
			[HideFromJava]
			get
			{
				return BagTypesCertBagArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] bagtypes_CRLBag
		{
			[HideFromJava]
			get
			{
				return BagTypesCrlBagArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] bagtypes_SecretBag
		{
			[HideFromJava]
			get
			{
				return BagTypesSecretBagArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] bagtypes_SafeContentsBag
		{
			[HideFromJava]
			get
			{
				return BagTypesSafeContentsBagArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] certTypes_x509Certificate
		{
			[HideFromJava]
			get
			{
				return CertTypesX509CertificateArc;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] certTypes_sdsiCertificate
		{
			[HideFromJava]
			get
			{
				return CertTypesSdsiCertificateArc;
			}
		}

		/// <summary>
		/// Empty constructor; nothing needs an instance, since all data is static.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public _pkcs12Values()
		{
		}

		/// <summary>
		/// Runs once before the first access to any member, so no property can return null. Each
		/// array is written out in full instead of being built from its parent, so changing a
		/// shared prefix means editing every array that repeats it.
		/// </summary>
		static _pkcs12Values()
		{
			RsadsiArc = new int[4]
			{
				1,
				2,
				840,
				113549
			};
			PkcsArc = new int[5]
			{
				1,
				2,
				840,
				113549,
				1
			};
			Pkcs12Arc = new int[6]
			{
				1,
				2,
				840,
				113549,
				1,
				12
			};
			// Equals Pkcs12Arc with 1 appended; the next six arrays each append one more component
			// to this.
			Pkcs12PbeIdsArc = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				1
			};
			PbeWithSha128BitRc4Arc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				1,
				1
			};
			PbeWithSha40BitRc4Arc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				1,
				2
			};
			PbeWithSha3KeyTripleDesArc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				1,
				3
			};
			PbeWithSha2KeyTripleDesArc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				1,
				4
			};
			PbeWithSha128BitRc2Arc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				1,
				5
			};
			Pbe40BitRc2CbcArc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				1,
				6
			};
			// Equals Pkcs12Arc plus 10, 1. The six bag arrays further down extend it with final
			// components 1 through 6.
			BagTypesArc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				10,
				1
			};
			CertTypesArc = new int[7]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				22
			};
			// Key bag is bag type 1; shrouded key, certificate, CRL, secret and safe-contents bags
			// follow as 2 through 6.
			BagTypesKeyBagArc = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				10,
				1,
				1
			};
			BagTypesShroudedKeyBagArc = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				10,
				1,
				2
			};
			BagTypesCertBagArc = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				10,
				1,
				3
			};
			BagTypesCrlBagArc = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				10,
				1,
				4
			};
			BagTypesSecretBagArc = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				10,
				1,
				5
			};
			BagTypesSafeContentsBagArc = new int[9]
			{
				1,
				2,
				840,
				113549,
				1,
				12,
				10,
				1,
				6
			};
			// Equals CertTypesArc plus 1; the next array uses 2 for the other certificate type.
			CertTypesX509CertificateArc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				22,
				1
			};
			CertTypesSdsiCertificateArc = new int[8]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				22,
				2
			};
		}
	}
}
