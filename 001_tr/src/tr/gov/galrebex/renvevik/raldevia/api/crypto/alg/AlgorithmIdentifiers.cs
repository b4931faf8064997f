namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	using EAlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier;
	using Pair = tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair;
	using AlgorithmParams = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.AlgorithmParams;
	using ParamsWithIV = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.ParamsWithIV;
	using RSAPSSParams = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.RSAPSSParams;

	// The algorithm enums to and from X.509 AlgorithmIdentifiers (kept apart from the enums
	// themselves, which do not depend on the ASN.1 wrappers).

	internal static class AlgorithmIdentifierUtil
	{
		internal static readonly byte[] DerNull = { 0x05, 0x00 };

		internal static int[] oid(EAlgorithmIdentifier aAlgorithm)
		{
			var o = aAlgorithm.getAlgorithm();
			return o == null ? null : o.value;
		}

		/// <summary>True when the parameters are absent or an ASN.1 NULL.</summary>
		internal static bool noParams(byte[] p)
		{
			return p == null || p.Length == 0 || (p.Length == 2 && p[0] == 0x05 && p[1] == 0x00);
		}

		internal static int[] arcs(Org.BouncyCastle.Asn1.DerObjectIdentifier o)
		{
			return System.Array.ConvertAll(o.Id.Split('.'), int.Parse);
		}
	}

	public sealed partial class DigestAlg
	{
		/// <summary>Null for an identifier that names no digest here.</summary>
		public static DigestAlg fromAlgorithmIdentifier(EAlgorithmIdentifier aAlgorithm)
		{
			return aAlgorithm == null ? null : fromOID(AlgorithmIdentifierUtil.oid(aAlgorithm));
		}

		/// <summary>The digest's identifier with absent parameters (RFC 5754).</summary>
		public EAlgorithmIdentifier toAlgorithmIdentifier()
		{
			return new EAlgorithmIdentifier(getOID(), null);
		}
	}

	public sealed partial class SignatureAlg
	{
		/// <summary>
		/// The signature algorithm and its parameters (RSASSA-PSS parameters for RSA-PSS, else
		/// null) named by an identifier.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static Pair fromAlgorithmIdentifier(EAlgorithmIdentifier aAlgorithm)
		{
			int[] o = AlgorithmIdentifierUtil.oid(aAlgorithm);
			SignatureAlg alg = fromOID(o);
			if (alg == null)
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement("Unknown signature algorithm: " + aAlgorithm);
			AlgorithmParams algParams = null;
			if (alg == RSA_PSS)
			{
				byte[] p = aAlgorithm.getParameters();
				if (AlgorithmIdentifierUtil.noParams(p))
				{
					algParams = new RSAPSSParams(DigestAlg.SHA1, MGF.MGF1, DigestAlg.SHA1, 20, 1);
				}
				else
				{
					var pss = Org.BouncyCastle.Asn1.Pkcs.RsassaPssParameters.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(p));
					DigestAlg digest = DigestAlg.fromOID(AlgorithmIdentifierUtil.arcs(pss.HashAlgorithm.Algorithm));
					DigestAlg mgfDigest = digest;
					var mgfParams = pss.MaskGenAlgorithm.Parameters;
					if (mgfParams != null)
						mgfDigest = DigestAlg.fromOID(AlgorithmIdentifierUtil.arcs(Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier.GetInstance(mgfParams).Algorithm));
					algParams = new RSAPSSParams(digest, MGF.MGF1, mgfDigest, pss.SaltLength.IntValueExact, pss.TrailerField.IntValueExact);
				}
			}
			return new Pair(alg, algParams);
		}

		/// <summary>
		/// The identifier of this algorithm: RSA forms carry NULL parameters, RSA-PSS its
		/// parameters (the default ones when aParams is null), ECDSA and DSA none.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public EAlgorithmIdentifier toAlgorithmIdentifier(AlgorithmParams aParams)
		{
			byte[] p = null;
			if (this == RSA_PSS)
				p = (aParams ?? new RSAPSSParams()).getEncoded();
			else if (getAsymmetricAlg() == AsymmetricAlg.RSA)
				p = AlgorithmIdentifierUtil.DerNull;
			return new EAlgorithmIdentifier(getOID(), p);
		}
	}

	public partial class CipherAlg
	{
		/// <summary>A cipher with the parameters read from its identifier.</summary>
		public sealed class ParamsPair : Pair
		{
			internal ParamsPair(CipherAlg aCipherAlg, AlgorithmParams aParams) : base(aCipherAlg, aParams) { }

			public new CipherAlg first() { return (CipherAlg)base.first(); }

			public new AlgorithmParams second() { return (AlgorithmParams)base.second(); }
		}

		/// <summary>
		/// The cipher named by an identifier, with its IV (CBC) as parameters. RSA encryption
		/// identifiers give PKCS#1 v1.5 or, for id-RSAES-OAEP, OAEP.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static ParamsPair fromAlgorithmIdentifier(EAlgorithmIdentifier aAlgorithm)
		{
			int[] o = AlgorithmIdentifierUtil.oid(aAlgorithm);
			CipherAlg alg = fromOID(o);
			if (alg == null)
				throw new tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement("Unknown cipher algorithm: " + aAlgorithm);
			AlgorithmParams algParams = null;
			byte[] p = aAlgorithm.getParameters();
			if (alg.getMod() == Mod.CBC && !AlgorithmIdentifierUtil.noParams(p))
				algParams = new ParamsWithIV(Org.BouncyCastle.Asn1.Asn1OctetString.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(p)).GetOctets());
			return new ParamsPair(alg, algParams);
		}
	}
}
