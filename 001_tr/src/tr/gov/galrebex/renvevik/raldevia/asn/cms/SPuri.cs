/*
 * Wraps an ASN.1 IA5String for BER use and passes decode and encode straight to the base string
 * type with the explicit flag unchanged. The universal IA5String tag is read or written only when
 * explicit is true.
 */
using System;
using System.Resources;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using Object = java.lang.Object;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cms
{
	[Serializable]
	public class SPuri : global::com.garlabex.asn1j.runtime.Asn1IA5String
	{
		private const long serialVersionUID = 55L;

		static SPuri()
		{
			// The base type's statics are initialised before setKey runs, so the inherited string
			// state exists first.
			global::com.garlabex.asn1j.runtime.Asn1IA5String.InitStatics();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(SecondaryBlob.Data);
		}

		public static void InitializeUri()
		{
		}

		public SPuri() : base()
		{
		}

		public SPuri(string value_) : base(value_)
		{
		}

		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int implicitTag_ = @explicit ? 1 : 0;
			base.decode(buffer, implicitTag_ != 0, implicitLength);
		}

		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int implicitTag_ = @explicit ? 1 : 0;
			int encLen = base.encode(buffer, implicitTag_ != 0);
			return encLen;
		}

		protected SPuri(SerializationInfo f, StreamingContext g) :
				base(f, g)
		{
		}
	}

}
