/*
 * Declares an internal contract that loads from a byte array or an Asn1Type and reports a bool
 * from Verify.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl.crlincache
{
	internal interface ISignedCrl
	{
		void Load(byte[] barr);

		void Load(global::com.garlabex.asn1j.runtime.Asn1Type asn1Type);

		bool Verify();
	}
}
