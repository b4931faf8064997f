using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.algorithms
{
    /// <summary>
    /// RSASSA-PSS parameters (RFC 4055) built from a java PSSParameterSpec: hash algorithm, MGF1
    /// with its hash, salt length and trailer field. The wrapped object holds the DER encoding.
    /// </summary>
    [Serializable]
    public class ERSASSA_PSS_params : BaseASNWrapper
    {
        public ERSASSA_PSS_params(java.security.spec.PSSParameterSpec aSpec)
            : base(new Asn1OpenType(encode(aSpec)))
        {
        }

        [HideFromJava]
        protected ERSASSA_PSS_params(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier hashAlgorithm(string aName)
        {
            Org.BouncyCastle.Asn1.DerObjectIdentifier oid = Org.BouncyCastle.Security.DigestUtilities.GetObjectIdentifier(aName);
            if (oid == null)
            {
                throw new ArgumentException("Unknown digest algorithm: " + aName);
            }
            return new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(oid, Org.BouncyCastle.Asn1.DerNull.Instance);
        }

        private static byte[] encode(java.security.spec.PSSParameterSpec aSpec)
        {
            string mgfDigest = aSpec.getDigestAlgorithm();
            java.security.spec.MGF1ParameterSpec mgf = aSpec.getMGFParameters() as java.security.spec.MGF1ParameterSpec;
            if (mgf != null)
            {
                mgfDigest = mgf.getDigestAlgorithm();
            }
            Org.BouncyCastle.Asn1.Pkcs.RsassaPssParameters parameters = new Org.BouncyCastle.Asn1.Pkcs.RsassaPssParameters(
                hashAlgorithm(aSpec.getDigestAlgorithm()),
                new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.IdMgf1, hashAlgorithm(mgfDigest)),
                new Org.BouncyCastle.Asn1.DerInteger(aSpec.getSaltLength()),
                new Org.BouncyCastle.Asn1.DerInteger(aSpec.getTrailerField()));
            return parameters.GetDerEncoded();
        }

        /// <summary>The DER encoding of the parameters.</summary>
        public override byte[] getEncoded()
        {
            return ((Asn1OpenType)mObject).value;
        }
    }
}
