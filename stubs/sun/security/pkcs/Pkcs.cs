// Stand-in for sun.security.pkcs (PKCS7, SignerInfo, ContentInfo): a PKCS#7 signed-data block read and verified with BouncyCastle's CMS classes.
using Org.BouncyCastle.Cms;

namespace sun.security.pkcs
{
	/// <summary>A PKCS#7 SignedData block.</summary>
	public class PKCS7 : java.lang.Object
	{
		private readonly CmsSignedData signed;
		private readonly ContentInfo contentInfo;

		public PKCS7(byte[] bytes)
		{
			try
			{
				signed = new CmsSignedData(bytes);
			}
			catch (global::System.Exception e)
			{
				throw new ParsingException(e.Message);
			}
			byte[] content = null;
			if (signed.SignedContent != null)
			{
				var ms = new global::System.IO.MemoryStream();
				signed.SignedContent.Write(ms);
				content = ms.ToArray();
			}
			contentInfo = new ContentInfo(content);
		}

		public virtual ContentInfo getContentInfo() { return contentInfo; }

		public virtual java.security.cert.X509Certificate[] getCertificates()
		{
			var list = new global::System.Collections.Generic.List<java.security.cert.X509Certificate>();
			foreach (Org.BouncyCastle.X509.X509Certificate c in signed.GetCertificates().EnumerateMatches(null))
			{
				list.Add(toJava(c));
			}
			return list.ToArray();
		}

		/// <summary>The signers whose signature over the content verifies with their certificate in the block (empty when none).</summary>
		public virtual SignerInfo[] verify()
		{
			var result = new global::System.Collections.Generic.List<SignerInfo>();
			var store = signed.GetCertificates();
			foreach (SignerInformation signer in signed.GetSignerInfos().GetSigners())
			{
				foreach (Org.BouncyCastle.X509.X509Certificate cert in store.EnumerateMatches(signer.SignerID))
				{
					bool ok;
					try { ok = signer.Verify(cert); }
					catch (global::System.Exception) { ok = false; }
					if (ok)
					{
						result.Add(new SignerInfo(toJava(cert)));
						break;
					}
				}
			}
			return result.ToArray();
		}

		private static java.security.cert.X509Certificate toJava(Org.BouncyCastle.X509.X509Certificate c)
		{
			var factory = java.security.cert.CertificateFactory.getInstance("X.509");
			return (java.security.cert.X509Certificate)factory.generateCertificate(new java.io.ByteArrayInputStream(c.GetEncoded()));
		}
	}

	/// <summary>One verified signer of a PKCS7 block.</summary>
	public class SignerInfo : java.lang.Object
	{
		private readonly java.security.cert.X509Certificate certificate;
		internal SignerInfo(java.security.cert.X509Certificate certificate) { this.certificate = certificate; }
		public virtual java.security.cert.X509Certificate getCertificate(PKCS7 block) { return certificate; }
	}

	/// <summary>The content carried by a PKCS7 block.</summary>
	public class ContentInfo : java.lang.Object
	{
		private readonly byte[] content;
		internal ContentInfo(byte[] content) { this.content = content; }
		public virtual byte[] getContentBytes() { return content; }
	}

	[global::System.Serializable]
	public class ParsingException : java.io.IOException
	{
		public ParsingException(string message) : base(message) { }
	}
}
