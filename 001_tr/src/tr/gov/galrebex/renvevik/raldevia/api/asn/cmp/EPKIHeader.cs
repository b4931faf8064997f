namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
	using Asn1GeneralizedTime = com.garlabex.asn1j.runtime.Asn1GeneralizedTime;
	using Asn1ObjectIdentifier = com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;
	using Asn1OctetString = com.garlabex.asn1j.runtime.Asn1OctetString;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	using RuntimeException = java.lang.RuntimeException;
	using EAlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier;
	using EGeneralName = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EGeneralName;
	using InfoTypeAndValue = tr.gov.galrebex.renvevik.raldevia.asn.cmp.InfoTypeAndValue;
	using PKIHeader = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIHeader;
	using PKIHeader_generalInfo = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIHeader_generalInfo;
	using PKIHeader_pvno = tr.gov.galrebex.renvevik.raldevia.asn.cmp.PKIHeader_pvno;
	using AlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier;
	using GeneralName = tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName;
	using SerializationInfo = global::System.Runtime.Serialization.SerializationInfo;
	using Serializable = global::System.SerializableAttribute;
	using StreamingContext = global::System.Runtime.Serialization.StreamingContext;

	/// <summary>
	/// Typed view over a decoded PKIHeader. Every accessor reads or writes the wrapped object
	/// directly, so changes show up in its later encoding.
	/// </summary>
	[Serializable]
	public class EPKIHeader : BaseASNWrapper
	{
		/// <summary>
		/// CMPv1 (Oct 1999 - CRMF published as RFC 2511)
		///     DEFAULT pvno = 1
		/// </summary>
		public const int CMP1999 = 1;

		/// <summary>
		/// CMPv2 (Sep 2004 - CRMF published as RFC 4211)
		///     MUST be set to 2
		/// </summary>
		public const int CMP2000 = 2;

		/// <summary>
		/// Used as the message when an entry is added to a wrapper that holds no header.
		/// </summary>
		private static readonly string NullObjectMessage;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual EInfoTypeAndValue[] getGeneralInfos()
		{
			// Both a missing header and a missing generalInfo give null, not an empty array.
			if (mObject == null)
			{
				return null;
			}
			if (((PKIHeader)mObject).generalInfo == null)
			{
				return null;
			}
			return (EInfoTypeAndValue[])BaseASNWrapper.wrapArray(((PKIHeader)mObject).generalInfo.elements, ikvm.runtime.Util.getClassFromTypeHandle(typeof(EInfoTypeAndValue).TypeHandle));
		}

		/// <summary>
		/// Decodes the bytes into a new PKIHeader. Decoding problems surface as RALDEVIAException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		public EPKIHeader(byte[] aBytes)
			: base(aBytes, new PKIHeader())
		{
		}

		/// <summary>
		/// Wraps the given header without copying it, so changes made through this wrapper reach
		/// the caller's object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPKIHeader(PKIHeader aObject)
			: base(aObject)
		{
		}

		/// <summary>
		/// Sets CMP Version NO </summary>
		/// <param name="pvno"> </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setHeaderPVNo(int pvno)
		{
			((PKIHeader)mObject).pvno = new PKIHeader_pvno(pvno);
		}

		/// <summary>
		/// Gets Version
		/// </summary>
		/// <returns> version </returns>
		public virtual int getHeaderPVNo()
		{
			// Expects pvno to be present on the wrapped header. Unlike getGeneralInfos, this
			// method has no null check.
			return (int)((PKIHeader)mObject).pvno.value;
		}

		/// <summary>
		/// Gets Sender info
		/// </summary>
		/// <returns> sender info </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual EGeneralName getSender()
		{
			// The field is wrapped as it is, with no check for a missing sender.
			return new EGeneralName(((PKIHeader)mObject).sender);
		}

		/// <summary>
		/// Sets sender info </summary>
		/// <param name="sender"> sender info </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setSender(EGeneralName sender)
		{
			((PKIHeader)mObject).sender = (GeneralName)sender.getObject();
		}

		/// <summary>
		/// Gets Recipient info
		/// </summary>
		/// <returns> recipient info </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual EGeneralName getRecipient()
		{
			return new EGeneralName(((PKIHeader)mObject).recipient);
		}

		/// <summary>
		/// Sets reciepient info </summary>
		/// <param name="recipient"> reciepient info </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setRecipient(EGeneralName recipient)
		{
			((PKIHeader)mObject).recipient = (GeneralName)recipient.getObject();
		}

		/// <summary>
		/// Gets message time
		/// </summary>
		/// <returns> message time </returns>
		public virtual Asn1GeneralizedTime getMessageTime()
		{
			return ((PKIHeader)mObject).messageTime;
		}

		/// <summary>
		/// Sets message time </summary>
		/// <param name="messageTime"> message time </param>
		public virtual void setMessageTime(Asn1GeneralizedTime messageTime)
		{
			((PKIHeader)mObject).messageTime = messageTime;
		}

		/// <summary>
		/// Gets protection algorithm
		/// </summary>
		/// <returns> protection algorithm </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual EAlgorithmIdentifier getProtectionAlg()
		{
			return new EAlgorithmIdentifier(((PKIHeader)mObject).protectionAlg);
		}

		/// <summary>
		/// Sets protection algorithm </summary>
		/// <param name="protectionAlg"> protection algorithm </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setProtectionAlg(EAlgorithmIdentifier protectionAlg)
		{
			((PKIHeader)mObject).protectionAlg = (AlgorithmIdentifier)protectionAlg.getObject();
		}

		/// <summary>
		/// Gets sender KID
		/// </summary>
		/// <returns> sender KID </returns>
		public virtual Asn1OctetString getSenderKID()
		{
			return ((PKIHeader)mObject).senderKID;
		}

		/// <summary>
		/// Sets sender KID </summary>
		/// <param name="senderKID"> sender KID </param>
		public virtual void setSenderKID(Asn1OctetString senderKID)
		{
			((PKIHeader)mObject).senderKID = senderKID;
		}

		/// <summary>
		/// Gets recipient KID
		/// </summary>
		/// <returns> recipient KID </returns>
		public virtual Asn1OctetString getRecipKID()
		{
			return ((PKIHeader)mObject).recipKID;
		}

		/// <summary>
		/// Sets recipient KID </summary>
		/// <param name="recipKID"> recipient KID </param>
		public virtual void setRecipKID(Asn1OctetString recipKID)
		{
			((PKIHeader)mObject).recipKID = recipKID;
		}

		/// <summary>
		/// Gets transaction ID
		/// </summary>
		/// <returns> transaction id </returns>
		public virtual Asn1OctetString getTransactionID()
		{
			return ((PKIHeader)mObject).transactionID;
		}

		/// <summary>
		/// Sets transaction ID </summary>
		/// <param name="transactionID"> transaction id </param>
		public virtual void setTransactionID(Asn1OctetString transactionID)
		{
			((PKIHeader)mObject).transactionID = transactionID;
		}

		/// <summary>
		/// Gets sender nonce
		/// </summary>
		/// <returns> sender nonce </returns>
		public virtual Asn1OctetString getSenderNonce()
		{
			return ((PKIHeader)mObject).senderNonce;
		}

		/// <summary>
		/// Sets sender nonce </summary>
		/// <param name="senderNonce"> sender nonce </param>
		public virtual void setSenderNonce(Asn1OctetString senderNonce)
		{
			((PKIHeader)mObject).senderNonce = senderNonce;
		}

		/// <summary>
		/// Gets recipient nonce
		/// </summary>
		/// <returns> recipient nonce </returns>
		public virtual Asn1OctetString getRecipNonce()
		{
			return ((PKIHeader)mObject).recipNonce;
		}

		/// <summary>
		/// Sets recipient nonce </summary>
		/// <param name="recipNonce"> recipient nonce </param>
		public virtual void setRecipNonce(Asn1OctetString recipNonce)
		{
			((PKIHeader)mObject).recipNonce = recipNonce;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool isProtectionAlgorithmEquals(Asn1ObjectIdentifier objectIdentifier)
		{
			// Returns false instead of throwing when there is no wrapped header or it carries no
			// protection algorithm.
			if (mObject == null)
			{
				return false;
			}
			if (((PKIHeader)mObject).protectionAlg == null)
			{
				return false;
			}
			return (new EAlgorithmIdentifier(((PKIHeader)mObject).protectionAlg)).isAlgorithmEquals(objectIdentifier);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addToGeneralInfo(EInfoTypeAndValue infoTypeAndValue)
		{
			// Adding is the only operation here that throws when nothing is wrapped. The getters
			// return null or false in that case.
			if (mObject == null)
			{
				throw new RuntimeException(NullObjectMessage);
			}
			// A header without general info, or with info but no element array, gets a fresh
			// container before the append. The appended array then replaces the old elements.
			if (((PKIHeader)mObject).generalInfo == null || ((PKIHeader)mObject).generalInfo.elements == null)
			{
				((PKIHeader)mObject).generalInfo = new PKIHeader_generalInfo();
			}
			((PKIHeader)mObject).generalInfo.elements = (InfoTypeAndValue[])BaseASNWrapper.extendArray((object[])((PKIHeader)mObject).generalInfo.elements, infoTypeAndValue.getObject());
		}

		/// <summary>
		/// The found entry's value is converted to the requested class by
		/// EInfoTypeAndValue.getGeneralInfo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException"})]
		[IKVM.Attributes.SignatureAttribute("<T:Lcom/garlabex/asn1j/runtime/Asn1Type;>(Lcom/garlabex/asn1j/runtime/Asn1ObjectIdentifier" +
			";Ljava/lang/Class<TT;>;)TT;")]
		public virtual Asn1Type getGeneralInfo(Asn1ObjectIdentifier infoOid, global::java.lang.Class aClass)
		{
			EInfoTypeAndValue[] infos = getGeneralInfos();
			if (infos == null)
			{
				return null;
			}
			// Entries are scanned in stored order and the first one whose infoType matches wins.
			// Later entries with the same identifier are never reached.
			foreach (EInfoTypeAndValue info in infos)
			{
				if (((InfoTypeAndValue)info.getObject()).infoType.equals(infoOid))
				{
					return info.getGeneralInfo(aClass);
				}
			}
			// Null means either that no general info exists or that no entry carries this
			// identifier. Callers cannot tell the two apart.
			return null;
		}

		static EPKIHeader()
		{
			// Built once when the type is first used and interned, so every failed add shares one
			// string instance.
			NullObjectMessage = string.Intern(Unmask("z$n"));
		}

		private static string Unmask(string aValue)
		{
			// Each character is XORed with a key picked by its index modulo 5, so index 6 uses the
			// same key as index 1 (77). Applying the same pass twice gives back the input.
			char[] chars = aValue.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 60;
						break;
					case 1:
						key = 77;
						break;
					case 2:
						key = 22;
						break;
					case 3:
						key = 11;
						break;
					default:
						key = 67;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return new string(chars);
		}

		/// <summary>
		/// Used only by .NET serialization to rebuild the wrapper.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		protected EPKIHeader(SerializationInfo b, StreamingContext c)
			: base(b, c)
		{
		}
	}

}
