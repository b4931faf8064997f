using System;
using com.garlabex.asn1j.runtime;
using gnu.crypto.key;
using gnu.crypto.key.ecdsa;
using gnu.crypto.sig.ecdsa.ecmath.curve;
using gnu.crypto.sig.ecdsa.ecmath.exceptions;
using gnu.crypto.sig.ecdsa.ecmath.field;
using java.io;
using java.math;
using tr.gov.galrebex.renvevik.raldevia.asn.algorithms;
using tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8;
using tr.gov.galrebex.renvevik.raldevia.asn.util;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using EcCurve = gnu.crypto.sig.ecdsa.ecmath.curve.Curve;
using CurveCoefficients = tr.gov.galrebex.renvevik.raldevia.asn.algorithms.Curve;

namespace gnu.crypto.key.ecdsa
{
	public class ECDSAKeyPairX509Codec : Object, IKeyPairCodec
	{
		/// <summary>
		/// Exception texts indexed by position; the static constructor fills them once, and after
		/// that they are only read.
		/// </summary>
		private static string[] Messages;

		static ECDSAKeyPairX509Codec()
		{
			Messages = new string[12];
			Messages[0] = Decode("e{\u001F");
			Messages[1] = Decode("");
			Messages[2] = Decode("");
			Messages[3] = Decode("");
			Messages[4] = Decode("");
			Messages[5] = Decode("");
			Messages[6] = Decode("@q\u0012\u001F\u001B`>#|>]_F~\u0016iq\u0014V\u000EfsFv>");
			Messages[7] = Decode("H,\u000B\u001F\u0014ajFK\u0008gp\tR\u0013orFP\u0008.n\u0003Q\u000Eop\tR\u0013orF]\u001B}w\u0015");
			Messages[8] = Decode("");
			Messages[9] = Decode("");
			Messages[10] = Decode("");
			Messages[11] = Decode("Yv\u0007K]}>\u0001P\u0013`yFP\u00141!");
		}

		public ECDSAKeyPairX509Codec()
		{
		}

		/// <summary>
		/// Each character i is XORed with one of five masks picked by i % 5, so index 6 uses the i
		/// % 5 == 1 mask, 30. Applying the routine twice gives back the input, and interning makes
		/// equal results share one instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
					case 0:
						mask = 14;
						break;
					case 1:
						mask = 30;
						break;
					case 2:
						mask = 102;
						break;
					case 3:
						mask = 63;
						break;
					default:
						mask = 122;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// A reduction term must lie strictly between 0 and the degree: with degree 163, both 0 and
		/// 163 are rejected. Bit 0 and the degree bit are set separately by the caller.
		/// </summary>
		private static void CheckReductionBit(long aBit, long aDegree)
		{
			if (aBit <= 0 || aBit >= aDegree)
			{
				throw new java.lang.IllegalArgumentException("Reduction polynomial term is outside the field degree");
			}
		}

		/// <summary>
		/// Builds the explicit-parameters form of the algorithm identifier. A CurveFp writes the
		/// field size as one integer; any other curve is cast to CurveF2m and must use a
		/// polynomial-basis field.
		/// </summary>
		private AlgorithmIdentifier EncodeExplicitParameters(ECDomainParameter domain)
		{
			int[] fieldType;
			Asn1Type fieldParameters;
			if (domain.getMCurve() is CurveFp)
			{
				fieldType = _algorithmsValues.kps;
				fieldParameters = new Asn1BigInteger(domain.getMCurve().getMField().getMSize());
			}
			else
			{
				fieldType = _algorithmsValues.kpu;
				CurveF2m binaryCurve = (CurveF2m)domain.getMCurve();
				if (!(binaryCurve.getMField() is FieldF2mPolynomial))
				{
					throw new java.lang.IllegalArgumentException(Messages[4]);
				}
				FieldF2mPolynomial polynomialField = (FieldF2mPolynomial)binaryCurve.getMField();
				int[] basis;
				Asn1Type basisParameters;
				// The reduction array length selects the basis. Length 3 writes element 1 as a
				// single trinomial term, length 5 writes elements 1 to 3 as a Pentanomial, and any
				// other length throws.
				if (polynomialField.getMReductionPOnes().Length == 3)
				{
					basis = _algorithmsValues.kpx;
					basisParameters = new Asn1Integer((long)polynomialField.getMReductionPOnes()[1]);
				}
				else if (polynomialField.getMReductionPOnes().Length == 5)
				{
					basis = _algorithmsValues.kpy;
					basisParameters = new Pentanomial((long)polynomialField.getMReductionPOnes()[1], (long)polynomialField.getMReductionPOnes()[2], (long)polynomialField.getMReductionPOnes()[3]);
				}
				else
				{
					throw new java.lang.IllegalArgumentException(Messages[3]);
				}
				// getMM is written as the field degree, and the basis parameters are wrapped as an
				// open type inside Characteristic_two.
				fieldParameters = new Characteristic_two((long)polynomialField.getMM(), basis, UtilOpenType.toOpenType(basisParameters));
			}

			FieldID fieldId = new FieldID(fieldType, UtilOpenType.toOpenType(fieldParameters));
			// toByteArray gives signed two's-complement bytes that may carry a leading zero byte.
			// The decoder reads them back with BigInteger(1, ...), which treats them as unsigned.
			CurveCoefficients coefficients = new CurveCoefficients(new Asn1OctetString(domain.getMCurve().getMA().toByteArray()), new Asn1OctetString(domain.getMCurve().getMB().toByteArray()));

			ECParameters parameters = new ECParameters();
			parameters.version = new ECPVer(1L);
			parameters.fieldID = fieldId;
			parameters.curve = coefficients;
			// The base point uses the same toOctetString(1) form as the public key point.
			parameters.@base = new Asn1OctetString(domain.getMG().toOctetString(1));
			parameters.order = new Asn1BigInteger(domain.getMN());
			// The cofactor is optional and is left out when null; the decoder picks the matching
			// getInstance overload.
			if (domain.getMH() != null)
			{
				parameters.cofactor = new Asn1BigInteger(domain.getMH());
			}

			EcpkParameters ecpkParameters = new EcpkParameters();
			ecpkParameters.set_ecParameters(parameters);
			return new AlgorithmIdentifier(_algorithmsValues.kqa, UtilOpenType.toOpenType((Asn1Type)ecpkParameters));
		}

		/// <summary>
		/// Only ECDSAPublicKey is accepted. The point's octet string becomes the bit string, and
		/// the algorithm identifier comes from the key's own domain parameters.
		/// </summary>
		public virtual SubjectPublicKeyInfo getSubjectPublicKeyInfo(java.security.PublicKey aKey)
		{
			if (!(aKey is ECDSAPublicKey))
			{
				throw new java.lang.IllegalArgumentException(Messages[0]);
			}
			ECDSAPublicKey publicKey = (ECDSAPublicKey)aKey;
			AlgorithmIdentifier algorithmId = toAlgID(publicKey.getMParameters());
			byte[] point = publicKey.getMQ().toOctetString(1);
			// The bit length is the byte count times 8, so a 65-byte point is written as 520 bits.
			return new SubjectPublicKeyInfo(algorithmId, new Asn1BitString(point.Length << 3, point));
		}

		/// <summary>
		/// A named-curve OID is preferred whenever the domain carries one; only domains without an
		/// OID get the explicit encoding.
		/// </summary>
		public virtual AlgorithmIdentifier toAlgID(ECDomainParameter aDomainParameter)
		{
			if (aDomainParameter.getmParamOID() != null)
			{
				return new AlgorithmIdentifier(_algorithmsValues.kqa, UtilOpenType.toOpenType((Asn1Type)new Asn1ObjectIdentifier(aDomainParameter.getmParamOID())));
			}
			return EncodeExplicitParameters(aDomainParameter);
		}

		public virtual ECDomainParameter toDomainParameters(AlgorithmIdentifier aAlgID)
		{
			// Only the kqa identifier, the one toAlgID writes, is accepted; any other algorithm
			// throws before its parameters are parsed.
			if (!UtilEsitlikler.esitMi(aAlgID.algorithm.value, _algorithmsValues.kqa))
			{
				throw new java.lang.IllegalArgumentException(Messages[6]);
			}

			EcpkParameters ecpkParameters = new EcpkParameters();
			UtilOpenType.fromOpenType(aAlgID.parameters, ecpkParameters);

			// Choice 3 is read as explicit ECParameters and choice 2 as a named-curve OID; any
			// other choice throws at the end.
			if (ecpkParameters.getChoiceID() == 3)
			{
				ECParameters parameters = (ECParameters)ecpkParameters.getElement();
				EcCurve curve;
				ECGNUPoint generator;
				if (UtilEsitlikler.esitMi(parameters.fieldID.fieldType.value, _algorithmsValues.kps))
				{
					Asn1BigInteger prime = new Asn1BigInteger();
					UtilOpenType.fromOpenType(parameters.fieldID.parameters, prime);
					FieldFp primeField = FieldFp.getInstance(prime.value);
					// Coefficients are read as unsigned magnitudes, so a top bit set in the first
					// byte does not make them negative.
					curve = new CurveFp(primeField, new BigInteger(1, parameters.curve.CoefficientA.value), new BigInteger(1, parameters.curve.CoefficientB.value));
					generator = new ECPointFp(curve, parameters.@base.value);
				}
				else if (UtilEsitlikler.esitMi(parameters.fieldID.fieldType.value, _algorithmsValues.kpu))
				{
					Characteristic_two characteristic = new Characteristic_two();
					UtilOpenType.fromOpenType(parameters.fieldID.parameters, characteristic);
					long degree = characteristic.FieldDegree.value;
					// The base point must be longer than one field element. Degree 163 needs (163
					// + 7) / 8 = 21 bytes, so the base must be at least 22 bytes; a degree of zero
					// or less is rejected.
					if (degree <= 0 || (degree + 7) / 8 >= parameters.@base.value.Length)
					{
						throw new java.lang.IllegalArgumentException("Field degree does not match the encoded base point");
					}
					// The reduction polynomial is built as a bit mask starting from 1, which sets
					// bit 0. With degree 163 and pentanomial terms 7, 6 and 3, bits 163, 7, 6, 3
					// and 0 are set.
					BigInteger reduction = new BigInteger("1");
					reduction = reduction.setBit((int)characteristic.FieldDegree.value);
					if (UtilEsitlikler.esitMi(characteristic.basis.value, _algorithmsValues.kpx))
					{
						Asn1Integer trinomial = new Asn1Integer();
						UtilOpenType.fromOpenType(characteristic.parameters, trinomial);
						// Each term is checked before setBit so that out-of-range or negative
						// exponents cannot reach the int cast.
						CheckReductionBit(trinomial.value, degree);
						reduction = reduction.setBit((int)trinomial.value);
					}
					else if (UtilEsitlikler.esitMi(characteristic.basis.value, _algorithmsValues.kpy))
					{
						Pentanomial pentanomial = new Pentanomial();
						UtilOpenType.fromOpenType(characteristic.parameters, pentanomial);
						CheckReductionBit(pentanomial.Exponent1.value, degree);
						CheckReductionBit(pentanomial.Exponent2.value, degree);
						CheckReductionBit(pentanomial.Exponent3.value, degree);
						reduction = reduction.setBit((int)pentanomial.Exponent1.value);
						reduction = reduction.setBit((int)pentanomial.Exponent2.value);
						reduction = reduction.setBit((int)pentanomial.Exponent3.value);
					}
					else
					{
						throw new java.lang.IllegalArgumentException(Messages[7]);
					}
					// The field degree and the assembled mask define the binary field that both
					// the curve and the generator point are built on.
					FieldF2mPolynomial polynomialField = FieldF2mPolynomial.getInstance((int)characteristic.FieldDegree.value, reduction);
					curve = new CurveF2m(polynomialField, new BigInteger(1, parameters.curve.CoefficientA.value), new BigInteger(1, parameters.curve.CoefficientB.value));
					generator = new ECPointF2mPolynomial(curve, parameters.@base.value);
				}
				else
				{
					throw new java.lang.IllegalArgumentException(Messages[5]);
				}

				if (parameters.cofactor != null)
				{
					return ECDomainParameter.getInstance(curve, generator, parameters.order.value, parameters.cofactor.value);
				}
				return ECDomainParameter.getInstance(curve, generator, parameters.order.value);
			}

			if (ecpkParameters.getChoiceID() == 2)
			{
				Asn1ObjectIdentifier curveOid = (Asn1ObjectIdentifier)ecpkParameters.getElement();
				// A null result means no curve is known for the OID; the OID is appended to the
				// exception text.
				ECDomainParameter namedParameters = ECDomainParameter.getInstance(curveOid.value);
				if (namedParameters == null)
				{
					throw new java.lang.IllegalArgumentException(Messages[8] + curveOid);
				}
				return namedParameters;
			}

			throw new java.lang.IllegalArgumentException(Messages[9]);
		}

		public virtual int getFormatID()
		{
			return 2;
		}

		/// <summary>
		/// Encoding failures surface as RuntimeException wrapping the original IOException or
		/// Asn1Exception.
		/// </summary>
		public virtual byte[] encodePublicKey(java.security.PublicKey aKey)
		{
			try
			{
				SubjectPublicKeyInfo info = getSubjectPublicKeyInfo(aKey);
				Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
				info.encode(buffer);
				return buffer.getMsgCopy();
			}
			catch (IOException ex)
			{
				throw new java.lang.RuntimeException(Messages[1], ex);
			}
			catch (Asn1Exception ex)
			{
				throw new java.lang.RuntimeException(Messages[2], ex);
			}
		}

		public virtual byte[] encodePrivateKey(java.security.PrivateKey aKey)
		{
			if (!(aKey is ECDSAPrivateKey))
			{
				throw new java.lang.IllegalArgumentException(Messages[0]);
			}
			try
			{
				ECDSAPrivateKey privateKey = (ECDSAPrivateKey)aKey;
				// The inner ECPrivateKey is version 1 and holds the secret scalar as signed bytes.
				// This single-key variant writes no public point.
				ECPrivateKey ecPrivateKey = new ECPrivateKey(1L, privateKey.getMD().toByteArray());
				Asn1DerEncodeBuffer keyBuffer = new Asn1DerEncodeBuffer();
				ecPrivateKey.encode(keyBuffer);
				// The inner structure is DER-encoded first and nested as bytes inside the
				// version-0 PrivateKeyInfo. The decoders undo this in the reverse order.
				PrivateKeyInfo info = new PrivateKeyInfo(0L, toAlgID(privateKey.getMParameters()), keyBuffer.getMsgCopy());
				Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
				info.encode(buffer);
				return buffer.getMsgCopy();
			}
			catch (IOException ex)
			{
				throw new java.lang.RuntimeException(Messages[1], ex);
			}
			catch (Asn1Exception ex)
			{
				throw new java.lang.RuntimeException(Messages[2], ex);
			}
		}

		/// <summary>
		/// Both arguments must be ECDSA keys. The public point is stored inside ECPrivateKey as a
		/// bit string, with no parameters field, so decodePriAndPubKey can rebuild both keys.
		/// </summary>
		public virtual byte[] encodePrivateKey(java.security.PrivateKey aPriKey, java.security.PublicKey aPubKey)
		{
			if (!(aPriKey is ECDSAPrivateKey))
			{
				throw new java.lang.IllegalArgumentException(Messages[0]);
			}
			if (!(aPubKey is ECDSAPublicKey))
			{
				throw new java.lang.IllegalArgumentException(Messages[0]);
			}
			try
			{
				ECDSAPublicKey publicKey = (ECDSAPublicKey)aPubKey;
				byte[] point = publicKey.getMQ().toOctetString(1);
				ECDSAPrivateKey privateKey = (ECDSAPrivateKey)aPriKey;
				ECPrivateKey ecPrivateKey = new ECPrivateKey(1L, privateKey.getMD().toByteArray(), (Asn1OpenType)null, new Asn1BitString(point.Length << 3, point));
				Asn1DerEncodeBuffer keyBuffer = new Asn1DerEncodeBuffer();
				ecPrivateKey.encode(keyBuffer);
				PrivateKeyInfo info = new PrivateKeyInfo(0L, toAlgID(privateKey.getMParameters()), keyBuffer.getMsgCopy());
				Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
				info.encode(buffer);
				return buffer.getMsgCopy();
			}
			catch (IOException ex)
			{
				throw new java.lang.RuntimeException(Messages[1], ex);
			}
			catch (Asn1Exception ex)
			{
				throw new java.lang.RuntimeException(Messages[2], ex);
			}
		}

		/// <summary>
		/// The algorithm identifier is decoded first because the point can only be parsed once its
		/// curve is known.
		/// </summary>
		public virtual java.security.PublicKey decodePublicKey(byte[] aInput)
		{
			try
			{
				Asn1DerDecodeBuffer buffer = new Asn1DerDecodeBuffer(aInput);
				SubjectPublicKeyInfo info = new SubjectPublicKeyInfo();
				info.decode(buffer);
				ECDomainParameter domain = toDomainParameters(info.algorithm);
				ECGNUPoint point;
				// A prime-field curve takes ECPointFp and a binary curve takes
				// ECPointF2mPolynomial; any other curve class throws.
				if (domain.getMCurve() is CurveFp)
				{
					point = new ECPointFp(domain.getMCurve(), info.subjectPublicKey.value);
				}
				else if (domain.getMCurve() is CurveF2m)
				{
					point = new ECPointF2mPolynomial(domain.getMCurve(), info.subjectPublicKey.value);
				}
				else
				{
					throw new java.lang.IllegalArgumentException(Messages[11]);
				}
				return new ECDSAPublicKey(domain, point);
			}
			catch (IOException ex)
			{
				throw new java.lang.RuntimeException(Messages[1], ex);
			}
			catch (Asn1Exception ex)
			{
				throw new java.lang.RuntimeException(Messages[2], ex);
			}
			catch (EllipticCurveException ex)
			{
				throw new java.lang.RuntimeException(Messages[10], ex);
			}
		}

		public virtual java.security.PrivateKey decodePrivateKey(byte[] aInput)
		{
			try
			{
				Asn1DerDecodeBuffer buffer = new Asn1DerDecodeBuffer(aInput);
				PrivateKeyInfo info = new PrivateKeyInfo();
				info.decode(buffer);
				ECDomainParameter domain = toDomainParameters(info.privateKeyAlgorithm);
				ECPrivateKey ecPrivateKey = new ECPrivateKey();
				// The privateKey octets hold a second DER structure, so a new buffer is opened
				// over them rather than reusing the outer one.
				buffer = new Asn1DerDecodeBuffer(info.privateKey.value);
				ecPrivateKey.decode(buffer);
				// The scalar is read as unsigned, which matches the signed bytes the encoder wrote
				// from toByteArray.
				return new ECDSAPrivateKey(domain, new BigInteger(1, ecPrivateKey.privateKey.value));
			}
			catch (IOException ex)
			{
				throw new java.lang.RuntimeException(Messages[1], ex);
			}
			catch (Asn1Exception ex)
			{
				throw new java.lang.RuntimeException(Messages[2], ex);
			}
			catch (EllipticCurveException ex)
			{
				throw new java.lang.RuntimeException(Messages[10], ex);
			}
		}

		/// <summary>
		/// Reads the same layout as decodePrivateKey, but also rebuilds the public point from the
		/// publicKey field inside ECPrivateKey, the field written by the two-key encodePrivateKey.
		/// </summary>
		public virtual object[] decodePriAndPubKey(byte[] aPriKey)
		{
			try
			{
				Asn1DerDecodeBuffer buffer = new Asn1DerDecodeBuffer(aPriKey);
				PrivateKeyInfo info = new PrivateKeyInfo();
				info.decode(buffer);
				ECDomainParameter domain = toDomainParameters(info.privateKeyAlgorithm);
				ECPrivateKey ecPrivateKey = new ECPrivateKey();
				buffer = new Asn1DerDecodeBuffer(info.privateKey.value);
				ecPrivateKey.decode(buffer);
				ECDSAPrivateKey privateKey = new ECDSAPrivateKey(domain, new BigInteger(1, ecPrivateKey.privateKey.value));
				ECGNUPoint point;
				if (domain.getMCurve() is CurveFp)
				{
					point = new ECPointFp(domain.getMCurve(), ecPrivateKey.publicKey.value);
				}
				else if (domain.getMCurve() is CurveF2m)
				{
					point = new ECPointF2mPolynomial(domain.getMCurve(), ecPrivateKey.publicKey.value);
				}
				else
				{
					throw new java.lang.IllegalArgumentException(Messages[11]);
				}
				ECDSAPublicKey publicKey = new ECDSAPublicKey(domain, point);
				// The result has the private key at index 0 and the public key at index 1.
				object[] keys = new object[2];
				keys[0] = privateKey;
				keys[1] = publicKey;
				return keys;
			}
			catch (IOException ex)
			{
				throw new java.lang.RuntimeException(Messages[1], ex);
			}
			catch (Asn1Exception ex)
			{
				throw new java.lang.RuntimeException(Messages[2], ex);
			}
			catch (EllipticCurveException ex)
			{
				throw new java.lang.RuntimeException(Messages[10], ex);
			}
		}
	}
}
