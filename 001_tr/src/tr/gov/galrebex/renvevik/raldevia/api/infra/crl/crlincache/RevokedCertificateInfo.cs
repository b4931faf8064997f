/*
 * Holds a revoked certificate's revocation time, as epoch milliseconds, and a reason code byte,
 * and turns them into a java.util.Date and a CRLReason on request. The static constructor sets the
 * time zone id that getDate uses.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	public class RevokedCertificateInfo : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RevokedCertificateInfo(long revocationTime, byte reason)
		{
			this.revocationTime = revocationTime;
			this.reason = reason;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RevokedCertificateInfo(long revocationTime)
		{
			this.revocationTime = revocationTime;
			// Without a given reason the code is 0, so getCrlReason then passes 0 to
			// CRLReason.valueOf.
			this.reason = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Date getDate()
		{
			// The returned Date is the same instant whatever zone the Calendar uses, because
			// setTimeInMillis fixes the epoch offset directly.
			Calendar instance = Calendar.getInstance(java.util.TimeZone.getTimeZone(RevokedCertificateInfo.timeZoneId));
			instance.setTimeInMillis(this.revocationTime);
			return instance.getTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1InvalidEnumException"
		})]
		public virtual CRLReason getCrlReason()
		{
			// The cast through sbyte sign-extends, so a stored byte of 200 reaches valueOf as -56;
			// a value with no matching enum entry throws Asn1InvalidEnumException.
			return CRLReason.valueOf((int)((sbyte)this.reason));
		}

		static RevokedCertificateInfo()
		{
			// Builds timeZoneId by XORing each character of the literal with a mask picked by its
			// index modulo 5, then interning the result.
			char[] chars = "$7\\".ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 99;
					break;
				case 1:
					mask = 122;
					break;
				case 2:
					mask = 8;
					break;
				case 3:
					mask = 92;
					break;
				default:
					mask = 69;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			RevokedCertificateInfo.timeZoneId = string.Intern(new string(chars));
		}

		private long revocationTime;

		private byte reason;

		public static bool IsEnabled;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string timeZoneId;
	}
}
