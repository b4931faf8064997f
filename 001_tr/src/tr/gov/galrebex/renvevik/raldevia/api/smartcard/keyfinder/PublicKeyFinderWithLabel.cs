/*
 * Finds a public key on the card by its label within a fixed session and returns either its key
 * spec or the bit length of its RSA modulus.
 */
using System;

using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.keyfinder
{
	public class PublicKeyFinderWithLabel : java.lang.Object, KeyFinder
	{
		public static int InstanceCount;

		internal ISmartCard SmartCard;

		internal long SessionId;

		internal string Label;

		public PublicKeyFinderWithLabel(ISmartCard aSC, long aSessionId, string aLabel)
		{
			this.SmartCard = aSC;
			this.SessionId = aSessionId;
			this.Label = aLabel;
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual java.security.spec.KeySpec getKeySpec()
		{
			return SmartCard.readPublicKeySpec(SessionId, Label);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException", "sun.security.pkcs11.wrapper.PKCS11Exception" })]
		public virtual int getKeyLenght()
		{
			// The spec is read again rather than cached. A non-RSA spec makes the cast fail, and
			// the result is the modulus bit length, for example 2048 for a 2048-bit key.
			java.security.spec.RSAPublicKeySpec rSAPublicKeySpec = (java.security.spec.RSAPublicKeySpec)SmartCard.readPublicKeySpec(SessionId, Label);
			return rSAPublicKeySpec.getModulus().bitLength();
		}
	}
}
