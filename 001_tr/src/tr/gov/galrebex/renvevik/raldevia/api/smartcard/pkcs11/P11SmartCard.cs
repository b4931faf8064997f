using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.keyfinder;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.scheme;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	/// <summary>
	/// A PKCS#11 card used through one session: the slot's session is opened here and every call
	/// works on it. Its signer signs on the card with the private key that belongs to the chosen
	/// certificate.
	/// </summary>
	public class P11SmartCard : java.lang.Object, BaseSmartCard
	{
		private readonly SmartCard mSmartCard;
		private long mSlotID = -1L;
		private long mSessionID = -1L;

		public P11SmartCard(CardType aCardType)
		{
			mSmartCard = new SmartCard(aCardType);
		}

		public virtual long[] getSlotList()
		{
			return mSmartCard.getSlotList();
		}

		public virtual void openSession(long aSlotID)
		{
			mSessionID = mSmartCard.openSession(aSlotID);
			mSlotID = aSlotID;
		}

		public virtual void closeSession()
		{
			mSmartCard.closeSession(mSessionID);
			mSessionID = -1L;
		}

		public virtual void login(string aCardPIN)
		{
			mSmartCard.login(mSessionID, aCardPIN);
		}

		public virtual void logout()
		{
			mSmartCard.logout(mSessionID);
		}

		public virtual java.util.List getSignatureCertificates()
		{
			return mSmartCard.getSignatureCertificates(mSessionID);
		}

		public virtual java.util.List getEncryptionCertificates()
		{
			return mSmartCard.getEncryptionCertificates(mSessionID);
		}

		public virtual BaseSigner getSigner(java.security.cert.X509Certificate aCert, string aSigningAlg)
		{
			return getSigner(aCert, aSigningAlg, null);
		}

		public virtual BaseSigner getSigner(java.security.cert.X509Certificate aCert, string aSigningAlg, java.security.spec.AlgorithmParameterSpec aParams)
		{
			return new CardSigner(this, aCert.getSerialNumber().toByteArray(), aSigningAlg, aParams);
		}

		/// <summary>
		/// Signs with the card key of one certificate (found by the certificate's serial number):
		/// the signature scheme of the algorithm, picked from the mechanisms the slot offers, shapes
		/// the input and names the mechanism.
		/// </summary>
		private sealed class CardSigner : java.lang.Object, BaseSigner
		{
			private readonly P11SmartCard card;
			private readonly byte[] serialNumber;
			private readonly string signingAlg;
			private readonly java.security.spec.AlgorithmParameterSpec parameters;

			internal CardSigner(P11SmartCard card, byte[] serialNumber, string signingAlg, java.security.spec.AlgorithmParameterSpec parameters)
			{
				this.card = card;
				this.serialNumber = serialNumber;
				this.signingAlg = signingAlg;
				this.parameters = parameters;
			}

			public byte[] sign(byte[] data)
			{
				SmartCard.checkLicense();
				SmartCard smartCard = card.mSmartCard;
				long session = card.mSessionID;
				ISignatureScheme scheme = SignatureSchemeFactory.getSignatureScheme(true, signingAlg, parameters, smartCard.getMechanismList(card.mSlotID), new PublicKeyFinderWithCertSerialNo(smartCard, session, serialNumber));
				byte[] input = scheme.getSignatureInput(data);
				return smartCard.signDataWithCertSerialNo(session, serialNumber, scheme.getMechanism(), input);
			}

			public string getSignatureAlgorithmStr()
			{
				return signingAlg;
			}

			public java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec()
			{
				return parameters;
			}
		}
	}
}
