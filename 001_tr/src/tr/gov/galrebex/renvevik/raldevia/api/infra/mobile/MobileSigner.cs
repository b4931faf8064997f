/*
 * MobileSigner implements BaseSigner by passing every call to an MSSPClientConnector. The
 * constructor stores the connector together with the user, certificate, informative text,
 * algorithm name and parameters, and sign hands all of them back to the connector on every call.
 * The identifier, digest algorithm, certificate attribute and certificate getters ask the
 * connector, not the stored fields, while the algorithm name and parameter getters return the
 * stored values.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.infra.mobile
{
	public class MobileSigner : java.lang.Object, tr.gov.galrebex.renvevik.raldevia.api.common.crypto.BaseSigner
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerIdentifier getSignerIdentifier()
		{
			return this.Connector.getSignerIdentifier();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg getDigestAlg()
		{
			return this.Connector.getDigestAlg();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificate getSigningCertAttr()
		{
			return this.Connector.getSigningCertAttr();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.asn.cms.SigningCertificateV2 getSigningCertAttrv2()
		{
			return this.Connector.getSigningCertAttrv2();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getSigningCert()
		{
			// This returns the connector's certificate, not the SigningCertificate given to the
			// constructor, so the two can differ.
			return this.Connector.getSigningCert();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MobileSigner(tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.MSSPClientConnector connector, tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.UserIdentifier aUserIden, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSigningCert, string informativeText, string aSigningAlg, global::java.security.spec.AlgorithmParameterSpec aParams)
		{
			// No argument is checked; nulls are stored as given and reach the connector only when
			// sign runs.
			this.Connector = connector;
			this.UserId = aUserIden;
			this.SigningCertificate = aSigningCert;
			this.InformativeText = informativeText;
			this.SignatureAlgorithm = aSigningAlg;
			this.AlgorithmParams = aParams;
		}
		
		internal tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.MSSPClientConnector Connector;
		
		internal tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.UserIdentifier UserId;
		
		internal tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate SigningCertificate;
		
		internal string InformativeText;
		
		internal string SignatureAlgorithm;
		
		internal global::java.security.spec.AlgorithmParameterSpec AlgorithmParams;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		public virtual byte[] sign(byte[] aData)
		{
			// The mode is always SIGNHASH, the only constant SigningMode defines; the result and
			// any exception come from the connector unchanged.
			return this.Connector.sign(aData, global::tr.gov.galrebex.renvevik.raldevia.api.infra.mobile.SigningMode.SIGNHASH, this.UserId, this.SigningCertificate, this.InformativeText, this.SignatureAlgorithm, this.AlgorithmParams);
		}
		
		public virtual string getSignatureAlgorithmStr()
		{
			return this.SignatureAlgorithm;
		}
		
		public virtual global::java.security.spec.AlgorithmParameterSpec getAlgorithmParameterSpec()
		{
			return this.AlgorithmParams;
		}
	}
}
