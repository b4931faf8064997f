using IKVM.Attributes;
using IKVM.Runtime;

namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	/// <summary>
	/// Computational context for ECGNUPoint.
	/// </summary>
	internal sealed class CurvePointKey : java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Curve curve;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ECGNUPoint point;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.math.BigInteger order;

		/// <summary>
		/// creates an instance of computational context.
		/// </summary>
		/// <param name="aCurve">
		/// the elliptic curve this context is based upon.
		/// </param>
		/// <param name="aPoint">
		/// the elliptic curve point this context is based upon
		/// </param>
		/// <param name="aOrder">
		/// the point's order.
		/// </param>
		internal CurvePointKey(Curve aCurve, ECGNUPoint aPoint, java.math.BigInteger aOrder)
		{
			curve = aCurve;
			point = aPoint;
			order = aOrder;
		}

		/// <summary>
		/// Equal only when the other object is a CurvePointKey whose curve, point and order all
		/// compare equal; null or any other type gives false.
		/// </summary>
		public override bool equals(object aObject)
		{
			if (aObject == null)
			{
				return false;
			}
			if (aObject is CurvePointKey)
			{
				CurvePointKey other = (CurvePointKey)aObject;
				if (!curve.equals((object)other.curve))
				{
					return false;
				}
				if (!point.equals((object)other.point))
				{
					return false;
				}
				if (!order.equals((object)other.order))
				{
					return false;
				}
				return true;
			}
			return false;
		}

		public override int hashCode()
		{
			// Each part's hash is XORed in, so keys that are equal by equals always get the same
			// hash.
			return curve.hashCode() ^ point.hashCode() ^ order.hashCode();
		}
	}
}
