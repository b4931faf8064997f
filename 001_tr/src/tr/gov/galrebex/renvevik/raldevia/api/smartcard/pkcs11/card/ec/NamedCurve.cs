using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X9;
using BCI = Org.BouncyCastle.Math.BigInteger;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ec
{
	/// <summary>
	/// The domain parameters of a standard curve together with its name and object identifier
	/// (the curves BouncyCastle's named-curve table knows, under their X9.62, SEC and NIST names).
	/// </summary>
	public class NamedCurve : java.security.spec.ECParameterSpec
	{
		private static java.util.HashMap nameCurves;

		private readonly string name;
		private readonly DerObjectIdentifier oid;

		private NamedCurve(string name, DerObjectIdentifier oid, X9ECParameters x9)
			: base(ToCurve(x9), ToPoint(x9.G), Big(x9.N), x9.H.IntValue)
		{
			this.name = name;
			this.oid = oid;
		}

		internal static BCI Bc(java.math.BigInteger value)
		{
			return new BCI(value.toByteArray());
		}

		internal static java.math.BigInteger Big(BCI value)
		{
			return new java.math.BigInteger(value);
		}

		private static java.security.spec.EllipticCurve ToCurve(X9ECParameters x9)
		{
			if (!Org.BouncyCastle.Math.EC.ECAlgorithms.IsFpCurve(x9.Curve))
				throw new java.lang.IllegalArgumentException("only prime-field curves are supported");
			java.security.spec.ECField field = new java.security.spec.ECFieldFp(Big(x9.Curve.Field.Characteristic));
			return new java.security.spec.EllipticCurve(field, Big(x9.Curve.A.ToBigInteger()), Big(x9.Curve.B.ToBigInteger()));
		}

		private static java.security.spec.ECPoint ToPoint(Org.BouncyCastle.Math.EC.ECPoint point)
		{
			point = point.Normalize();
			return new java.security.spec.ECPoint(Big(point.AffineXCoord.ToBigInteger()), Big(point.AffineYCoord.ToBigInteger()));
		}

		public virtual string getName()
		{
			return name;
		}

		/// <summary>The curve's object identifier in dotted form.</summary>
		public virtual string getObjectId()
		{
			return oid.Id;
		}

		internal DerObjectIdentifier Oid
		{
			get { return oid; }
		}

		/// <summary>The named curve with this name or dotted object identifier, or null.</summary>
		public static java.security.spec.ECParameterSpec getECParameterSpec(string aName)
		{
			if (aName == null)
				return null;
			java.util.HashMap curves = (java.util.HashMap)getNameCurves();
			NamedCurve curve = (NamedCurve)curves.get(aName);
			if (curve != null)
				return curve;
			java.util.Iterator iterator = curves.values().iterator();
			while (iterator.hasNext())
			{
				NamedCurve candidate = (NamedCurve)iterator.next();
				if (candidate.oid.Id == aName || string.Equals(candidate.name, aName, global::System.StringComparison.OrdinalIgnoreCase))
					return candidate;
			}
			return null;
		}

		/// <summary>Every supported curve name mapped to its NamedCurve.</summary>
		public static java.util.Map getNameCurves()
		{
			lock (typeof(NamedCurve))
			{
				if (nameCurves == null)
				{
					java.util.HashMap map = new java.util.HashMap();
					foreach (string curveName in ECNamedCurveTable.Names)
					{
						X9ECParameters x9 = ECNamedCurveTable.GetByName(curveName);
						DerObjectIdentifier curveOid = ECNamedCurveTable.GetOid(curveName);
						if (x9 == null || curveOid == null || !Org.BouncyCastle.Math.EC.ECAlgorithms.IsFpCurve(x9.Curve))
							continue;
						map.put(curveName, new NamedCurve(curveName, curveOid, x9));
					}
					nameCurves = map;
				}
				return nameCurves;
			}
		}

		public override string toString()
		{
			return name + " (" + oid.Id + ")";
		}
	}
}
