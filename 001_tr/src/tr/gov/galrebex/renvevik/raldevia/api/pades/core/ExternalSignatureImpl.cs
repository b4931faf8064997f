/*
 * Connects iText's external-signature hook to the package's own Signature object. iText passes in
 * the PDF's signed byte ranges as a stream. sign feeds those bytes in as content, signs them with
 * the held signer, optionally adds a timestamp, and returns the encoded container for embedding.
 * modifySigningDictionary marks the PDF signature as detached CAdES.
 */
using System;
using java.io;
using com.itextpdf.text.pdf;
using com.itextpdf.text.pdf.security;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using Exception = System.Exception;
using GeneralSecurityException = java.security.GeneralSecurityException;
using Signature = tr.gov.galrebex.renvevik.raldevia.api.signature.Signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.core
{
	public class ExternalSignatureImpl : Object, ExternalSignatureContainer
	{
		private Signature signature;

		private BaseSigner signer;

		private Context context;

		public ExternalSignatureImpl(Signature signature, BaseSigner signer, Context context)
		{
			this.signature = signature;
			this.signer = signer;
			this.context = context;
		}

		public virtual byte[] sign(InputStream data)
		{
			try
			{
				// The whole stream is read into memory and added before signing, so the signature
				// covers the document bytes.
				this.signature.addContent(new SignableBytes(StreamUtil.readAll(data), null, null), false);
				this.signature.sign(this.signer);
				// Only a PAdESContext with timestamping enabled upgrades to BES_T; any other
				// context leaves the signature without a timestamp.
				if (this.context is PAdESContext)
				{
					if (((PAdESContext)this.context).isSignWithTimestamp())
					{
						this.signature.upgrade(SignatureType.BES_T);
					}
				}
				ByteArrayOutputStream byteArrayOutputStream = new ByteArrayOutputStream();
				this.signature.getContainer().write(byteArrayOutputStream);
				return byteArrayOutputStream.toByteArray();
			}
			catch (Exception ex)
			{
				// Every failure is rethrown as GeneralSecurityException, so callers see a single
				// exception type.
				throw new GeneralSecurityException(ex);
			}
		}

		public virtual void modifySigningDictionary(PdfDictionary signDic)
		{
			signDic.put(PdfName.FILTER, PdfName.ADOBE_PPKLITE);
			signDic.put(PdfName.SUBFILTER, PdfName.ETSI_CADES_DETACHED);
		}
	}
}
