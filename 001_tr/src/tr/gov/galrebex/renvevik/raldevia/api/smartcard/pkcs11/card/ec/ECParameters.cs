using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X9;
using BCI = Org.BouncyCastle.Math.BigInteger;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec
{
	/// <summary>
	/// EC parameters and points in the forms PKCS#11 keeps them: CKA_EC_PARAMS is the DER of the
	/// curve's object identifier (or of explicit X9.62 parameters for an unnamed curve), and a point
	/// is the X9.62 octet string (04 || X || Y, uncompressed).
	/// </summary>
	public class ECParameters : java.lang.Object
	{
		public static byte[] encodeParameters(java.security.spec.ECParameterSpec aSpec)
		{
			NamedCurve named = aSpec as NamedCurve ?? FindNamed(aSpec);
			if (named != null)
				return named.Oid.GetEncoded();
			return new X962Parameters(ToX9(aSpec)).GetEncoded();
		}

		/// <summary>A named curve for an OID, or the explicit parameters as an ECParameterSpec.</summary>
		public static java.security.spec.ECParameterSpec decodeParameters(byte[] aEncoded)
		{
			X962Parameters parameters;
			try
			{
				parameters = X962Parameters.GetInstance(Asn1Object.FromByteArray(aEncoded));
			}
			catch (global::System.Exception ex)
			{
				throw new java.io.IOException("bad EC parameters: " + ex.Message, ex);
			}
			if (parameters.IsNamedCurve)
			{
				java.security.spec.ECParameterSpec spec = NamedCurve.getECParameterSpec(((DerObjectIdentifier)parameters.Parameters).Id);
				if (spec == null)
					throw new java.io.IOException("unknown named curve " + ((DerObjectIdentifier)parameters.Parameters).Id);
				return spec;
			}
			if (parameters.IsImplicitlyCA)
				throw new java.io.IOException("implicitly-CA EC parameters are not supported");
			X9ECParameters x9 = X9ECParameters.GetInstance(parameters.Parameters);
			java.security.spec.ECField field = new java.security.spec.ECFieldFp(NamedCurve.Big(x9.Curve.Field.Characteristic));
			java.security.spec.EllipticCurve curve = new java.security.spec.EllipticCurve(field, NamedCurve.Big(x9.Curve.A.ToBigInteger()), NamedCurve.Big(x9.Curve.B.ToBigInteger()));
			Org.BouncyCastle.Math.EC.ECPoint g = x9.G.Normalize();
			java.security.spec.ECPoint generator = new java.security.spec.ECPoint(NamedCurve.Big(g.AffineXCoord.ToBigInteger()), NamedCurve.Big(g.AffineYCoord.ToBigInteger()));
			return new java.security.spec.ECParameterSpec(curve, generator, NamedCurve.Big(x9.N), x9.H.IntValue);
		}

		/// <summary>Uncompressed X9.62 point: 04, then X and Y each padded to the field size.</summary>
		public static byte[] encodePoint(java.security.spec.ECPoint aPoint, java.security.spec.EllipticCurve aCurve)
		{
			int size = (aCurve.getField().getFieldSize() + 7) / 8;
			byte[] x = Unsigned(aPoint.getAffineX(), size);
			byte[] y = Unsigned(aPoint.getAffineY(), size);
			byte[] encoded = new byte[1 + 2 * size];
			encoded[0] = 4;
			global::System.Array.Copy(x, 0, encoded, 1, size);
			global::System.Array.Copy(y, 0, encoded, 1 + size, size);
			return encoded;
		}

		/// <summary>Reads an X9.62 point, uncompressed or compressed, on the given curve.</summary>
		public static java.security.spec.ECPoint decodePoint(byte[] aData, java.security.spec.EllipticCurve aCurve)
		{
			Org.BouncyCastle.Math.EC.ECCurve curve = ToBcCurve(aCurve);
			Org.BouncyCastle.Math.EC.ECPoint point;
			try
			{
				point = curve.DecodePoint(aData).Normalize();
			}
			catch (global::System.Exception ex)
			{
				throw new java.io.IOException("bad EC point: " + ex.Message, ex);
			}
			return new java.security.spec.ECPoint(NamedCurve.Big(point.AffineXCoord.ToBigInteger()), NamedCurve.Big(point.AffineYCoord.ToBigInteger()));
		}

		private static byte[] Unsigned(java.math.BigInteger value, int size)
		{
			byte[] bytes = NamedCurve.Bc(value).ToByteArrayUnsigned();
			if (bytes.Length > size)
				throw new java.lang.IllegalArgumentException("coordinate larger than the field");
			byte[] padded = new byte[size];
			global::System.Array.Copy(bytes, 0, padded, size - bytes.Length, bytes.Length);
			return padded;
		}

		private static Org.BouncyCastle.Math.EC.ECCurve ToBcCurve(java.security.spec.EllipticCurve aCurve)
		{
			java.security.spec.ECFieldFp field = aCurve.getField() as java.security.spec.ECFieldFp;
			if (field == null)
				throw new java.lang.IllegalArgumentException("only prime-field curves are supported");
			return new Org.BouncyCastle.Math.EC.FpCurve(NamedCurve.Bc(field.getP()), NamedCurve.Bc(aCurve.getA()), NamedCurve.Bc(aCurve.getB()), null, null);
		}

		private static X9ECParameters ToX9(java.security.spec.ECParameterSpec aSpec)
		{
			Org.BouncyCastle.Math.EC.ECCurve curve = ToBcCurve(aSpec.getCurve());
			java.security.spec.ECPoint g = aSpec.getGenerator();
			Org.BouncyCastle.Math.EC.ECPoint generator = curve.CreatePoint(NamedCurve.Bc(g.getAffineX()), NamedCurve.Bc(g.getAffineY()));
			return new X9ECParameters(curve, new X9ECPoint(generator, false), NamedCurve.Bc(aSpec.getOrder()), BCI.ValueOf(aSpec.getCofactor()));
		}

		/// <summary>The named curve with the same field, coefficients, generator and order, if any.</summary>
		private static NamedCurve FindNamed(java.security.spec.ECParameterSpec aSpec)
		{
			java.util.Iterator iterator = NamedCurve.getNameCurves().values().iterator();
			while (iterator.hasNext())
			{
				NamedCurve candidate = (NamedCurve)iterator.next();
				if (candidate.getOrder().equals(aSpec.getOrder())
					&& candidate.getCurve().getA().equals(aSpec.getCurve().getA())
					&& candidate.getCurve().getB().equals(aSpec.getCurve().getB())
					&& candidate.getGenerator().getAffineX().equals(aSpec.getGenerator().getAffineX()))
					return candidate;
			}
			return null;
		}
	}
}
