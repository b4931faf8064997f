using sun.security.util;
using sun.security.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs
{
	/// <summary>A PKCS#7 SignedData block (version 1) written as a ContentInfo of type signedData.</summary>
	public class PKCS7 : java.lang.Object
	{
		private static readonly ObjectIdentifier SignedDataOid = ObjectIdentifier.newInternal(new int[] { 1, 2, 840, 113549, 1, 7, 2 });

		private readonly AlgorithmId[] digestAlgorithmIds;
		private readonly ContentInfo contentInfo;
		private readonly java.security.cert.X509Certificate[] certificates;
		private readonly SignerInfo[] signerInfos;

		public PKCS7(AlgorithmId[] aDigestAlgorithmIds, ContentInfo aContentInfo, java.security.cert.X509Certificate[] aCertificates, SignerInfo[] aSignerInfos)
		{
			digestAlgorithmIds = aDigestAlgorithmIds;
			contentInfo = aContentInfo;
			certificates = aCertificates;
			signerInfos = aSignerInfos;
		}

		[IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		public virtual void encodeSignedData(java.io.OutputStream aOut)
		{
			DerOutputStream signedData = new DerOutputStream();
			signedData.putInteger(1);
			DerOutputStream[] digestAlgorithms = new DerOutputStream[digestAlgorithmIds.Length];
			for (int i = 0; i < digestAlgorithmIds.Length; i++)
			{
				digestAlgorithms[i] = new DerOutputStream();
				digestAlgorithmIds[i].encode(digestAlgorithms[i]);
			}
			signedData.write(DerValue.tag_Set, orderedSetBody(digestAlgorithms));
			contentInfo.encode(signedData);
			if (certificates != null && certificates.Length != 0)
			{
				DerOutputStream[] encodedCertificates = new DerOutputStream[certificates.Length];
				for (int i = 0; i < certificates.Length; i++)
				{
					encodedCertificates[i] = new DerOutputStream();
					encodedCertificates[i].write(certificates[i].getEncoded());
				}
				signedData.write(unchecked((byte)0xA0), orderedSetBody(encodedCertificates));
			}
			DerOutputStream[] encodedSigners = new DerOutputStream[signerInfos.Length];
			for (int i = 0; i < signerInfos.Length; i++)
			{
				encodedSigners[i] = new DerOutputStream();
				signerInfos[i].derEncode(encodedSigners[i]);
			}
			signedData.write(DerValue.tag_Set, orderedSetBody(encodedSigners));

			DerOutputStream explicitSignedData = new DerOutputStream();
			explicitSignedData.write(DerValue.tag_Sequence, signedData);
			DerOutputStream body = new DerOutputStream();
			body.putOID(SignedDataOid);
			body.write(unchecked((byte)0xA0), explicitSignedData);
			DerOutputStream block = new DerOutputStream();
			block.write(DerValue.tag_Sequence, body);
			aOut.write(block.toByteArray());
		}

		/// <summary>The elements of a SET OF in DER order (ascending by encoding).</summary>
		internal static byte[] orderedSetBody(DerOutputStream[] aElements)
		{
			byte[][] encodings = new byte[aElements.Length][];
			for (int i = 0; i < aElements.Length; i++)
				encodings[i] = aElements[i].toByteArray();
			global::System.Array.Sort(encodings, (a, b) =>
			{
				int n = global::System.Math.Min(a.Length, b.Length);
				for (int i = 0; i < n; i++)
					if (a[i] != b[i])
						return a[i].CompareTo(b[i]);
				return a.Length.CompareTo(b.Length);
			});
			DerOutputStream body = new DerOutputStream();
			foreach (byte[] encoding in encodings)
				body.write(encoding);
			return body.toByteArray();
		}
	}
}
