/*
 * Login failure exception that records whether the attempt was the final try and whether the PIN
 * is locked, set once in the constructor and read through isFinalTry and isPinLocked.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	[Serializable]
	public class LoginException : RALDEVIAException
	{
		internal bool FinalTry;
		
		internal bool PinLocked;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LoginException(string aMsg, Exception aEx, bool aFinalTry, bool aPinLocked)
			: base(aMsg, aEx)
		{
			// Each flag is stored exactly as passed; the round trip through 1 or 0 leaves its
			// value unchanged.
			int num = aFinalTry ? 1 : 0;
			int num2 = aPinLocked ? 1 : 0;
			FinalTry = (num != 0);
			PinLocked = (num2 != 0);
		}
		
		public virtual bool isFinalTry()
		{
			return FinalTry;
		}
		
		public virtual bool isPinLocked()
		{
			return PinLocked;
		}
		
		/// <summary>
		/// Deserialization constructor; it passes the serialized data to the base class.
		/// </summary>
		[HideFromJava]
		protected LoginException(SerializationInfo x0, StreamingContext x1) : base(x0, x1)
		{
		}
	}
}
