namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.@params
{
	using DigestAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg;
	using MGF = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MGF;

	/// <summary>
	/// RSASSA-PSS parameters (RFC 4055): digest, MGF1 over a digest, salt length, trailer field.
	/// The default is SHA-256, MGF1 with SHA-256, a 32-byte salt, trailer 1.
	/// </summary>
	public class RSAPSSParams : java.lang.Object, AlgorithmParams
	{
		private readonly DigestAlg digestAlg;
		private readonly MGF mgf;
		private readonly DigestAlg mgfDigestAlg;
		private readonly int saltLength;
		private readonly int trailerField;

		public RSAPSSParams() : this(DigestAlg.SHA256) { }

		/// <summary>Salt as long as the digest, MGF1 with the same digest.</summary>
		public RSAPSSParams(DigestAlg aDigestAlg) : this(aDigestAlg, MGF.MGF1, aDigestAlg, aDigestAlg.getDigestLength(), 1) { }

		public RSAPSSParams(DigestAlg aDigestAlg, int aSaltLength) : this(aDigestAlg, MGF.MGF1, aDigestAlg, aSaltLength, 1) { }

		public RSAPSSParams(DigestAlg aDigestAlg, MGF aMGF, DigestAlg aMGFDigestAlg, int aSaltLength, int aTrailerField)
		{
			digestAlg = aDigestAlg;
			mgf = aMGF;
			mgfDigestAlg = aMGFDigestAlg;
			saltLength = aSaltLength;
			trailerField = aTrailerField;
		}

		/// <summary>From the platform's PSS spec (digest names such as "SHA-256").</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public RSAPSSParams(global::java.security.spec.PSSParameterSpec aSpec)
			: this(DigestAlg.fromName(aSpec.getDigestAlgorithm()), MGF.MGF1,
				aSpec.getMGFParameters() is global::java.security.spec.MGF1ParameterSpec m
					? DigestAlg.fromName(m.getDigestAlgorithm()) : DigestAlg.fromName(aSpec.getDigestAlgorithm()),
				aSpec.getSaltLength(), aSpec.getTrailerField())
		{
		}

		public virtual DigestAlg getDigestAlg() { return digestAlg; }

		public virtual MGF getMGF() { return mgf; }

		public virtual DigestAlg getMGFDigestAlg() { return mgfDigestAlg; }

		public virtual int getSaltLength() { return saltLength; }

		public virtual int getTrailerField() { return trailerField; }

		public virtual global::java.security.spec.PSSParameterSpec toPSSParameterSpec()
		{
			return new global::java.security.spec.PSSParameterSpec(digestAlg.getName(), "MGF1",
				new global::java.security.spec.MGF1ParameterSpec(mgfDigestAlg.getName()), saltLength, trailerField);
		}

		/// <summary>The DER RSASSA-PSS-params.</summary>
		public virtual byte[] getEncoded()
		{
			var hash = new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(new Org.BouncyCastle.Asn1.DerObjectIdentifier(oid(digestAlg.getOID())), Org.BouncyCastle.Asn1.DerNull.Instance);
			var mgfHash = new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(new Org.BouncyCastle.Asn1.DerObjectIdentifier(oid(mgfDigestAlg.getOID())), Org.BouncyCastle.Asn1.DerNull.Instance);
			var mask = new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(new Org.BouncyCastle.Asn1.DerObjectIdentifier(oid(mgf.getOID())), mgfHash);
			return new Org.BouncyCastle.Asn1.Pkcs.RsassaPssParameters(hash, mask,
				new Org.BouncyCastle.Asn1.DerInteger(saltLength), new Org.BouncyCastle.Asn1.DerInteger(trailerField)).GetEncoded(Org.BouncyCastle.Asn1.Asn1Encodable.Der);
		}

		private static string oid(int[] arcs)
		{
			return string.Join(".", System.Array.ConvertAll(arcs, a => a.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}
	}
}
