/*
 * Represents the prime field GF(p) and keeps one instance per p in the shared Field cache.
 * getInstance looks p up while holding the class lock and constructs a field on a miss; the base
 * constructor then registers the new instance.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;

namespace gnu.crypto.sig.ecdsa.ecmath.field
{
	public class FieldFp : Field
	{
		private java.math.BigInteger mP;

		/// <summary>
		/// Returns a instance of prime finite field with the specified size.
		/// </summary>
		/// <param name="aP">Field size.</param>
		/// <returns>Prime field instance.</returns>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Synchronized)]
		public static FieldFp getInstance(java.math.BigInteger aP)
		{
			FieldFp result;
			lock (ikvm.@internal.ClassLiteral<FieldFp>.Value)
			{
				FieldFp field = (FieldFp)Field.InstanceCache.@get((object)aP);
				if (field == null)
				{
					field = new FieldFp(aP);
				}
				result = field;
			}
			return result;
		}

		private FieldFp(java.math.BigInteger aP)
			: base(aP)
		{
			mP = aP;
		}

		public virtual java.math.BigInteger getMP()
		{
			return mP;
		}

		/// <summary>
		/// Reads the octets as an unsigned big-endian number without reducing it modulo p.
		/// </summary>
		public override java.math.BigInteger fromOctetToFieldElement(byte[] aOctet)
		{
			return new java.math.BigInteger(1, aOctet);
		}
	}
}
