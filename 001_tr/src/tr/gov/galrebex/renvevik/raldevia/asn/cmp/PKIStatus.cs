using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{
	/// <summary>
	/// PKIStatus ::= INTEGER { accepted (0), grantedWithMods (1), rejection (2), waiting (3),
	/// revocationWarning (4), revocationNotification (5), keyUpdateWarning (6) } (RFC 4210 5.2.3).
	/// </summary>
	[Serializable]
	public class PKIStatus : Asn1Integer
	{
		private const long serialVersionUID = 55L;
		public const int accepted = 0;
		public const int grantedWithMods = 1;
		public const int rejection = 2;
		public const int waiting = 3;
		public const int revocationWarning = 4;
		public const int revocationNotification = 5;
		public const int keyUpdateWarning = 6;

		public PKIStatus()
		{
		}

		public PKIStatus(long value_) : base(value_)
		{
		}

		static PKIStatus()
		{
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[HideFromJava]
		protected PKIStatus(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
