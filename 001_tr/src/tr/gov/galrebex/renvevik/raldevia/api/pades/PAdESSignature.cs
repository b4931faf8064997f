using IKVM.Attributes;
using com.itextpdf.text.pdf;
using com.itextpdf.text.pdf.security;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.pades.core;
using tr.gov.galrebex.renvevik.raldevia.api.pades.util;
using tr.gov.galrebex.renvevik.raldevia.api.pades.validation;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades
{
	/// <summary>
	/// One signature field of a PDF: a detached CAdES signature (or, for a document timestamp, an RFC 3161 token) over
	/// the document's byte ranges. A new signature is made through an external CMS container (the CAdES side signs the
	/// ranges iText hands over); the signed document goes to a temporary file, which the next signature and the
	/// container's write start from. The CAdES signature inside is the underlying object.
	/// </summary>
	public class PAdESSignature : java.lang.Object, Signature
	{
		/// <summary>Room reserved in the document for the signature container, in bytes.</summary>
		private const int EstimatedSize = 32768;

		private readonly PAdESContainer container;
		private PdfReader reader;
		private AcroFields acroFields;
		private PdfDictionary signatureDictionary;
		private string fieldName;
		private readonly int index;
		private readonly bool timestamp;
		private readonly ECertificate certificate;
		private SignatureContainer innerContainer;
		private Signature innerSignature;
		private java.io.File tempFile;
		private java.util.Calendar signingTime;

		/// <summary>A new, not yet signed signature of the certificate's owner, to go into the reader's document.</summary>
		public PAdESSignature(PAdESContainer aContainer, PdfReader aReader, ECertificate aCertificate, int aIndex)
		{
			this.container = aContainer;
			this.reader = aReader;
			this.certificate = aCertificate;
			this.index = aIndex;
			this.timestamp = false;
			Context context = aContainer.getContext().clone();
			this.innerContainer = SignatureFactory.createContainer(SignatureFormat.CadesValue, context);
			this.innerSignature = this.innerContainer.createSignature(aCertificate);
		}

		/// <summary>A signature read from a field of the document.</summary>
		public PAdESSignature(string aFieldName, PdfReader aReader, AcroFields aAcroFields, PdfDictionary aSignatureDictionary, PAdESContainer aContainer, SignatureContainer aInnerContainer, int aIndex, bool aTimestamp)
		{
			this.fieldName = aFieldName;
			this.reader = aReader;
			this.acroFields = aAcroFields;
			this.signatureDictionary = aSignatureDictionary;
			this.container = aContainer;
			this.innerContainer = aInnerContainer;
			this.index = aIndex;
			this.timestamp = aTimestamp;
			java.util.List signatures = aInnerContainer.getSignatures();
			this.innerSignature = signatures.isEmpty() ? null : (Signature)signatures.get(0);
			this.certificate = this.innerSignature == null ? null : this.innerSignature.getSignerCertificate();
		}

		public virtual SignatureContainer getContainer() { return this.container; }

		public virtual object getUnderlyingObject() { return this.innerSignature; }

		public virtual bool isTimestamp() { return this.timestamp; }

		public virtual string getPdfFieldName() { return this.fieldName; }

		public virtual PdfReader getPdfReader() { return this.reader; }

		public virtual bool isLastSignature()
		{
			java.util.List signatures = this.container.getSignatures();
			return signatures.indexOf(this) == signatures.size() - 1;
		}

		/// <summary>The document as it stands after this signature (or as read, for a signature read from a document).</summary>
		[Throws("java.io.IOException")]
		public virtual java.io.InputStream getTempFile()
		{
			if (this.tempFile != null)
			{
				return new java.io.FileInputStream(this.tempFile);
			}
			return new java.io.ByteArrayInputStream(this.reader.OriginalBytes);
		}

		/// <summary>The document was changed (a DSS or a timestamp was added): continue from the new file.</summary>
		[Throws("java.io.IOException")]
		public virtual void updatePdfReader(java.io.File aFile)
		{
			this.tempFile = aFile;
			this.reader = new PdfReader(aFile.getPath());
			this.acroFields = this.reader.getAcroFields();
			if (this.fieldName != null)
			{
				this.signatureDictionary = this.acroFields.getSignatureDictionary(this.fieldName);
			}
		}

		/// <summary>The document security store (DSS) of the document, or null.</summary>
		public virtual DocSecurityStore getSecurityStore()
		{
			PdfDictionary dss = this.reader.getCatalog().getAsDict(PdfName.DSS);
			return dss == null ? null : new DocSecurityStore(dss);
		}

		public virtual void setSigningTime(java.util.Calendar aTime)
		{
			this.signingTime = aTime;
			if (this.innerSignature != null)
			{
				this.innerSignature.setSigningTime(aTime);
			}
		}

		public virtual java.util.Calendar getSigningTime()
		{
			return this.innerSignature == null ? this.signingTime : this.innerSignature.getSigningTime();
		}

		/// <summary>The signing time attribute of the CAdES signature.</summary>
		public virtual java.util.Calendar getSigningTimeAttrTime()
		{
			return this.innerSignature == null ? null : this.innerSignature.getSigningTime();
		}

		public virtual java.util.Calendar getSigningTimeAttrFromM()
		{
			return this.getSigningTimeAttrTime();
		}

		/// <summary>For a document timestamp its time; otherwise the time of the CAdES signature's signature timestamp (null without one).</summary>
		public virtual java.util.Calendar getTimeStampTime()
		{
			if (this.timestamp)
			{
				return TokenTime(this.signatureDictionary.getAsString(PdfName.CONTENTS).getOriginalBytes());
			}
			if (this.innerSignature == null)
			{
				return null;
			}
			java.util.List infos = this.innerSignature.getAllTimestampInfos();
			java.util.Iterator it = infos.iterator();
			while (it.hasNext())
			{
				tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampInfo info = (tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampInfo)it.next();
				if (info.getType() == tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType.SIGNATURE_TIMESTAMP)
				{
					return info.getTSTInfo().getTime();
				}
			}
			return null;
		}

		/// <summary>The time of the first document timestamp after this signature, or null.</summary>
		public virtual java.util.Calendar getDocTimeStampTime()
		{
			java.util.List signatures = this.container.getSignatures();
			for (int i = signatures.indexOf(this) + 1; i < signatures.size(); i++)
			{
				PAdESSignature next = (PAdESSignature)signatures.get(i);
				if (next.isTimestamp())
				{
					return next.getTimeStampTime();
				}
			}
			return null;
		}

		private static java.util.Calendar TokenTime(byte[] aContents)
		{
			Org.BouncyCastle.Asn1.Asn1Object o = new Org.BouncyCastle.Asn1.Asn1InputStream(aContents).ReadObject();
			Org.BouncyCastle.Tsp.TimeStampToken token = new Org.BouncyCastle.Tsp.TimeStampToken(new Org.BouncyCastle.Cms.CmsSignedData(Org.BouncyCastle.Asn1.Cms.ContentInfo.GetInstance(o)));
			System.DateTime time = token.TimeStampInfo.GenTime.ToUniversalTime();
			java.util.Calendar calendar = java.util.Calendar.getInstance();
			calendar.setTimeInMillis((long)(time - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds);
			return calendar;
		}

		public virtual ECertificate getSignerCertificate() { return this.certificate; }

		public virtual SignatureType getSignatureType()
		{
			return this.container.ResolveSignatureType();
		}

		public virtual void setSignaturePolicy(tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier aPolicy)
		{
			this.innerSignature.setSignaturePolicy(aPolicy);
		}

		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier getSignaturePolicy()
		{
			return this.innerSignature == null ? null : this.innerSignature.getSignaturePolicy();
		}

		/// <summary>The signed content of a PDF signature is the document itself; nothing can be added.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void addContent(Signable aContent, bool aAttached)
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException();
		}

		public virtual java.util.List getContents()
		{
			return this.innerSignature == null ? new java.util.ArrayList() : this.innerSignature.getContents();
		}

		/// <summary>Signs the document: the CAdES signature is made by the signer over the byte ranges iText hands over.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void sign(BaseSigner aSigner)
		{
			try
			{
				PdfSignatureAppearance appearance = PAdESUtil.createAppearence(this.reader, null);
				ExternalSignatureImpl external = new ExternalSignatureImpl(this.innerSignature, aSigner, this.container.getContext());
				MakeSignature.signExternalContainer(appearance, external, EstimatedSize);
				this.fieldName = appearance.getFieldName();
				this.updatePdfReader(appearance.getTempFile());
			}
			catch (SignatureException)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				throw new SignatureException(ex);
			}
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void upgrade(SignatureType aType)
		{
			new PadesSignatureUpgrader().upgrade(this, this.getSignatureType(), aType);
		}

		public virtual Signature createCounterSignature(ECertificate aCertificate)
		{
			throw new SignatureRuntimeException(new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException());
		}

		public virtual java.util.List getCounterSignatures()
		{
			return this.innerSignature == null ? new java.util.ArrayList() : this.innerSignature.getCounterSignatures();
		}

		public virtual SignatureValidationResult verify()
		{
			try
			{
				return new PadesSignatureValidator().verify(this);
			}
			catch (SignatureException ex)
			{
				throw new SignatureRuntimeException(ex);
			}
		}

		public virtual java.util.List getAllTimestampInfos()
		{
			return this.innerSignature == null ? new java.util.ArrayList() : this.innerSignature.getAllTimestampInfos();
		}
	}
}
