/*
 * Wraps a CMS signer identifier, a choice that names the signer's certificate either by issuer and
 * serial number (choice ID 1) or by subject key identifier bytes (choice ID 2). The getters return
 * the matching alternative or null. The setters replace the stored element under the given choice
 * ID, and getType exposes the raw ID. isEqual matches the identifier against a certificate. equals
 * compares two identifiers that hold the same alternative and otherwise falls back to the base
 * comparison.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
 
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms {
	[Signature("Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper<Ltr/gov/galrebex/renvevik/raldevia/asn/cms/SignerIdentifier;>;")]
	[Serializable]
	public class ESignerIdentifier : BaseASNWrapper {

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeIdentifierStatics()
		{
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual EIssuerAndSerialNumber getIssuerAndSerialNumber()
		{
			if (((SignerIdentifier)mObject).getChoiceID() == 1)
			{
				EIssuerAndSerialNumber.InitializeStatics();
				return new EIssuerAndSerialNumber((IssuerAndSerialNumber)((SignerIdentifier)mObject).getElement());
			}
			return null;
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getSubjectKeyIdentifier()
		{
			if (((SignerIdentifier)mObject).getChoiceID() == 2)
			{
				// The cast requires the choice 2 element to be an Asn1OctetString, which
				// setSubjectKeyIdentifier ensures.
				return ((Asn1OctetString)((SignerIdentifier)mObject).getElement()).value;
			}
			return null;
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ESignerIdentifier(SignerIdentifier aObject)
			: base(aObject)
		{
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public ESignerIdentifier(byte[] aBytes)
			: base(aBytes, (Asn1Type)new SignerIdentifier())
		{
		}
	
  
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getType()
		{
			return ((SignerIdentifier)mObject).getChoiceID();
		}
	
 
		/// <summary>
		/// Switches the choice to ID 1 and replaces any key identifier held before. The argument
		/// must not be null, since getObject is called on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setIssuerAndSerialNumber(EIssuerAndSerialNumber aIssuerAndSerial)
		{
			((SignerIdentifier)mObject).setElement(1, aIssuerAndSerial.getObject());
		}
	
 
		/// <summary>
		/// Switches the choice to ID 2, wrapping the raw bytes in a new Asn1OctetString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSubjectKeyIdentifier(byte[] aSubjectKeyIdentifier)
		{
			((SignerIdentifier)mObject).setElement(2, new Asn1OctetString(aSubjectKeyIdentifier));
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isEqual(ECertificate aCertificate)
		{
			EIssuerAndSerialNumber issuerAndSerial = getIssuerAndSerialNumber();
			EIssuerAndSerialNumber certificateIssuerAndSerial;
			if (issuerAndSerial != null)
			{
				// Builds the same issuer and serial structure from the certificate so the two can
				// be compared.
				certificateIssuerAndSerial = new EIssuerAndSerialNumber(aCertificate);
				if (certificateIssuerAndSerial.equals(issuerAndSerial))
				{
					return true;
				}
				return false;
			}

            byte[] subjectKeyIdentifier = getSubjectKeyIdentifier();
			// A certificate with no extensions, or with no subject key identifier extension,
			// cannot match. Otherwise the two byte arrays must agree in length and content.
			if (subjectKeyIdentifier != null)
			{
				EExtensions extensions = aCertificate.getExtensions();
				if (extensions == null)
				{
					return false;
				}
				ESubjectKeyIdentifier certificateKeyIdentifier = extensions.getSubjectKeyIdentifier();
				if (certificateKeyIdentifier == null)
				{
					return false;
				}
				if (java.util.Arrays.equals(subjectKeyIdentifier, certificateKeyIdentifier.getValue()))
				{
					return true;
				}
				return false;
			}
            
			// Reached only when neither getter returned an alternative, that is, for any choice ID
			// other than 1 or 2.
			return false;
		}
	
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (obj is ESignerIdentifier)
			{
				ESignerIdentifier other = (ESignerIdentifier)obj;
				// Both sides must hold the same alternative. An identifier by issuer and serial
				// compared against one by key identifier falls through to base.equals, as does any
				// object that is not an ESignerIdentifier.
				if (getIssuerAndSerialNumber() != null && other.getIssuerAndSerialNumber() != null)
				{
					return getIssuerAndSerialNumber().equals(other.getIssuerAndSerialNumber());
				}
				if (getSubjectKeyIdentifier() != null && other.getSubjectKeyIdentifier() != null)
				{
					return java.util.Arrays.equals(getSubjectKeyIdentifier(), other.getSubjectKeyIdentifier());
				}
			}
			return base.equals(obj);
		}
	
 
		[HideFromJava]
		static ESignerIdentifier()
		{
			BaseASNWrapper.InitializeStatics();
		}
	
 
		[HideFromJava]
		protected ESignerIdentifier(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
