/*
 * Reads an RSA public key spec from the card by certificate serial number within a fixed session.
 * It either returns the spec as is or reduces it to the bit length of the modulus.
 */
using System;

using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.keyfinder
{
	public class PublicKeyFinderWithCertSerialNo : java.lang.Object, KeyFinder
	{
		internal SmartCard SmartCard;

		internal long SessionId;

		internal byte[] CertSerialNo;

		public PublicKeyFinderWithCertSerialNo(SmartCard aSC, long aSessionId, byte[] aCertSerialNo)
		{
			SmartCard = aSC;
			SessionId = aSessionId;
			CertSerialNo = aCertSerialNo;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual java.security.spec.KeySpec getKeySpec()
		{
			return SmartCard.readPublicKeySpec(SessionId, CertSerialNo);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual int getKeyLenght()
		{
			// The cast fails for any spec that is not RSA. Each call reads the card anew, and
			// bitLength ignores leading zero bits, so a 2048-bit modulus gives 2048.
			java.security.spec.RSAPublicKeySpec rSAPublicKeySpec = (java.security.spec.RSAPublicKeySpec)SmartCard.readPublicKeySpec(SessionId, CertSerialNo);
			return rSAPublicKeySpec.getModulus().bitLength();
		}
	}
}
