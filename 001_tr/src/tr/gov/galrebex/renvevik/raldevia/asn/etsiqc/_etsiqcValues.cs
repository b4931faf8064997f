/*
 * Stores object identifier arc sequences as int arrays and exposes each through a read-only static
 * property whose getter hands back the stored array.
 */
using IKVM.Attributes;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.etsiqc
{
	public class _etsiqcValues : Object
	{
		/// <summary>
		/// Base sequence: the three arrays below repeat these five arcs and append one final arc,
		/// 1, 2 and 3 in turn.
		/// </summary>
		internal static int[] EtsiQcsOid = new int[] { 0, 4, 0, 1862, 1 };

		internal static int[] QcComplianceOid = new int[] { 0, 4, 0, 1862, 1, 1 };

		internal static int[] QcLimitValueOid = new int[] { 0, 4, 0, 1862, 1, 2 };

		internal static int[] QcRetentionPeriodOid = new int[] { 0, 4, 0, 1862, 1, 3 };

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] @id_etsi_qcs
		{
			[HideFromJava]
			get
			{
				// Returns the shared array itself rather than a copy, so a write to an element is
				// seen by every later caller.
				return EtsiQcsOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] @id_etsi_qcs_QcCompliance
		{
			[HideFromJava]
			get
			{
				return QcComplianceOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] @id_etsi_qcs_QcLimitValue
		{
			[HideFromJava]
			get
			{
				return QcLimitValueOid;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static int[] @id_etsi_qcs_QcRetentionPeriod
		{
			[HideFromJava]
			get
			{
				return QcRetentionPeriodOid;
			}
		}
	}
}
