using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	/// <summary>
	/// PFX version ::= INTEGER { v3(3) } (RFC 7292 4).
	/// </summary>
	[Serializable]
	public class PFX_version : Asn1Integer
	{
		private const long serialVersionUID = 55L;
		public const int v3 = 3;

		public PFX_version()
		{
		}

		public PFX_version(long value_) : base(value_)
		{
		}

		static PFX_version()
		{
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}

		[HideFromJava]
		protected PFX_version(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
