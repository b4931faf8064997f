/*
 * Writes a signed X.509 CRL to an output stream without holding the whole list in memory. The
 * revoked certificates are pulled one at a time from a RevokedListFetcher, which is reset and
 * walked three times: once to measure lengths, once to feed the digest, and once to write the
 * bytes. streameYaz runs these phases in a fixed order. Measuring sets tbsLength and
 * revokedCertificatesLength, which the digest and write phases reuse for their headers. Signing
 * finishes the MessageDigest and fills signatureBytes, which is written last. Each phase's failure
 * is logged and rethrown as a RALDEVIAException.
 */
using System.Runtime.CompilerServices;

using com.garlabex.asn1j.runtime;

using IKVM.Attributes;

using java.io;
using java.lang;
using java.security;
using java.util;

using org.slf4j;

using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
	public class EStreamedCRL : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NoOp()
		{
		}

		/// <summary>
		/// Must run after the digest is created. The order is required: calculateTbsLength sets the
		/// lengths that digestTbsCertList hashes, and calculateSignature finishes that digest. The
		/// result counts the tbs block with its own header, plus the encoded signature algorithm
		/// and the signature bit string, but not the outer header that streameYaz writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private int calculateTotalLength()
		{
			int num = this.calculateTbsLength();
			this.digestTbsCertList();
			int num2 = this.calculateSignatureAlgorithmLength();
			int num3 = this.calculateSignature();
			return num + num2 + num3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void writeTbsCertList()
		{
			this.outputStream.encodeTag(Asn1Tag.azl);
			// For a contents length from 128 to 255, the DER long form is written by hand as byte
			// 129 followed by one length byte, e.g. 200 gives 129, 200. Other lengths go through
			// encodeLength.
			if (this.tbsLength > 127 && this.tbsLength <= 255)
			{
				((Asn1OutputStream)this.outputStream).write(129);
				((Asn1OutputStream)this.outputStream).write(this.tbsLength);
			}
			else
			{
				this.outputStream.encodeLength(this.tbsLength);
			}
			// The field order here must match digestTbsCertList exactly, or the signature will not
			// cover the bytes actually written.
			this.writeType(this.version);
			this.writeType(this.signatureAlgorithm);
			this.writeType(this.issuer);
			this.writeType(this.thisUpdate);
			this.writeType(this.nextUpdate);
			this.writeRevokedCertificates();
			this.writeExtensions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		private void writeSignatureAlgorithm()
		{
			// Encodes the algorithm again with the same DER encoding that
			// calculateSignatureAlgorithmLength measured, so the written size matches the declared
			// total.
			Asn1DerEncodeBuffer encBuf = new Asn1DerEncodeBuffer();
			this.signatureAlgorithm.encode(encBuf);
			((Asn1OutputStream)this.outputStream).write(encBuf.getMsgCopy());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		private void writeSignature()
		{
			((Asn1OutputStream)this.outputStream).write(this.signatureBytes);
		}

		/// <summary>
		/// Sums each field's DER length into tbsLength, which holds the contents length only. It
		/// then measures the Asn1Tag.azl header for that length and returns contents plus header,
		/// e.g. 300 bytes of contents with a 4-byte header returns 304.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private int calculateTbsLength()
		{
			int num = this.getEncodedLength(this.version);
			int num2 = this.getEncodedLength(this.signatureAlgorithm);
			int num3 = this.getEncodedLength(this.issuer);
			int num4 = this.getEncodedLength(this.thisUpdate);
			int num5 = this.getEncodedLength(this.nextUpdate);
			// Also sets revokedCertificatesLength as a side effect. That field is read later by
			// the digest and write phases.
			int num6 = this.calculateRevokedCertificatesLength();
			int num7 = this.calculateExtensionsLength();
			this.tbsLength = num + num2 + num3 + num4 + num5 + num6 + num7;
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			asn1DerEncodeBuffer.encodeTagAndLength(Asn1Tag.azl, this.tbsLength);
			int msgLength = asn1DerEncodeBuffer.getMsgLength();
			return this.tbsLength + msgLength;
		}

		/// <summary>
		/// Hashes the exact byte sequence that writeTbsCertList emits, header first, so the
		/// signature matches the streamed output. It relies on tbsLength and
		/// revokedCertificatesLength already being set by calculateTbsLength.
		/// </summary>
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void digestTbsCertList()
		{
			this.digestTbsHeader();
			this.digestType(this.version);
			this.digestType(this.signatureAlgorithm);
			this.digestType(this.issuer);
			this.digestType(this.thisUpdate);
			this.digestType(this.nextUpdate);
			this.digestRevokedCertificates();
			this.digestExtensions();
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int calculateSignatureAlgorithmLength()
		{
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			this.signatureAlgorithm.encode(asn1DerEncodeBuffer);
			byte[] msgCopy = asn1DerEncodeBuffer.getMsgCopy();
			return msgCopy.Length;
		}

		/// <summary>
		/// Finishes the digest, wraps the hash in a DigestInfo under the digestAlgorithmId
		/// algorithm, DER-encodes it, and passes it to the signer. The raw signature becomes a bit
		/// string whose bit count is the byte count shifted by 3, e.g. 256 bytes gives 2048 bits.
		/// Its DER encoding is kept in signatureBytes for writeSignature and its length is
		/// returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private int calculateSignature()
		{
			// MessageDigest.digest completes and resets the hash, so digestTbsCertList must have
			// run exactly once before this.
			byte[] array = this.digest.digest();
			DigestInfo digestInfo = new DigestInfo((AlgorithmIdentifier)this.digestAlgorithmId.getObject(), array);
			array = this.encode(digestInfo);
			byte[] buf = this.signer.sign(array);
			Asn1BitString asn1BitString = new Asn1BitString(buf.Length << 3, buf);
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			asn1BitString.encode((Asn1BerEncodeBuffer)asn1DerEncodeBuffer);
			this.signatureBytes = asn1DerEncodeBuffer.getMsgCopy();
			return this.signatureBytes.Length;
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int getEncodedLength(Asn1Type aAsnType)
		{
			byte[] array = this.encode(aAsnType);
			return array.Length;
		}

		/// <summary>
		/// Walks the fetcher from its start and adds each element's DER length to
		/// revokedCertificatesLength. A zero total means the revoked list is left out of the
		/// length, the digest and the output; otherwise the Asn1Tag.azl header size is added to the
		/// returned value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private int calculateRevokedCertificatesLength()
		{
			this.revokedListFetcher.reset();
			ERevokedCertificateElement element;
			while ((element = this.revokedListFetcher.getNext()) != null)
			{
				this.revokedCertificatesLength += this.getEncodedLength(element.getObject());
			}
			if (this.revokedCertificatesLength != 0)
			{
				Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
				asn1DerEncodeBuffer.encodeTagAndLength(Asn1Tag.azl, this.revokedCertificatesLength);
				return this.revokedCertificatesLength + ((Asn1BerEncodeBuffer)asn1DerEncodeBuffer).getMsgLength();
			}
			return this.revokedCertificatesLength;
		}

		/// <summary>
		/// Returns 0 when crlExtensions is null. Otherwise it returns the full size of the
		/// extensions encoding wrapped in the Asn1Tag built from 128, 32 and 0, with the value
		/// returned by encode used as the wrapper's length.
		/// </summary>
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int calculateExtensionsLength()
		{
			if (this.crlExtensions != null)
			{
				Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
				Asn1Tag tag = new Asn1Tag(128, 32, 0);
				int value = this.crlExtensions.encode(asn1DerEncodeBuffer, true);
				asn1DerEncodeBuffer.encodeTagAndLength(tag, value);
				byte[] msgCopy = asn1DerEncodeBuffer.getMsgCopy();
				int num = msgCopy.Length;
				return num;
			}
			return 0;
		}

		/// <summary>
		/// Builds the Asn1Tag.azl header from tbsLength and feeds it to the digest before any
		/// field, mirroring what writeTbsCertList writes first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void digestTbsHeader()
		{
			Asn1DerEncodeBuffer encBuf = new Asn1DerEncodeBuffer();
			encBuf.encodeTagAndLength(Asn1Tag.azl, this.tbsLength);
			byte[] msgCopy = encBuf.getMsgCopy();
			this.digest.update(msgCopy, 0, msgCopy.Length);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void digestType(Asn1Type aAsnType)
		{
			byte[] array = this.encode(aAsnType);
			this.digest.update(array, 0, array.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void digestRevokedCertificates()
		{
			// The zero test must agree with writeRevokedCertificates, so that the list header and
			// elements are hashed only when they are also written.
			if (this.revokedCertificatesLength != 0)
			{
				Asn1DerEncodeBuffer encBuf = new Asn1DerEncodeBuffer();
				encBuf.encodeTagAndLength(Asn1Tag.azl, this.revokedCertificatesLength);
				byte[] msgCopy = encBuf.getMsgCopy();
				this.digest.update(msgCopy, 0, msgCopy.Length);
				// The fetcher is rewound and walked again. It must return the same elements in the
				// same order as during measuring and writing, or the lengths and signature will
				// not match the output.
				this.revokedListFetcher.reset();
				ERevokedCertificateElement element;
				while ((element = this.revokedListFetcher.getNext()) != null)
				{
					this.digestType(element.getObject());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		private void digestExtensions()
		{
			// Builds the same wrapped extensions encoding as calculateExtensionsLength and
			// writeExtensions. The three methods must stay identical for the length, hash and
			// output to agree.
			if (this.crlExtensions != null)
			{
				Asn1DerEncodeBuffer encBuf = new Asn1DerEncodeBuffer();
				Asn1Tag key = new Asn1Tag(128, 32, 0);
				int value = this.crlExtensions.encode(encBuf, true);
				encBuf.encodeTagAndLength(key, value);
				byte[] msgCopy = ((Asn1BerEncodeBuffer)encBuf).getMsgCopy();
				this.digest.update(msgCopy, 0, msgCopy.Length);
			}
		}

		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void writeType(Asn1Type aAsnType)
		{
			byte[] t = this.encode(aAsnType);
			((Asn1OutputStream)this.outputStream).write(t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception", "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		private void writeRevokedCertificates()
		{
			// Writes the header and elements only for a non-zero measured length. This is the
			// third pass over the fetcher.
			if (this.revokedCertificatesLength != 0)
			{
				this.outputStream.encodeTagAndLength(Asn1Tag.azl, this.revokedCertificatesLength);
				this.revokedListFetcher.reset();
				ERevokedCertificateElement element;
				while ((element = this.revokedListFetcher.getNext()) != null)
				{
					this.writeType(element.getObject());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		private void writeExtensions()
		{
			// Skipped when crlExtensions is null, as in the length and digest phases.
			if (this.crlExtensions != null)
			{
				Asn1DerEncodeBuffer encBuf = new Asn1DerEncodeBuffer();
				Asn1Tag key = new Asn1Tag(128, 32, 0);
				int value = this.crlExtensions.encode(encBuf, true);
				encBuf.encodeTagAndLength(key, value);
				byte[] t = ((Asn1BerEncodeBuffer)encBuf).getMsgCopy();
				((Asn1OutputStream)this.outputStream).write(t);
			}
		}

		/// <summary>
		/// Uses a new DER buffer on each call and returns a copy of its message, so encodings never
		/// share buffer state.
		/// </summary>
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] encode(Asn1Type aAsnType)
		{
			Asn1DerEncodeBuffer asn1DerEncodeBuffer = new Asn1DerEncodeBuffer();
			aAsnType.encode(asn1DerEncodeBuffer);
			return asn1DerEncodeBuffer.getMsgCopy();
		}

		/// <summary>
		/// Unwraps each E-prefixed argument through getObject and converts both calendars with
		/// UtilTime.calendarToTimeFor3280. The digest algorithm name is kept and the MessageDigest
		/// itself is only created in streameYaz. digestAlgorithmId stays wrapped until signing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStreamedCRL(EVersion aVersion, EName aIssuer, Calendar aThisUpdate, Calendar aNextUpdate, EExtensions aSilExtensions, EStreamedCRL.RevokedListFetcher aIptalListesi, BaseSigner signer, string digestAlg, EAlgorithmIdentifier digestAlgId, EAlgorithmIdentifier aSignatureAlgId)
		{
			this.outputStream = null;
			this.tbsLength = 0;
			this.revokedCertificatesLength = 0;
			this.signatureBytes = null;
			this.digestAlgorithm = digestAlg;
			this.digestAlgorithmId = digestAlgId;
			this.signatureAlgorithm = (AlgorithmIdentifier)aSignatureAlgId.getObject();
			this.version = (Version)aVersion.getObject();
			this.issuer = (Name)aIssuer.getObject();
			this.thisUpdate = UtilTime.calendarToTimeFor3280(aThisUpdate);
			this.nextUpdate = UtilTime.calendarToTimeFor3280(aNextUpdate);
			this.crlExtensions = (Extensions)aSilExtensions.getObject();
			this.revokedListFetcher = aIptalListesi;
			this.signer = signer;
		}

		/// <summary>
		/// Entry point; run it once per instance. The phases go in order: create the digest,
		/// compute lengths and sign, write the outer header, tbs, signature algorithm and
		/// signature, then close. The caller's stream is closed here on success.
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void streameYaz(OutputStream aOutputStream)
		{
			this.outputStream = new Asn1BerOutputStream(aOutputStream);
			try
			{
				// An unknown digest algorithm name fails here, before any byte is written to the
				// stream.
				this.digest = MessageDigest.getInstance(this.digestAlgorithm);
			}
			catch (System.Exception original)
			{
				// IKVM maps the .NET exception to a Java one. When that mapping gives null, the
				// original exception is rethrown unchanged; otherwise it is logged and wrapped.
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(original, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				EStreamedCRL.logger.error(EStreamedCRL.messages[0], ex);
				throw new RALDEVIAException(EStreamedCRL.messages[0], ex);
			}
			EStreamedCRL.logger.debug(EStreamedCRL.messages[13]);
			int aLength;
			try
			{
				// All signing happens here, before output starts, because the outer length must be
				// known before the first byte is written.
				aLength = this.calculateTotalLength();
			}
			catch (System.Exception original2)
			{
				java.lang.Exception ex2 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(original2, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				EStreamedCRL.logger.error(EStreamedCRL.messages[2], ex2);
				throw new RALDEVIAException(EStreamedCRL.messages[2], ex2);
			}
			EStreamedCRL.logger.debug(EStreamedCRL.messages[1]);
			try
			{
				// aLength excludes the size of this outer header itself.
				this.outputStream.encodeTagAndLength(Asn1Tag.azl, aLength);
			}
			catch (IOException ex3)
			{
				EStreamedCRL.logger.error(EStreamedCRL.messages[7], ex3);
				throw new RALDEVIAException(EStreamedCRL.messages[7], ex3);
			}
			EStreamedCRL.logger.debug(EStreamedCRL.messages[11]);
			try
			{
				this.writeTbsCertList();
			}
			catch (System.Exception original4)
			{
				java.lang.Exception ex4 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(original4, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex4 == null)
				{
					throw;
				}
				EStreamedCRL.logger.error(EStreamedCRL.messages[6], ex4);
				throw new RALDEVIAException(EStreamedCRL.messages[6], ex4);
			}
			EStreamedCRL.logger.debug(EStreamedCRL.messages[12]);
			try
			{
				this.writeSignatureAlgorithm();
			}
			catch (System.Exception original5)
			{
				java.lang.Exception ex5 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(original5, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex5 == null)
				{
					throw;
				}
				EStreamedCRL.logger.error(EStreamedCRL.messages[4], ex5);
				throw new RALDEVIAException(EStreamedCRL.messages[4], ex5);
			}
			EStreamedCRL.logger.debug(EStreamedCRL.messages[3]);
			try
			{
				this.writeSignature();
			}
			catch (System.Exception original6)
			{
				java.lang.Exception ex6 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(original6, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex6 == null)
				{
					throw;
				}
				EStreamedCRL.logger.error(EStreamedCRL.messages[5], ex6);
				throw new RALDEVIAException(EStreamedCRL.messages[5], ex6);
			}
			EStreamedCRL.logger.debug(EStreamedCRL.messages[9]);
			try
			{
				((Asn1OutputStream)this.outputStream).close();
				// The wrapping Asn1BerOutputStream is closed first, then the caller's stream.
				aOutputStream.close();
			}
			catch (IOException ex7)
			{
				EStreamedCRL.logger.error(EStreamedCRL.messages[8], ex7);
				throw new RALDEVIAException(EStreamedCRL.messages[8], ex7);
			}
			EStreamedCRL.logger.debug(EStreamedCRL.messages[10]);
		}

		/// <summary>
		/// Creates the message table indexed by the logging calls in streameYaz and the class
		/// logger.
		/// </summary>
		static EStreamedCRL()
		{
			EStreamedCRL.messages = new string[]
			{
				"", "", "", "", "", "", "", "",
				"", "", "", "", "", ""
			};
			EStreamedCRL.logger = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<EStreamedCRL>.Value);
		}

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly Logger logger;

		private Asn1BerOutputStream outputStream;

		private Version version;

		private Name issuer;

		private Time thisUpdate;

		private Time nextUpdate;

		private Extensions crlExtensions;

		private EStreamedCRL.RevokedListFetcher revokedListFetcher;

		private BaseSigner signer;

		private AlgorithmIdentifier signatureAlgorithm;

		/// <summary>
		/// Length of the tbs contents without its header; set by calculateTbsLength and read when
		/// digesting and writing the header.
		/// </summary>
		private int tbsLength;

		/// <summary>
		/// Sum of DER lengths of all revoked entries without the list header. Zero means the list
		/// is omitted. It is added to on each measuring pass and never cleared.
		/// </summary>
		private int revokedCertificatesLength;

		/// <summary>
		/// DER-encoded bit string holding the signature; null until calculateSignature runs.
		/// </summary>
		private byte[] signatureBytes;

		/// <summary>
		/// Created in streameYaz and updated across the digest methods in output order.
		/// </summary>
		private MessageDigest digest;

		private string digestAlgorithm;

		private EAlgorithmIdentifier digestAlgorithmId;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static readonly string[] messages;

		/// <summary>
		/// Supplies revoked entries in sequence. reset rewinds to the start and getNext returns
		/// null after the last entry. Each walk must yield the same entries, because the class
		/// walks it once each for measuring, digesting and writing.
		/// </summary>
		public interface RevokedListFetcher
		{
			[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
			void reset();

			[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
			ERevokedCertificateElement getNext();
		}
	}
}
