/*
 * Wraps the PKCS#10 request structures (certificate request, its info part and the attribute list)
 * in BaseASNWrapper subclasses that keep the underlying ASN.1 object in mObject. Getters wrap the
 * stored field in a new wrapper, and setters store the passed wrapper's getObject() result
 * directly. A request is either decoded from bytes or assembled field by field. In PKCS#10 the
 * signature covers the encoded CertificationRequestInfo, so getProtectedPart supplies those bytes
 * and setSignatureAndAlgorithm stores the resulting signature together with its algorithm.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.asn.pkcs10
{
	using System;
	using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
	using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;
	using ECertificate = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate;
	using EAlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier;
	using EName = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EName;
	using ESubjectPublicKeyInfo = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ESubjectPublicKeyInfo;
	using EAttribute = tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	using Asn1BitString = com.garlabex.asn1j.runtime.Asn1BitString;
	using Asn1ObjectIdentifier = com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;
	using Attributes = tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.Attributes;
	using CertificationRequest = tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.CertificationRequest;
	using CertificationRequestInfo = tr.gov.galrebex.renvevik.raldevia.asn.pkcs10.CertificationRequestInfo;
	using UtilEsitlikler = tr.gov.galrebex.renvevik.raldevia.asn.util.UtilEsitlikler;
	using AlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier;
	using Attribute = tr.gov.galrebex.renvevik.raldevia.asn.x509.Attribute;
	using Name = tr.gov.galrebex.renvevik.raldevia.asn.x509.Name;
	using SubjectPublicKeyInfo = tr.gov.galrebex.renvevik.raldevia.asn.x509.SubjectPublicKeyInfo;


	/// <summary>
	/// <pre>Attributes</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : Attributes
	/// - <b>TYPE SEQUENCE OF </b>: ,
	/// - <b>ELEMENT</b> : Attribute
	/// *************************************
	/// </summary>
	[Serializable]
	public class EAttributes : BaseASNWrapper
	{
		public EAttributes(Attributes aObject) : base((Asn1Type) aObject)
		{
		}
		/// <exception cref="RALDEVIAException"></exception>
		public EAttributes(byte[] aBytes) : base(aBytes, (Asn1Type) new Attributes())
		{
		}

		/// <summary>
		/// Starts from an empty Attributes object and fills its elements with the unwrapped
		/// contents of the given wrappers, in the same order.
		/// </summary>
		public EAttributes(EAttribute[] attributes) : base((Asn1Type) new Attributes())
		{
			((Attributes) mObject).elements = (Attribute[])unwrapArray(attributes);
		}

		public virtual bool isAttributeExists(Asn1ObjectIdentifier attribute)
		{
			// A missing object or element array means no attribute was ever added, so the lookup
			// reports false instead of failing.
			if (mObject == null || ((Attributes) mObject).elements == null)
			{
				return false;
			}
			foreach (Attribute attr in ((Attributes) mObject).elements)
			{
				// Matching is by attribute type identifier only, through UtilEsitlikler.esitMi.
				// The loop stops at the first match, so duplicates do not change the result.
				if (UtilEsitlikler.esitMi((Asn1Type) attribute, (Asn1Type) attr.type))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Appends without checking for an existing attribute of the same type, so callers that
		/// need unique types should call isAttributeExists first.
		/// </summary>
		public virtual void addAttribute(EAttribute attribute)
		{
			// A wrapper with no underlying object gets a fresh Attributes instance, so adding
			// still works.
			if (mObject == null)
			{
				mObject = new Attributes();
			}
			if (((Attributes) mObject).elements == null)
			{
				((Attributes) mObject).elements = new Attribute[]{(Attribute) attribute.getObject()};
				// The early return is needed because the new one-element array already holds the
				// attribute; falling through would append it a second time.
				return;
			}
			((Attributes) mObject).elements = (Attribute[])extendArray(((Attributes) mObject).elements, attribute.getObject());
		}
	}





	/// <summary>
	/// <pre>CertificationRequest</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : CertificationRequest
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class ECertificationRequest : BaseASNWrapper
	{
		public ECertificationRequest(CertificationRequest aObject) : base((Asn1Type) aObject)
		{
		}
		/// <exception cref="RALDEVIAException"></exception>
		public ECertificationRequest(byte[] aBytes) : base(aBytes, (Asn1Type) new CertificationRequest())
		{
		}

		public virtual byte[] getProtectedPart()
		{
			// Encodes only the info part; these are the bytes to sign before passing the result to
			// setSignatureAndAlgorithm.
			return (new ECertificationRequestInfo(((CertificationRequest) mObject).certificationRequestInfo)).getEncoded();
		}

		/// <summary>
		/// The bit length is the byte count times eight, so a 256-byte signature becomes a 2048-bit
		/// string with no unused bits. Both fields are set together so the signature and algorithm
		/// stay consistent.
		/// </summary>
		public virtual void setSignatureAndAlgorithm(byte[] signature, EAlgorithmIdentifier signatureAndAlgorithm)
		{
			((CertificationRequest) mObject).signature = new Asn1BitString(signature.Length * 8, signature);
			((CertificationRequest) mObject).signatureAlgorithm = (AlgorithmIdentifier) signatureAndAlgorithm.getObject();
		}

		public virtual ECertificationRequestInfo getCertificationRequestInfo()
		{
			return new ECertificationRequestInfo(((CertificationRequest) mObject).certificationRequestInfo);
		}

		public virtual void setCertificationRequestInfo(ECertificationRequestInfo aCertificationRequestInfo)
		{
			((CertificationRequest) mObject).certificationRequestInfo = (CertificationRequestInfo) aCertificationRequestInfo.getObject();
		}


		public virtual EAlgorithmIdentifier getSignatureAlgorithm()
		{
			return new EAlgorithmIdentifier(((CertificationRequest) mObject).signatureAlgorithm);
		}

		public virtual void setSignatureAlgorithm(EAlgorithmIdentifier aSignatureAlgorithm)
		{
			((CertificationRequest) mObject).signatureAlgorithm = (AlgorithmIdentifier) aSignatureAlgorithm.getObject();
		}

		public virtual byte[] getSignature()
		{
			// Returns the raw bytes of the bit string; the bit length stored beside them is not
			// returned.
			return ((CertificationRequest) mObject).signature.value;
		}

		public virtual void setSignature(byte[] aSignature)
		{
			((CertificationRequest) mObject).signature = new Asn1BitString(aSignature.Length * 8, aSignature);
		}

	}





	/// <summary>
	/// <pre>CertificationRequestInfo</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : CertificationRequestInfo
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class ECertificationRequestInfo : BaseASNWrapper
	{
		public ECertificationRequestInfo(CertificationRequestInfo aObject) : base((Asn1Type) aObject)
		{
		}

		/// <summary>
		/// Creates an empty info structure that the setters below fill in before it is encoded or
		/// signed.
		/// </summary>
		public ECertificationRequestInfo() : base((Asn1Type) new CertificationRequestInfo())
		{
		}

		public virtual long getVersion()
		{
			return ((CertificationRequestInfo) mObject).version.value;
		}

		public virtual void setVersion(long aVersion)
		{
			((CertificationRequestInfo) mObject).version.value = aVersion;
		}

		public virtual EName getSubject()
		{
			return new EName(((CertificationRequestInfo) mObject).subject);
		}

		public virtual void setSubject(EName aSubject)
		{
			((CertificationRequestInfo) mObject).subject = (Name) aSubject.getObject();
		}

		public virtual ESubjectPublicKeyInfo getSubjectPKInfo()
		{
			return new ESubjectPublicKeyInfo(((CertificationRequestInfo) mObject).subjectPKInfo);
		}

		public virtual void setSubjectPKInfo(ESubjectPublicKeyInfo aSubjectPKInfo)
		{
			((CertificationRequestInfo) mObject).subjectPKInfo = (SubjectPublicKeyInfo) aSubjectPKInfo.getObject();
		}

		public virtual EAttributes getAttributes()
		{
			return new EAttributes(((CertificationRequestInfo) mObject).attributes);
		}

		/// <summary>
		/// Takes the raw Attributes type rather than an EAttributes wrapper, unlike the other
		/// setters here.
		/// </summary>
		public virtual void setAttributes(Attributes aAttributes)
		{
			((CertificationRequestInfo) mObject).attributes = aAttributes;
		}
	}

}
