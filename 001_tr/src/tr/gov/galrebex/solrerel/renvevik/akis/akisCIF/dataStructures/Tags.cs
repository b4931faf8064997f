/*
 * Names the tag values used in the key object encodings as unsigned byte values. Code that reads
 * signed bytes compares against their negative forms, such as -118 for SymmKey. Several values
 * repeat under different names, so what a tag means depends on the element that contains it.
 */
using System;

using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	public class Tags : java.lang.Object
	{
		public const int HeaderList = 77;

		public const int Key = 191;

		public const int SymmKey = 138;

		public const int AsymmPriKey = 144;

		public const int AsymmPubKey = 160;

		public const int PinObj = 129;

		/// <summary>
		/// Has the same value as AsymmPubKey. CreateHeaderFromSDO requires this tag at byte 4.
		/// </summary>
		public const int KeyHeader = 160;

		public const int ObjName = 132;

		public const int MaxTryCount = 154;

		public const int RemTryCount = 155;

		public const int MaxUsageCount = 156;

		public const int RemUsageCount = 157;

		public const int NonRepFlag = 158;

		public const int ObjLen = 128;

		public const int Access = 161;

		public const int ContactAccess = 203;

		public const int ContactlessAccess = 204;

		public const int BerTLVInfo = 165;

		public const int Info = 133;

		public const int RSA = 127;

		public const int RSAPriKey = 72;

		public const int P = 146;

		public const int Q = 147;

		public const int QInv = 148;

		public const int DP = 149;

		public const int DQ = 150;

		public const int RSAPubKey = 73;

		public const int N = 129;

		public const int E = 130;

		public const int CHTag = 95;

		public const int CHR = 32;

		public const int CHA = 76;

		public const int SymDesKey = 162;

		/// <summary>
		/// Has the same value as AsymmPriKey. SDOUpdate writes this tag before the MAC key and
		/// writes KEnc before the encryption key.
		/// </summary>
		public const int KMac = 144;

		public const int KEnc = 145;

		public const int Pin = 65;

		public const int MaxPinLen = 128;

		public const int MinPinLen = 129;

		public const int PinVal = 130;

		public const int Pen = 192;

		public Tags()
		{
		}
	}
}
