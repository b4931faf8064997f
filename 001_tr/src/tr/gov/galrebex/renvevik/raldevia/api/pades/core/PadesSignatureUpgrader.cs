/*
 * Raises a PAdES signature to a higher level by running up to three steps in a fixed order, each
 * of which writes a new PDF revision. The steps are a timestamp (up to PHA), validation data in
 * the document security store (up to PHC) and a document timestamp (up to PHR). Each step writes
 * through iText into a temporary file and then reloads the affected signature's PdfReader from it,
 * so the next step builds on the revision just written. The container's signature list is the
 * shared state: addDocumentTimestamp appends the new timestamp as a PAdESSignature, and
 * getLastSignature reads the end of that same list, so later steps act on what earlier steps
 * added.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.itextpdf.text.pdf;
using com.itextpdf.text.pdf.security;
using tr.gov.galrebex.renvevik.raldevia.api.pades.util;
namespace tr.gov.galrebex.renvevik.raldevia.api.pades.core
{
#pragma warning disable 1591

	public class PadesSignatureUpgrader : global::java.lang.Object
	{
		/// <summary>
		/// Filled once by the static constructor and then only read. Entries are used as console
		/// messages, an exception text prefix, a separator in an error message and the temporary
		/// file prefix.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		static PadesSignatureUpgrader()
		{
			// Each character is XORed with a key picked by its position modulo 5, cycling through
			// 125, 44, 75, 44 and 58. For example, position 7 gives 7 % 5 = 2, so that character
			// is XORed with 75. The results are interned into z at the same index.
			string[] encoded = new string[]
			{
				"\u001CH/\u000C^\u0012OkXS\u0010I8X[\u0010\\",
				">M%BU\t\u000C=MV\u0014H*X_]O.^N\u0014J\"O[\tIq\u000C",
				"\u001CH/\u000C^\u0012Ok__\u001E\u000C8XU\u000FIkXU]",
				"\rH-",
				"]X$\u000C"
			};
			z = new string[encoded.Length];
			for (int index = 0; index < encoded.Length; index++)
			{
				char[] chars = encoded[index].ToCharArray();
				for (int position = 0; position < chars.Length; position++)
				{
					int mask;
					switch (position % 5)
					{
						case 0:
							mask = 125;
							break;
						case 1:
							mask = 44;
							break;
						case 2:
							mask = 75;
							break;
						case 3:
							mask = 44;
							break;
						default:
							mask = 58;
							break;
					}
					chars[position] = (char)(chars[position] ^ mask);
				}
				z[index] = string.Intern(new string(chars));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PadesSignatureUpgrader()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		public virtual void upgrade(PAdESSignature signature, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType from, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType to)
		{
			if (!PAdESUtil.isSupported(to))
			{
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException(new global::java.lang.StringBuilder().append("").append((object)to).toString());
			}
			// A pair that isPre rejects is still allowed when the target is PHR, so a PHR
			// signature can be extended again.
			if (!PAdESUtil.isPre(from, to) && to != tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHR)
			{
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException(new global::java.lang.StringBuilder().append((object)from).append(z[4]).append((object)to).toString());
			}
			// Tracks the level reached so far. The original from is kept for the final PHR check.
			tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType from2 = from;
			if (PAdESUtil.isPre(from2, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHA))
			{
				timestampSignature(signature);
				from2 = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHA;
			}
			if (to == tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHA)
			{
				return;
			}
			if (PAdESUtil.isPre(from2, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHC))
			{
				// Reads the last signature here, and addSecurityStores reads it again from the
				// same container.
				addSecurityStores(getLastSignature(signature));
				from2 = tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHC;
			}
			if (to == tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHC)
			{
				return;
			}
			if (PAdESUtil.isPre(from2, tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHR))
			{
				timestampDocument(getLastSignature(signature));
			}
			// When the input was already PHR, a DSS entry for the newest signature is added,
			// followed by a further document timestamp on top of it.
			if (from == tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureType.PHR)
			{
				sigTstToDss(signature);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		private void timestampSignature(PAdESSignature signature)
		{
			addSignatureTimestamp(signature);
		}

		/// <summary>
		/// Returns the final entry of the container's signature list. With an empty list, get(-1)
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PAdESSignature getLastSignature(PAdESSignature signature)
		{
			global::java.util.List signatures = signature.getContainer().getSignatures();
			return (PAdESSignature)signatures.get(signatures.size() - 1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		private void addSecurityStores(PAdESSignature signature)
		{
			PAdESSignature lastSignature = getLastSignature(signature);
			global::java.util.Iterator iterator = signature.getContainer().getSignatures().iterator();
			while (iterator.hasNext())
			{
				PAdESSignature pAdESSignature = (PAdESSignature)iterator.next();
				addDocumentSecurityStore(pAdESSignature, lastSignature);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		private void timestampDocument(PAdESSignature signature)
		{
			addDocumentTimestamp(signature, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		private void sigTstToDss(PAdESSignature signature)
		{
			addDocumentSecurityStore(getLastSignature(signature));
			addDocumentTimestamp(getLastSignature(signature), null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		public virtual string addSignatureTimestamp(PAdESSignature signature)
		{
			return addDocumentTimestamp(signature, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		public virtual PdfStamper addDocumentSecurityStore(PAdESSignature dssFor, PAdESSignature signatureToAdd)
		{
			global::java.lang.System.@out.println(new global::java.lang.StringBuilder().append(z[2]).append(signatureToAdd.getPdfFieldName()).toString());
			try
			{
				global::java.io.File file = global::java.io.File.createTempFile(z[3], null);
				// The stamper opens in append mode, so earlier revisions and their signatures stay
				// byte-for-byte intact.
				PdfStamper pdfStamper = new PdfStamper(signatureToAdd.getPdfReader(), new global::java.io.FileOutputStream(file), '\0', true);
				LtvVerification ltvVerification = pdfStamper.getLtvVerification();
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate signerCertificate = dssFor.getSignerCertificate();
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.Context context = dssFor.getContainer().getContext();
				global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CertRevocationInfoFinder finder = new global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CertRevocationInfoFinder(true);
				global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.check.certificate.CertificateStatusInfo certificateStatusInfo = finder.validateCertificate(signerCertificate, global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.toSignatureParameters(context), global::java.util.Calendar.getInstance());
				if (certificateStatusInfo.getCertificateStatus() != global::tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.CertificateStatus.VALID)
				{
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(new global::java.lang.StringBuilder().append(z[1]).append(certificateStatusInfo.getDetailedMessage()).toString());
				}
				global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CertRevocationInfoFinder infoFinder = new global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CertRevocationInfoFinder(certificateStatusInfo);
				DocSecurityStore securityStore = dssFor.getSecurityStore();
				global::java.util.List certificates = infoFinder.getCertificates();
				// Drops the first entry of the chain before storing. An empty list makes
				// subList(1, 0) throw, and the catch below wraps that exception.
				certificates = certificates.subList(1, certificates.size());
				global::java.util.List crls = infoFinder.getCRLs();
				global::java.util.List ocsps = toUpgradeable(infoFinder.getOCSPs());
				global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.Signer signer = ((global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSignatureImpl)dssFor.getUnderlyingObject()).getSigner();
				global::java.util.List timestampAttributes = signer.getUnsignedAttribute(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeOIDs.id_aa_signatureTimeStampToken);
				// When the signer has a signature timestamp attribute, the timestamp's
				// certificates, CRLs and OCSP responses are merged in. Items already collected are
				// removed from them first, so nothing from the first list is repeated.
				if (timestampAttributes != null && !timestampAttributes.isEmpty())
				{
					global::java.util.List tSData = ((global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.signature.BaseSignature2)signer).getTSData((global::tr.gov.galrebex.renvevik.raldevia.api.asn.cms.EAttribute)timestampAttributes.get(0), global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider.CMSSigProviderUtil.toSignatureParameters(context));
					global::java.util.List certificates2 = global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeUtil.getCertificates(tSData);
					global::java.util.List cRLs = global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeUtil.getCRLs(tSData);
					global::java.util.List oCSPResponses = global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute.AttributeUtil.getOCSPResponses(tSData);
					certificates2.removeAll(certificates);
					cRLs.removeAll(crls);
					oCSPResponses.removeAll(ocsps);
					certificates.addAll(certificates2);
					crls.addAll(cRLs);
					ocsps.addAll(oCSPResponses);
				}
				// Merges the new data into an existing store in the same remove-then-add way. For
				// example, a store with {A, B} and new {B, C} becomes {A, B, C}. The verification
				// entry then carries the combined lists.
				if (securityStore != null)
				{
					global::java.util.List storeCertificates = securityStore.getCertificates();
					global::java.util.List storeCRLs = securityStore.getCRLs();
					global::java.util.List storeOCSPResponses = securityStore.getOCSPResponses();
					certificates.removeAll(storeCertificates);
					crls.removeAll(storeCRLs);
					ocsps.removeAll(storeOCSPResponses);
					storeCertificates.addAll(certificates);
					storeCRLs.addAll(crls);
					storeOCSPResponses.addAll(ocsps);
					ltvVerification.addVerification(signatureToAdd.getPdfFieldName(), toOcspBytes(storeOCSPResponses), toByte(storeCRLs), toByte(storeCertificates));
				}
				else
				{
					ltvVerification.addVerification(signatureToAdd.getPdfFieldName(), toOcspBytes(ocsps), toByte(crls), toByte(certificates));
				}
				// merge must run before close so the verification entries become part of the
				// revision. updatePdfReader then points signatureToAdd at the finished file.
				ltvVerification.merge();
				pdfStamper.close();
				signatureToAdd.updatePdfReader(file);
				return pdfStamper;
			}
			catch (global::System.Exception x_)
			{
				// MapException yields null for exceptions that are not Java exceptions, which are
				// rethrown as they are. All others are wrapped in SignatureException.
				object obj = ByteCodeHelper.MapException<global::java.lang.Exception>(x_, ByteCodeHelper.MapFlags.None);
				global::java.lang.Exception ex = (global::java.lang.Exception)obj;
				if (ex == null)
				{
					throw;
				}
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		public virtual string addDocumentTimestamp(PAdESSignature signature, PdfStamper stamper)
		{
			global::java.lang.System.@out.println(z[0]);
			try
			{
				TSAClientImpl tSAClientImpl = new TSAClientImpl(signature.getContainer().getContext().getConfig());
				PdfSignatureAppearance pdfSignatureAppearance = ((stamper != null) ? stamper.getSignatureAppearance() : PAdESUtil.createAppearence(signature.getPdfReader(), null));
				PdfSignatureAppearance signatureAppearance = pdfSignatureAppearance;
				LtvTimestamp.timestamp(signatureAppearance, tSAClientImpl, null);
				// The signed revision exists only in the appearance's temp file, so the reader is
				// rebuilt from that path to reach the new field.
				PdfReader pdfReader = new PdfReader(signatureAppearance.getTempFile().getPath());
				PAdESContainer pAdESContainer = (PAdESContainer)signature.getContainer();
				string fieldName = signatureAppearance.getFieldName();
				AcroFields acroFields = pdfReader.getAcroFields();
				PdfDictionary signatureDictionary = acroFields.getSignatureDictionary(fieldName);
				PdfString asString = signatureDictionary.getAsString(PdfName.CONTENTS);
				byte[] originalBytes = asString.getOriginalBytes();
				// Works on a clone so that setting the signable bytes does not change the data of
				// the context shared by the container.
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.Context context = pAdESContainer.getContext().clone();
				context.setData(PAdESUtil.getSignable(pdfReader, signatureDictionary));
				global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureContainer tSResponse = global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFactory.readContainer(global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureFormat.CadesValue, new global::java.io.ByteArrayInputStream(originalBytes), context);
				PAdESSignature pAdESSignature = new PAdESSignature(fieldName, pdfReader, acroFields, signatureDictionary, pAdESContainer, tSResponse, pAdESContainer.getSignatures().size(), true);
				pAdESContainer.getSignatures().add(pAdESSignature);
				pAdESSignature.updatePdfReader(signatureAppearance.getTempFile());
				return fieldName;
			}
			catch (global::System.Exception x_)
			{
				object obj = ByteCodeHelper.MapException<global::java.lang.Exception>(x_, ByteCodeHelper.MapFlags.None);
				global::java.lang.Exception ex = (global::java.lang.Exception)obj;
				if (ex == null)
				{
					throw;
				}
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		public virtual PdfStamper addDocumentSecurityStore(PAdESSignature signature)
		{
			// Uses the same signature as the source of validation data and the target field.
			return addDocumentSecurityStore(signature, signature);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EBasicOCSPResponse;>;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
		private global::java.util.List toUpgradeable(global::java.util.List oCSPs)
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = oCSPs.iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse response = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse)iterator.next();
				arrayList.add(global::tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureUtil.convertBasicOCSPRespToOCSPResp(response));
			}
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;)Ljava/util/Set<[B>;")]
		private global::java.util.Set toOcspBytes(global::java.util.List oCSPs)
		{
			// The set keeps insertion order. byte arrays compare by reference, so two responses
			// with equal encodings are both kept.
			global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet();
			global::java.util.Iterator iterator = oCSPs.iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse eOCSPResponse = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse)iterator.next();
				byte[] encoded = eOCSPResponse.getBasicOCSPResponse().getEncoded();
				linkedHashSet.add(encoded);
			}
			return linkedHashSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<+Ltr/gov/galrebex/renvevik/raldevia/api/asn/BaseASNWrapper;>;)Ljava/util/Set<[B>;")]
		private global::java.util.Set toByte(global::java.util.List certificates)
		{
			global::java.util.LinkedHashSet linkedHashSet = new global::java.util.LinkedHashSet();
			global::java.util.Iterator iterator = certificates.iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper baseASNWrapper = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper)iterator.next();
				byte[] encoded = baseASNWrapper.getEncoded();
				linkedHashSet.add(encoded);
			}
			return linkedHashSet;
		}
	}

#pragma warning restore 1591
}
