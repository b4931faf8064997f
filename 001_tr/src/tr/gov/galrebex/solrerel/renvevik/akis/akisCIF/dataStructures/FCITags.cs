/*
 * Names the single-byte tags that can appear inside an FCI or FCP template; FCI reads tags 80, 82,
 * 83, 84, 87, 88 and A1 using the same values written as signed byte literals.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class FCITags : java.lang.Object
	{
		public const byte EFLength_80 = 128;

		public const byte EFLength_81 = 129;

		public const byte FDB_82 = 130;

		public const byte FID_83 = 131;

		public const byte DFName_84 = 132;

		public const byte AccessInfo_86 = 134;

		public const byte FCI_FID_87 = 135;

		public const byte SFI_88 = 136;

		public const byte LCS_8A = 138;

		public const byte SAExp_8B = 139;

		public const byte ARR_A1 = 161;

		[LineNumberTable((ushort)14)]
		public FCITags()
		{
		}
	}
}
