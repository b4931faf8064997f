/*
 * Builds and reads the DER form of the signing-certificate signed attributes. The first form holds
 * a bare certificate hash; the second also names the hash algorithm. Each class is made either
 * from a hash, issuer names and serial number, which fills only the encoded bytes, or from
 * existing bytes, which keeps those bytes and parses them into certificate id objects.
 * toPKCS9Attribute then wraps whatever getEncoded returns under the class's static OID. Alongside,
 * APDUSigner forwards signing to an APDU smart card with a fixed certificate and algorithm, and
 * Constants lists key usage bit positions.
 */
using System.Runtime.CompilerServices;
using java.math;
using java.security.cert;
using java.security.spec;
using javax.smartcardio;
using sun.security.util;
using sun.security.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.apdu;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;
using j = global::java;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs
{
	public class SigningCertificateInfo : j.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// On this path certIds stays null, so toString prints only its fixed prefix and suffix for
		/// objects made this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateInfo(byte[] hash, GeneralNames issuerName, BigInteger serialNumber)
		{
			this.encoded = null;
			this.certIds = null;
			this.buildEncoding(hash, issuerName, serialNumber);
		}

		/// <summary>
		/// Produces SEQUENCE (tag 48) { OID, SET (tag 49) { encoded } }. The encoded bytes are
		/// written unchanged as the SET's content, so this relies on getEncoded already holding one
		/// complete DER value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PKCS9Attribute toPKCS9Attribute()
		{
			DerOutputStream derOutputStream = new DerOutputStream();
			derOutputStream.putOID(SigningCertificateInfo.signingCertificateOid);
			derOutputStream.write(49, this.getEncoded());
			DerOutputStream derOutputStream2 = new DerOutputStream();
			derOutputStream2.write(48, derOutputStream);
			return new PKCS9Attribute(new DerValue(derOutputStream2.toByteArray()));
		}

		/// <summary>
		/// The caller's array becomes the stored encoding before parsing, so getEncoded returns
		/// that same array. A parse failure surfaces as an IOException from this constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateInfo(byte[] ber)
		{
			this.encoded = null;
			this.certIds = null;
			this.parse(this.encoded = ber);
		}

		public virtual byte[] getEncoded()
		{
			return this.encoded;
		}

		/// <summary>
		/// Expects an outer SEQUENCE whose first element is a SEQUENCE of certificate ids, and
		/// turns each element into an EssCertId. An empty inner sequence gives a zero-length array
		/// rather than null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void parse(byte[] bytes)
		{
			DerValue derValue = new DerValue(bytes);
			// Tag 48 is the universal SEQUENCE tag; any other outer tag is rejected before certIds
			// is assigned.
			if (derValue.tag != 48)
			{
				throw new j.io.IOException(SigningCertificateInfo.texts[2]);
			}
			// The argument 1 is only an initial size hint for the reader; the returned array holds
			// however many elements the sequence contains.
			DerValue[] sequence = derValue.data.getSequence(1);
			this.certIds = new EssCertId[sequence.Length];
			int i = 0;
			while (i < sequence.Length)
			{
				this.certIds[i] = new EssCertId(sequence[i]);
				i++;
			}
			if (derValue.data.available() > 0)
			{
				derValue.data.getSequence(1);
			}
		}

		/// <summary>
		/// Nests from the inside out. Issuer names, then serial, go into an issuer-serial SEQUENCE.
		/// The hash as an OCTET STRING, followed by that SEQUENCE, forms one certificate id
		/// SEQUENCE. That single id is wrapped in the SEQUENCE OF ids, and that in the outer
		/// SEQUENCE, giving the shape parse expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildEncoding(byte[] hash, GeneralNames issuerName, BigInteger serialNumber)
		{
			DerOutputStream derOutputStream = new DerOutputStream();
			DerOutputStream derOutputStream2 = new DerOutputStream();
			issuerName.encode(derOutputStream2);
			derOutputStream2.putInteger(serialNumber);
			derOutputStream.write(48, derOutputStream2);
			DerOutputStream derOutputStream3 = new DerOutputStream();
			derOutputStream3.putOctetString(hash);
			// The finished issuer-serial bytes are appended raw, since they already carry their
			// own tag and length.
			derOutputStream3.write(derOutputStream.toByteArray());
			DerOutputStream derOutputStream4 = new DerOutputStream();
			derOutputStream4.write(48, derOutputStream3);
			DerOutputStream derOutputStream5 = new DerOutputStream();
			derOutputStream5.write(48, derOutputStream4);
			DerOutputStream derOutputStream6 = new DerOutputStream();
			derOutputStream6.write(48, derOutputStream5);
			this.encoded = derOutputStream6.toByteArray();
		}

		/// <summary>
		/// Writes texts[0], each parsed id's own text in order, then texts[1]. The null check
		/// covers objects built from a hash, whose certIds is never set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			j.lang.StringBuffer stringBuffer = new j.lang.StringBuffer();
			stringBuffer.append(SigningCertificateInfo.texts[0]);
			int i = 0;
			while (this.certIds != null && i < this.certIds.Length)
			{
				stringBuffer.append(this.certIds[i].toString());
				i++;
			}
			stringBuffer.append(SigningCertificateInfo.texts[1]);
			return stringBuffer.toString();
		}

		/// <summary>
		/// Runs once at type load. The third text is the message parse throws for a non-SEQUENCE
		/// input, and the OID is fixed to 1.2.840.113549.1.9.16.2.12.
		/// </summary>
		static SigningCertificateInfo()
		{
			string[] array = new string[3];
			array[0] = SigningCertificateInfo.Unscramble("s-");
			array[1] = SigningCertificateInfo.Unscramble("\"z");
			array[2] = SigningCertificateInfo.Unscramble("jF]/$FDVk(F@\u0019i.Z\u0007Jf&FNWh\u0002MUMf'ADX{$");
			SigningCertificateInfo.texts = array;
			SigningCertificateInfo.signingCertificateOid = ObjectIdentifier.newInternal(new int[]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				12
			});
		}

		/// <summary>
		/// XORs each char with a mask chosen by its position modulo 5 and interns the result. For
		/// example, index 7 gives 7 % 5 = 2 and mask 57, while index 5 reuses index 0's mask 40.
		/// Because XOR undoes itself, applying this twice returns the input.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 40;
					break;
				case 1:
					mask = 39;
					break;
				case 2:
					mask = 57;
					break;
				case 3:
					mask = 15;
					break;
				default:
					mask = 65;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public static ObjectIdentifier SIGNING_CERTIFICATE_OID
		{
			get
			{
				return SigningCertificateInfo.signingCertificateOid;
			}
		}

		private byte[] encoded;

		private EssCertId[] certIds;

		internal static ObjectIdentifier signingCertificateOid;

		private static string[] texts;
	}

	/// <summary>
	/// Same shape as SigningCertificateInfo, except each certificate id also carries the hash
	/// algorithm, encoded ahead of the hash, and parsed elements become EssCertIdV2.
	/// </summary>
	public class SigningCertificateV2 : j.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateV2(AlgorithmId hashAlg, byte[] hash, GeneralNames issuerName, BigInteger serialNumber)
		{
			this.encoded = null;
			this.certIds = null;
			this.buildEncoding(hashAlg, hash, issuerName, serialNumber);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PKCS9Attribute toPKCS9Attribute()
		{
			DerOutputStream derOutputStream = new DerOutputStream();
			derOutputStream.putOID(SigningCertificateV2.signingCertificateV2Oid);
			derOutputStream.write(49, this.getEncoded());
			DerOutputStream derOutputStream2 = new DerOutputStream();
			derOutputStream2.write(48, derOutputStream);
			return new PKCS9Attribute(new DerValue(derOutputStream2.toByteArray()));
		}

		/// <summary>
		/// As in the first form, the input array itself is kept as the encoding, and a non-SEQUENCE
		/// input throws IOException here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SigningCertificateV2(byte[] berValue)
		{
			this.encoded = null;
			this.certIds = null;
			this.parse(this.encoded = berValue);
		}

		public virtual byte[] getEncoded()
		{
			return this.encoded;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void parse(byte[] bytes)
		{
			DerValue derValue = new DerValue(bytes);
			if (derValue.tag != 48)
			{
				throw new j.io.IOException(SigningCertificateV2.notSequenceMessage);
			}
			DerValue[] sequence = derValue.data.getSequence(1);
			this.certIds = new EssCertIdV2[sequence.Length];
			int i = 0;
			while (i < sequence.Length)
			{
				this.certIds[i] = new EssCertIdV2(sequence[i]);
				i++;
			}
			if (derValue.data.available() > 0)
			{
				derValue.data.getSequence(1);
			}
		}

		/// <summary>
		/// The algorithm identifier is written before the OCTET STRING hash inside the id SEQUENCE.
		/// Otherwise the nesting matches the first form's builder: one id, wrapped in the id list,
		/// wrapped in the outer SEQUENCE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildEncoding(AlgorithmId hashAlg, byte[] hash, GeneralNames issuerName, BigInteger serialNumber)
		{
			DerOutputStream derOutputStream = new DerOutputStream();
			DerOutputStream derOutputStream2 = new DerOutputStream();
			issuerName.encode(derOutputStream2);
			derOutputStream2.putInteger(serialNumber);
			derOutputStream.write(48, derOutputStream2);
			DerOutputStream derOutputStream3 = new DerOutputStream();
			hashAlg.encode(derOutputStream3);
			derOutputStream3.putOctetString(hash);
			derOutputStream3.write(derOutputStream.toByteArray());
			DerOutputStream derOutputStream4 = new DerOutputStream();
			derOutputStream4.write(48, derOutputStream3);
			DerOutputStream derOutputStream5 = new DerOutputStream();
			derOutputStream5.write(48, derOutputStream4);
			DerOutputStream derOutputStream6 = new DerOutputStream();
			derOutputStream6.write(48, derOutputStream5);
			this.encoded = derOutputStream6.toByteArray();
		}

		/// <summary>
		/// Only the failure message is restored here. The OID ends in 47, where the first form's
		/// ends in 12.
		/// </summary>
		static SigningCertificateV2()
		{
			SigningCertificateV2.notSequenceMessage = SigningCertificateV2.Unscramble("\u001FMMG+3OF\u0003'3K\t\u0001!/\u000CZ\u000E)3EG\0\r8^]\u000E(4OH\u0013+");
			SigningCertificateV2.signingCertificateV2Oid = ObjectIdentifier.newInternal(new int[]
			{
				1,
				2,
				840,
				113549,
				1,
				9,
				16,
				2,
				47
			});
		}

		/// <summary>
		/// Same XOR scheme as the first form but with its own five masks, so each class must
		/// restore its strings with its own method.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 93;
					break;
				case 1:
					mask = 44;
					break;
				case 2:
					mask = 41;
					break;
				case 3:
					mask = 103;
					break;
				default:
					mask = 78;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		public static ObjectIdentifier SIGNING_CERTIFICATEV2_OID
		{
			get
			{
				return SigningCertificateV2.signingCertificateV2Oid;
			}
		}

		internal static ObjectIdentifier signingCertificateV2Oid;

		private byte[] encoded;

		private EssCertIdV2[] certIds;

		private static string notSequenceMessage;
	}
}

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.util
{
	/// <summary>
	/// Adapts an APDUSmartCard to BaseSigner by binding one certificate, algorithm name and
	/// optional parameters at construction; each sign call passes all four through unchanged.
	/// </summary>
	public class APDUSigner : j.lang.Object, BaseSigner
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APDUSigner(APDUSmartCard aSC, X509Certificate aCertificate, string aSigningAlg)
		{
			this.smartCard = aSC;
			this.certificate = aCertificate;
			this.signatureAlgorithm = aSigningAlg;
		}

		/// <summary>
		/// The three-argument constructor leaves algorithmParams null, and that null is what sign
		/// passes on and getAlgorithmParameterSpec returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APDUSigner(APDUSmartCard aSC, X509Certificate aCertificate, string aSigningAlg, AlgorithmParameterSpec aParams) : this(aSC, aCertificate, aSigningAlg)
		{
			this.algorithmParams = aParams;
		}

		/// <summary>
		/// Both card-level exception types are wrapped in RALDEVIAException, so BaseSigner callers
		/// see one exception type for card failures; other exceptions pass through unwrapped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] sign(byte[] aData)
		{
			try
			{
				return this.smartCard.sign(aData, this.certificate, this.signatureAlgorithm, this.algorithmParams);
			}
			catch (CardException ex)
			{
				throw new RALDEVIAException(ex);
			}
			catch (SmartCardException ex2)
			{
				throw new RALDEVIAException(ex2);
			}
		}

		public virtual string getSignatureAlgorithmStr()
		{
			return this.signatureAlgorithm;
		}

		public virtual AlgorithmParameterSpec getAlgorithmParameterSpec()
		{
			return this.algorithmParams;
		}

		internal APDUSmartCard smartCard;

		internal X509Certificate certificate;

		internal string signatureAlgorithm;

		internal AlgorithmParameterSpec algorithmParams;
	}

	/// <summary>
	/// Bit positions within the X.509 key usage extension, where bit 0 is digital signature;
	/// positions 1, 5 and 6 have no constant here.
	/// </summary>
	public class Constants : j.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Constants()
		{
		}

		public const int KEYUSAGE_DIGITALSIGNATURE = 0;

		public const int KEYUSAGE_KEYENCIPHER = 2;

		public const int KEYUSAGE_DATAENCIPHER = 3;

		public const int KEYUSAGE_KEYAGREEMENT = 4;

		public const int KEYUSAGE_ENCIPHERONLY = 7;
	}
}
