/*
 * Models the CMP failure-information bit string, with named constants giving bit positions 0
 * through 26 for each failure reason. Each public constructor either calls the base bit-string
 * constructor or allocates its own storage, and each sets trimZeroBits. The byte-array constructor
 * does this through the constructor it chains to. The static constructor warms up the base
 * bit-string support and installs the shared CMP key before any instance exists.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	[Serializable]
	public class PKIFailureInfo : Asn1BitString
	{
		private const long serialVersionUID = 55L;
		/// <summary>
		/// These are bit indices, not masks. The highest is 26, so 27 positions are named.
		/// </summary>
		public const int badAlg = 0;
		public const int badMessageCheck = 1;
		public const int badRequest = 2;
		public const int badTime = 3;
		public const int badCertId = 4;
		public const int badDataFormat = 5;
		public const int wrongAuthority = 6;
		public const int incorrectData = 7;
		public const int missingTimeStamp = 8;
		public const int badPOP = 9;
		public const int certRevoked = 10;
		public const int certConfirmed = 11;
		public const int wrongIntegrity = 12;
		public const int badRecipientNonce = 13;
		public const int timeNotAvailable = 14;
		public const int unacceptedPolicy = 15;
		public const int unacceptedExtension = 16;
		public const int addInfoNotAvailable = 17;
		public const int badSenderNonce = 18;
		public const int badCertTemplate = 19;
		public const int signerNotTrusted = 20;
		public const int transactionIdInUse = 21;
		public const int unsupportedVersion = 22;
		public const int notAuthorized = 23;
		public const int systemUnavail = 24;
		public const int systemFailure = 25;
		public const int duplicateCertReq = 26;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFailureInfo()
		{
			// Four bytes hold 32 bits, which is room for every named position up to 26.
			this.value = new byte[4];
			this.trimZeroBits = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFailureInfo(int numbits_, byte[] data)
			: base(numbits_, data)
		{
			this.trimZeroBits = true;
		}

		/// <summary>
		/// The bit count is the full byte length, so 3 bytes give 24 bits. A null array throws
		/// before the base constructor runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFailureInfo(byte[] data)
			: this(data.Length * 8, data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFailureInfo(bool[] bitValues)
			: base(bitValues)
		{
			this.trimZeroBits = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		public PKIFailureInfo(string value_)
			: base(value_)
		{
			this.trimZeroBits = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKIFailureInfo(java.util.BitSet bitSet)
			: base(bitSet)
		{
			this.trimZeroBits = true;
		}

		[HideFromJava]
		protected PKIFailureInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// This runs once, before the type is first used.
		/// </summary>
		static PKIFailureInfo()
		{
			Asn1BitString.Warmup();
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}
	}
}
