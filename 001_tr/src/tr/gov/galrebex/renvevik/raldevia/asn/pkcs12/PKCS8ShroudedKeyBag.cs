/*
 * Wraps an EncryptedPrivateKeyInfo, which holds an algorithm identifier and encrypted bytes, as a
 * key bag. Both constructors with arguments pass them straight to the base. decode and encode only
 * forward to the base class, so the encoded form matches the base type and the overrides add no
 * checks. The static constructor first runs the base type's InitializeStatics. It then passes
 * Pkcs12ByteData.Bytes to Asn1Type.setKey, as PKCS12PbeParams does.
 */
using System;
using System.Runtime.CompilerServices;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkcs12
{
	[Serializable]
	public class PKCS8ShroudedKeyBag : EncryptedPrivateKeyInfo
	{
		private new const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeKeyBagInfo()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS8ShroudedKeyBag()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS8ShroudedKeyBag(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier encryptionAlgorithm_, byte[] encryptedData_)
			: base(encryptionAlgorithm_, encryptedData_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PKCS8ShroudedKeyBag(tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier encryptionAlgorithm_, Asn1OctetString encryptedData_)
			: base(encryptionAlgorithm_, encryptedData_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int length = base.encode(buffer, @explicit);
			return length;
		}

		static PKCS8ShroudedKeyBag()
		{
			EncryptedPrivateKeyInfo.InitializeStatics();
			Asn1Type.setKey(Pkcs12ByteData.Bytes);
		}
	}
}
