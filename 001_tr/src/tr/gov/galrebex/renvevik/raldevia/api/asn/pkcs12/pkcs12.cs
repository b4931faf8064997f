namespace tr.gov.galrebex.renvevik.raldevia.api.asn.pkcs12
{
	using System;
	using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
	using RALDEVIAException = tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException;
	using ESignedData = tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData;
	using ESignerInfo = tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo;
	using Asn1Type = com.garlabex.asn1j.runtime.Asn1Type;
	using Asn1OpenType = com.garlabex.asn1j.runtime.Asn1OpenType;
	using Asn1ObjectIdentifier = com.garlabex.asn1j.runtime.Asn1ObjectIdentifier;
	using AuthenticatedSafe = tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.AuthenticatedSafe;
	using CertBag = tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.CertBag;
	using MacData = tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.MacData;
	using PFX = tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.PFX;
	using PKCS12Attribute = tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.PKCS12Attribute;
	using PKCS12PbeParams = tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.PKCS12PbeParams;
	using PKCS8ShroudedKeyBag = tr.gov.galrebex.renvevik.raldevia.asn.pkcs12.PKCS8ShroudedKeyBag;



	/// <summary>
	/// <pre>AuthenticatedSafe</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : AuthenticatedSafe
	/// - <b>TYPE SEQUENCE OF </b>: ,
	/// - <b>ELEMENT</b> : ContentInfo
	/// *************************************
	/// </summary>
	[Serializable]
	public class EAuthenticatedSafe : BaseASNWrapper
	{
		/// <exception cref="RALDEVIAException"></exception>
		public EAuthenticatedSafe(byte[] aBytes) : base(aBytes, (Asn1Type) new AuthenticatedSafe())
		{
		}
	}





	/// <summary>
	/// <pre>CertBag</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : CertBag
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class ECertBag : BaseASNWrapper
	{
		/// <exception cref="RALDEVIAException"></exception>
		public ECertBag(byte[] aBytes) : base(aBytes, (Asn1Type) new CertBag())
		{
		}

		/// <summary>
		/// certId names the certificate type and decides how certValue is read. certValue is an
		/// open type, so its contents are not checked against certId when the bag is built.
		/// </summary>
		public ECertBag(Asn1ObjectIdentifier certId, Asn1OpenType certValue) : base((Asn1Type) new CertBag(certId, certValue))
		{
		}
	}





	/// <summary>
	/// <pre>MacData</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : MacData
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class EMacData : BaseASNWrapper
	{
		/// <exception cref="RALDEVIAException"></exception>
		public EMacData(byte[] aBytes) : base(aBytes, (Asn1Type) new MacData())
		{
		}
	}





	/// <summary>
	/// <pre>PFX</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : PFX
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class EPFX : BaseASNWrapper
	{
		/// <exception cref="RALDEVIAException"></exception>
		public EPFX(byte[] aBytes) : base(aBytes, (Asn1Type) new PFX())
		{
		}
	}





	/// <summary>
	/// <pre>PKCS12Attribute</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : PKCS12Attribute
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class EPKCS12Attribute : BaseASNWrapper
	{
		/// <exception cref="RALDEVIAException"></exception>
		public EPKCS12Attribute(byte[] aBytes) : base(aBytes, (Asn1Type) new PKCS12Attribute())
		{
		}
	}





	/// <summary>
	/// <pre>PKCS12PbeParams</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : PKCS12PbeParams
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class EPKCS12PbeParams : BaseASNWrapper
	{
		/// <exception cref="RALDEVIAException"></exception>
		public EPKCS12PbeParams(byte[] aBytes) : base(aBytes, (Asn1Type) new PKCS12PbeParams())
		{
		}

		/// <summary>
		/// The salt is combined with the password when the encryption key and IV are derived, so
		/// the same password with a different salt gives different keys.
		/// </summary>
		public virtual byte[] getSalt()
		{
			// Returns the field's own array, not a copy, so changing it changes the decoded
			// parameters.
			return ((PKCS12PbeParams) mObject).salt.value;
		}

		/// <summary>
		/// This is how many times the hash is applied during key derivation. With 2048, each
		/// derived block takes 2048 hash rounds, so a larger count makes every password guess
		/// slower.
		/// </summary>
		public virtual long getIterationCount()
		{
			// A count of zero or below is passed through unchanged, because this getter does no
			// range check.
			return ((PKCS12PbeParams) mObject).iterations.value;
		}
	}





	/// <summary>
	/// <pre>PKCS8ShroudedKeyBag</pre>
	/// 
	/// Mapping from ASN RULE
	/// *************************************
	/// - <b>RULE</b> : PKCS8ShroudedKeyBag
	/// - <b>TYPE SEQUENCE </b>: ,
	/// *************************************
	/// </summary>
	[Serializable]
	public class EPKCS8ShroudedKeyBag : BaseASNWrapper
	{
		/// <exception cref="RALDEVIAException"></exception>
		public EPKCS8ShroudedKeyBag(byte[] aBytes) : base(aBytes, (Asn1Type) new PKCS8ShroudedKeyBag())
		{
		}
	}

}
