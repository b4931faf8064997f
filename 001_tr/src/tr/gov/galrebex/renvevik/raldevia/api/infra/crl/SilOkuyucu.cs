/*
 * Checks a certificate revocation list stored in a file in two ways: whether a given certificate
 * serial number is listed as revoked, and whether the list's signature verifies under a given
 * public key. Both checks stream through the BER-encoded list field by field with the ASN.1
 * runtime, reopening the file at its start for each pass instead of loading the whole list. The
 * revocation search stores its result and the revocation date in fields, and silinmeTarihiAl reads
 * the date afterwards. The signature check needs two passes: one to reach the algorithm and
 * signature that come after the signed part, and one that re-encodes each signed field in DER and
 * feeds it to a Verifier.
 */
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.@params;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.crl {

	/// <summary>
	/// Each query keeps its state in instance fields, including the current stream, so one query
	/// has to finish before the next starts on the same instance.
	/// </summary>
	public class SilOkuyucu : System.Object {
		/// <summary>
		/// The BER reader over the file for the current pass. Each openStream call replaces it.
		/// </summary>
		private Asn1BerInputStream inputStream;
		/// <summary>
		/// Serial number being searched for. sildeVarMi sets it and checkRevokedCertificate reads
		/// it.
		/// </summary>
		private java.math.BigInteger serialNumber;
		private System.String crlFilePath;
		/// <summary>
		/// Stays null until silImzasiGecerliMi builds one for the list's signature algorithm.
		/// </summary>
		private Verifier verifier;
		/// <summary>
		/// Result of the last search. checkRevokedCertificate sets it, and
		/// searchRevokedCertificates stops looping once it is true.
		/// </summary>
		private bool revoked;
		private java.util.Date revocationDate;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.FileNotFoundException" })]
		private void  openStream()
		{
			// Opens the file at its first byte each time, so every pass starts at the outer
			// CertificateList header. A missing file fails here, not in the constructor.
			java.io.FileInputStream fileStream = new java.io.FileInputStream(crlFilePath);
			inputStream = new Asn1BerInputStream(fileStream);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual bool sildeVarMi(java.math.BigInteger aSertifikaSeriNo)
		{
			openStream();
			// The serial number and both results are reset before the search, so a match from an
			// earlier call cannot carry over.
			serialNumber = aSertifikaSeriNo;
			revoked = false;
			revocationDate = null;
			// Reads the outer CertificateList header and discards it, which leaves the stream at
			// the start of TBSCertList.
			inputStream.decodeTagAndLength(new Asn1Tag());
			searchTbsCertList();
			inputStream.close();
			// True only if some entry's serial number equals the argument. The list's signature is
			// not checked here.
			return revoked;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public virtual bool sildeVarMi(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aSertifika)
		{
			// Matches on the serial number alone. The certificate's issuer is not compared with
			// the list's issuer.
			return sildeVarMi(aSertifika.getSerialNumber());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public virtual bool silImzasiGecerliMi(java.security.PublicKey aSMAnahtari)
		{
			// First pass: the signature algorithm and signature value come after TBSCertList, so
			// the signed part is skipped to reach them.
			openStream();
			inputStream.decodeTagAndLength(new Asn1Tag());
			skipTbsCertList();
			AlgorithmIdentifier sigAlgo = readSignatureAlgorithm();
			byte[] imza = readSignatureValue();
			inputStream.close();
			// Second pass: the algorithm is now known and the verifier can be built, so the file
			// is read again to stream the signed fields into it.
			openStream();
			
			EAlgorithmIdentifier algoId = new EAlgorithmIdentifier(sigAlgo);
			// Going by the casts below, the pair holds the SignatureAlg first and its
			// AlgorithmParams second.
			tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair pair = SignatureAlg.fromAlgorithmIdentifier(algoId);
			verifier = Crypto.getVerifier((SignatureAlg) pair.first());
			verifier.init(aSMAnahtari, (AlgorithmParams) pair.second());
			// The outer header is read but not fed to the verifier, because the signature covers
			// only TBSCertList.
			inputStream.decodeTagAndLength(new Asn1Tag());
			updateVerifierWithTbsCertList();
			inputStream.close();
			// Runs only after every TBSCertList field has been fed, and checks against the
			// signature bytes kept from the first pass.
			bool dondurulecek = verifySignature(imza);
			return dondurulecek;
		}
		
		public virtual java.util.Date silinmeTarihiAl()
		{
			// Returns null if no search has matched yet, because each sildeVarMi call resets the
			// date before searching.
			return revocationDate;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.FileNotFoundException" })]
		public SilOkuyucu(System.String aSilDosyasi)
		{
			inputStream = null;
			crlFilePath = null;
			verifier = null;
			revoked = false;
			// Only the path is stored. The file is not opened until a query runs.
			crlFilePath = aSilDosyasi;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		private void  updateVerifierWithTbsCertList()
		{
			// The fields are fed in TBSCertList order. The verifier sees bytes rebuilt by DER
			// re-encoding, not copied from the file, so they equal the signed bytes when the file
			// holds TBSCertList in DER form.
			updateVerifierWithSequenceHeader();
			updateVerifier((Asn1Type) readVersion());
			updateVerifier((Asn1Type) readTbsSignatureAlgorithm());
			updateVerifier((Asn1Type) readIssuer());
			updateVerifier((Asn1Type) readThisUpdate());
			updateVerifier((Asn1Type) readNextUpdate());
			updateVerifierWithRevokedCertificates();
			updateVerifier((Asn1Type) readExtensions());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private void  searchTbsCertList()
		{
			// Reads the TBSCertList header and ignores its length, because the search reads the
			// fields one by one.
			inputStream.decodeTagAndLength(new Asn1Tag());
			readVersion();
			readTbsSignatureAlgorithm();
			readIssuer();
			readThisUpdate();
			readNextUpdate();
			// Any extensions after the revoked list are never read, since the search only needs
			// the entries.
			searchRevokedCertificates();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private void  skipTbsCertList()
		{
			// The returned value is the content length. For example, a header announcing 500
			// content bytes means 500 bytes are skipped, which lands on the signatureAlgorithm.
			int num = inputStream.decodeTagAndLength(new Asn1Tag());
			inputStream.skip(num);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private AlgorithmIdentifier readSignatureAlgorithm()
		{
			AlgorithmIdentifier dondurulecek = new AlgorithmIdentifier();
			dondurulecek.decode(inputStream);
			return dondurulecek;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private byte[] readSignatureValue()
		{
			Asn1BitString bitString = new Asn1BitString();
			bitString.decode(inputStream);
			// Only the bit string's value bytes are returned, not its unused-bits count.
			return bitString.value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		private void  updateVerifier(Asn1Type aTBS)
		{
			// A null argument stands for an absent optional field, which adds no bytes to the
			// signed data.
			if (aTBS != null)
			{
				byte[] baytlar = encode(aTBS);
				verifier.update(baytlar);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		private void  updateVerifierWithSequenceHeader()
		{
			// Reads a header with the tag Asn1Tag.azl and writes back one with the same tag and
			// content length. The verifier thus gets the header bytes on their own, and the fields
			// follow in separate updates.
			int length = inputStream.decodeTagAndLength(Asn1Tag.azl);
			Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
			buffer.encodeTagAndLength(Asn1Tag.azl, length);
			byte[] bytes = buffer.getMsgCopy();
			verifier.update(bytes);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		private bool  verifySignature(byte[] aImza)
		{
			return verifier.verifySignature(aImza);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private Version readVersion()
		{
			Version dondurulecek = null;
			Asn1Tag tag = inputStream.peekTag();
			// The version field is optional, so it is decoded only when the next tag equals
			// Asn1Integer.awp. Otherwise the method returns null and reads nothing.
			if (tag != null && tag.equals(Asn1Integer.awp))
			{
				dondurulecek = new Version();
				dondurulecek.decode(inputStream);
			}
			return dondurulecek;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private AlgorithmIdentifier readTbsSignatureAlgorithm()
		{
			AlgorithmIdentifier dondurulecek = new AlgorithmIdentifier();
			dondurulecek.decode(inputStream);
			return dondurulecek;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private Name readIssuer()
		{
			Name dondurulecek = new Name();
			dondurulecek.decode(inputStream);
			return dondurulecek;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private Time readThisUpdate()
		{
			Time dondurulecek = new Time();
			dondurulecek.decode(inputStream);
			return dondurulecek;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private Time readNextUpdate()
		{
			// Only a UTCTime or GeneralizedTime tag is taken as the next update time. For any other tag this returns
			// null and consumes nothing, so the following read starts at that tag.
			Time dondurulecek = null;
			Asn1Tag tag = inputStream.peekTag();
			// universal, primitive, UTCTime
			Asn1Tag utcTimeTag = new Asn1Tag(0, 0, 23);
			// universal, primitive, GeneralizedTime
			Asn1Tag generalizedTimeTag = new Asn1Tag(0, 0, 24);
			if (tag != null && (tag.equals(utcTimeTag) || tag.equals(generalizedTimeTag)))
			{
				dondurulecek = new Time();
				dondurulecek.decode(inputStream);
			}
			return dondurulecek;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		private void  updateVerifierWithRevokedCertificates()
		{
			Asn1Tag tag = inputStream.peekTag();
			// The revoked list is optional. When its tag is absent, nothing is read or fed.
			if (tag != null && tag.equals(Asn1Tag.azl))
			{
				int length = inputStream.decodeTagAndLength(Asn1Tag.azl);
				if (verifier != null)
				{
					Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
					buffer.encodeTagAndLength(Asn1Tag.azl, length);
					byte[] bytes = buffer.getMsgCopy();
					verifier.update(bytes);
				}
				int pos = 0;
				// pos adds up the DER length of each entry, tag and length bytes included. For
				// example, with a content length of 100 and entries of 40 and 60 bytes, pos goes
				// to 40 and then 100, and the loop ends.
				while (pos < length)
				{
					TBSCertList_revokedCertificates_element bidi = readRevokedCertificate();
					
					// The same re-encoded bytes are used for both the length count and the
					// verifier update.
					byte[] bytes = encode(bidi);
					pos += bytes.Length;
					if (verifier != null)
						verifier.update(bytes);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		private Extensions readExtensions()
		{
			Extensions dondurulecek = null;
			Asn1Tag tag = inputStream.peekTag();
			// context-specific, constructed, [0]
			Asn1Tag tag2 = new Asn1Tag(128, 32, 0);
			if (tag != null && tag.equals(tag2))
			{
				// Only the header of the [0] wrapper is fed here. The Extensions contents are fed
				// by the caller after this method returns, which keeps the bytes in order.
				int length = inputStream.decodeTagAndLength(tag2);
				if (verifier != null)
				{
					Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
					buffer.encodeTagAndLength(tag2, length);
					byte[] bytes = buffer.getMsgCopy();
					verifier.update(bytes);
				}
				dondurulecek = new Extensions();
				dondurulecek.decode(inputStream);
			}
			return dondurulecek;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private void  searchRevokedCertificates()
		{
			Asn1Tag tag = inputStream.peekTag();
			if (tag != null && tag.equals(Asn1Tag.azl))
			{
				int length = inputStream.decodeTagAndLength(Asn1Tag.azl);
				int pos = 0;
				// Stops at the first match. If the second of three entries matches, the third is
				// never decoded.
				while (pos < length && revoked == false)
				{
					pos += checkRevokedCertificate();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private int checkRevokedCertificate()
		{
			TBSCertList_revokedCertificates_element element = new TBSCertList_revokedCertificates_element();
			element.decode(inputStream);
			// The entry is re-encoded only to learn its encoded size, which the caller adds to its
			// position count.
			Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
			element.encode(buffer);
			java.math.BigInteger value = element.userCertificate.value;
			java.math.BigInteger aranan = serialNumber;
			// BigInteger.equals compares numeric values, so a serial number matches however it was
			// built.
			if (aranan.equals(value))
			{
				revoked = true;
				// The date is taken from the matching entry and converted by UtilTime.timeToDate.
				revocationDate = UtilTime.timeToDate(element.revocationDate);
			}
			// Returns the entry's whole DER length, including tag and length bytes, in the same
			// units as the list's content length.
			return buffer.getMsgLength();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private TBSCertList_revokedCertificates_element readRevokedCertificate()
		{
			TBSCertList_revokedCertificates_element dondurulecek = new TBSCertList_revokedCertificates_element();
			dondurulecek.decode(inputStream);
			return dondurulecek;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		private byte[] encode(Asn1Type aData)
		{
			// A fresh buffer is used on each call, so the returned bytes hold only aData's
			// encoding.
			Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
			aData.encode(buffer);
			byte[] dondurulecek = buffer.getMsgCopy();
			return dondurulecek;
		}
	}
}
