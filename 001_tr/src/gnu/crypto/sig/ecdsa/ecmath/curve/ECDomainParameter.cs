/*
 * Builds elliptic-curve domain parameters over prime fields and binary polynomial fields, keeps
 * one shared instance per curve, generator and order, and maps object identifiers, names and field
 * sizes to the curves registered at start-up. The static constructor unmasks parallel string
 * tables with Decode, parses them as hex and passes each row to RegisterCurve. RegisterCurve
 * builds the instance through CreatePrimeCurve or CreateBinaryCurve, which end in getInstance, and
 * then fills the lookup tables. Every getInstance overload runs under one class-wide lock and
 * consults the same cache. Each instance builds two tables of generator multiples on first request
 * and keeps them.
 */
using gnu.crypto.sig.ecdsa.ecmath.@field;
using gnu.crypto.sig.ecdsa.ecmath.exceptions;
using java.lang;
using java.math;
using java.security.spec;
using java.util;
using java.util.regex;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace gnu.crypto.sig.ecdsa.ecmath.curve
{
	public class ECDomainParameter : ECParameterSpec
	{
		/// <summary>
		/// Cache from CurvePointKey (curve, generator, order) to the one instance made for that
		/// triple; the lookups in the curve, spec and plain getInstance overloads read and fill it
		/// under the class lock.
		/// </summary>
		internal static Hashtable instances;

		/// <summary>
		/// The curve, generator and order are fixed at construction and feed both equals and the
		/// CurvePointKey cache key.
		/// </summary>
		private readonly Curve curve;

		private readonly ECGNUPoint generator;

		private readonly BigInteger order;

		/// <summary>
		/// Null for instances made by the three-argument constructor, so getMH returns null for
		/// them.
		/// </summary>
		private readonly BigInteger cofactor;

		/// <summary>
		/// Built lazily by getMPreComputaion; stays null until the first call, then holds the same
		/// array for the life of the instance.
		/// </summary>
		private ECGNUPoint[][] combTable;

		/// <summary>
		/// Built lazily by getMOddPowers; null until the first call.
		/// </summary>
		private ECGNUPoint[] oddPowers;

		/// <summary>
		/// Null until a getInstance overload finds this instance in the OID tables; registration
		/// itself does not set it, so getmParamOID can return null even for a registered curve.
		/// </summary>
		private int[] paramOid;

		/// <summary>
		/// OID key to instance, written only by RegisterCurve; a second registration under the same
		/// OID replaces the first without error.
		/// </summary>
		private static readonly Hashtable oidToParameters;

		/// <summary>
		/// Reverse of oidToParameters, keyed by the instance itself, so a lookup finds an entry
		/// only when equals matches a registered instance.
		/// </summary>
		private static readonly Hashtable parametersToOid;

		/// <summary>
		/// Curve name to OID components; each trimmed alias and the whole untrimmed alias list are
		/// stored, and a repeated trimmed alias stops registration.
		/// </summary>
		private static readonly Hashtable nameToOid;

		/// <summary>
		/// Field size in bits, boxed as Integer, to the OID of the curve that answers for that
		/// size.
		/// </summary>
		private static readonly Hashtable lengthToOid;

		/// <summary>
		/// Types 1 and 5 both build a prime-field curve, and types 2 and 6 both build a
		/// binary-field curve; the alternate codes differ only in how RegisterCurve updates
		/// lengthToOid.
		/// </summary>
		private const int PrimeFieldType = 1;

		private const int BinaryFieldType = 2;

		private const int PrimeFieldTypeAlternate = 5;

		private const int BinaryFieldTypeAlternate = 6;

		/// <summary>
		/// Compiled from a decoded pattern in the static constructor before any registration,
		/// because RegisterCurve splits every alias list with it.
		/// </summary>
		private static Pattern aliasSeparator;

		/// <summary>
		/// Text fragments for the duplicate-name error, the unknown-type error and the console line
		/// printed when a registration fails; assigned first in the static constructor so they
		/// exist before any registration runs.
		/// </summary>
		private static readonly string[] messages;

		/// <summary>
		/// Hands out the cache object itself, not a copy, so anything added or removed through it
		/// changes what the getInstance overloads return.
		/// </summary>
		protected internal static Hashtable INSTANCES
		{
			get
			{
				return instances;
			}
		}

		public virtual BigInteger getMN()
		{
			return order;
		}

		public virtual ECGNUPoint getMG()
		{
			return generator;
		}

		/// <summary>
		/// Builds the comb table on the first call and returns that same array afterwards; callers
		/// share it, so writing into it changes it for every later caller.
		/// </summary>
		public virtual ECGNUPoint[][] getMPreComputaion()
		{
			if (combTable == null)
			{
				combTable = BuildCombTable();
			}
			return combTable;
		}

		/// <summary>
		/// The cofactor is not part of the cache key, so a later call with the same curve,
		/// generator and order but a different aH returns the instance created first, with its
		/// original cofactor.
		/// </summary>
		public static ECDomainParameter getInstance(Curve aCurve, ECGNUPoint aG, BigInteger aN, BigInteger aH)
		{
			lock (ikvm.@internal.ClassLiteral<ECDomainParameter>.Value)
			{
				CurvePointKey key = new CurvePointKey(aCurve, aG, aN);
				ECDomainParameter eCDomainParameter = (ECDomainParameter)instances.get(key);
				if (eCDomainParameter == null)
				{
					eCDomainParameter = new ECDomainParameter(aCurve, aG, aN, aH);
					instances.put(key, eCDomainParameter);
				}
				// The OID is refreshed on every call, cache hit or not, so an instance created
				// before its curve was registered picks up its OID here later.
				if (parametersToOid.get(eCDomainParameter) != null)
				{
					eCDomainParameter.paramOid = ((IntArrayKey)parametersToOid.get(eCDomainParameter)).Values;
				}
				return eCDomainParameter;
			}
		}

		public virtual int[] getmParamOID()
		{
			return paramOid;
		}

		public virtual Curve getMCurve()
		{
			return curve;
		}

		public virtual BigInteger getMH()
		{
			return cofactor;
		}

		/// <summary>
		/// Same cache path as the four-argument overload, but a new instance carries no cofactor; a
		/// cache hit still returns whatever instance is already stored for the key, which may have
		/// one.
		/// </summary>
		public static ECDomainParameter getInstance(Curve aCurve, ECGNUPoint aG, BigInteger aN)
		{
			lock (ikvm.@internal.ClassLiteral<ECDomainParameter>.Value)
			{
				CurvePointKey key = new CurvePointKey(aCurve, aG, aN);
				ECDomainParameter eCDomainParameter = (ECDomainParameter)instances.get(key);
				if (eCDomainParameter == null)
				{
					eCDomainParameter = new ECDomainParameter(aCurve, aG, aN);
					instances.put(key, eCDomainParameter);
				}
				if (parametersToOid.get(eCDomainParameter) != null)
				{
					eCDomainParameter.paramOid = ((IntArrayKey)parametersToOid.get(eCDomainParameter)).Values;
				}
				return eCDomainParameter;
			}
		}

		/// <summary>
		/// Never creates an instance: it returns only curves placed in oidToParameters by
		/// RegisterCurve, or null for an unknown OID, and on a hit it stores the caller's array as
		/// the instance's OID.
		/// </summary>
		public static ECDomainParameter getInstance(int[] aOid)
		{
			lock (ikvm.@internal.ClassLiteral<ECDomainParameter>.Value)
			{
				ECDomainParameter eCDomainParameter = (ECDomainParameter)oidToParameters.get(new IntArrayKey(aOid));
				if (eCDomainParameter != null)
				{
					eCDomainParameter.paramOid = aOid;
				}
				return eCDomainParameter;
			}
		}

		/// <summary>
		/// Lazily builds the odd multiples of the generator on first call and returns the same
		/// array from then on.
		/// </summary>
		public virtual ECGNUPoint[] getMOddPowers()
		{
			if (oddPowers == null)
			{
				oddPowers = BuildOddPowers();
			}
			return oddPowers;
		}

		/// <summary>
		/// Reads the text as base 16; text that is not hex raises NumberFormatException, a
		/// RuntimeException that RegisterCurve reports and rethrows.
		/// </summary>
		private static BigInteger ParseHex(string aH)
		{
			return new BigInteger(aH, 16);
		}

		/// <summary>
		/// Returns null instead of throwing when building the field, curve or point raises
		/// EllipticCurveException; any other exception passes through.
		/// </summary>
		private static ECDomainParameter CreatePrimeCurve(BigInteger aQ, BigInteger aA, BigInteger aB, BigInteger aX, BigInteger aY, BigInteger aN, int aH)
		{
			try
			{
				CurveFp curve = new CurveFp(FieldFp.getInstance(aQ), aA, aB);
				ECPointFp g = new ECPointFp(curve, aX, aY);
				return getInstance(curve, g, aN, BigInteger.valueOf((long)aH));
			}
			catch (EllipticCurveException)
			{
				return null;
			}
		}

		/// <summary>
		/// Same as CreatePrimeCurve for a binary field: aM is the field degree and aRp the
		/// reduction polynomial, and an EllipticCurveException again yields null.
		/// </summary>
		private static ECDomainParameter CreateBinaryCurve(int aM, BigInteger aRp, BigInteger aA2, BigInteger aA, BigInteger aX, BigInteger aY, BigInteger aN, int aH)
		{
			try
			{
				CurveF2m curve = new CurveF2m(FieldF2mPolynomial.getInstance(aM, aRp), aA2, aA);
				ECPointF2mPolynomial g = new ECPointF2mPolynomial(curve, aX, aY);
				return getInstance(curve, g, aN, BigInteger.valueOf((long)aH));
			}
			catch (EllipticCurveException)
			{
				return null;
			}
		}

		/// <summary>
		/// Private so that instances come only through getInstance and its cache; aH.intValue()
		/// hands the cofactor to the base as an int, while the BigInteger itself is kept for getMH.
		/// </summary>
		private ECDomainParameter(Curve aCurve, ECGNUPoint aG, BigInteger aN, BigInteger aH)
			: base((EllipticCurve)aCurve, (ECPoint)aG, aN, aH.intValue())
		{
			combTable = null;
			oddPowers = null;
			curve = aCurve;
			generator = aG;
			order = aN;
			cofactor = aH;
			combTable = null;
			oddPowers = null;
		}

		/// <summary>
		/// Used only by the three-argument getInstance; the stored cofactor is null.
		/// </summary>
		private ECDomainParameter(Curve aCurve, ECGNUPoint aG, BigInteger aN)
			: base((EllipticCurve)aCurve, (ECPoint)aG, aN, 2)
		{
			combTable = null;
			oddPowers = null;
			curve = aCurve;
			generator = aG;
			order = aN;
			cofactor = null;
			combTable = null;
			oddPowers = null;
		}

		/// <summary>
		/// Builds rows of generator multiples where table[row][column] = (column + 1) times 16^row
		/// times G. For example, row 0 holds G through 15G, then point becomes 15G + G = 16G, so
		/// row 1 holds 16G through 240G and row 2 starts at 256G. Each row covers the fifteen
		/// nonzero values of one 4-bit digit at one digit position.
		/// </summary>
		private ECGNUPoint[][] BuildCombTable()
		{
			// One row per 4-bit digit of the order plus one: a 256-bit order gives 256 / 4 + 1 =
			// 65 rows, and a 163-bit order gives 40 + 1 = 41.
			int rows = order.bitLength() / 4 + 1;
			ECGNUPoint point = generator;
			ECGNUPoint[][] table = new ECGNUPoint[rows][];
			for (int row = 0; row < rows; row++)
			{
				table[row] = new ECGNUPoint[15];
			}
			try
			{
				for (int row = 0; row < rows; row++)
				{
					table[row][0] = point;
					int column;
					for (column = 1; column < 15; column++)
					{
						table[row][column] = table[row][column - 1].add(point);
					}
					// After the inner loop column is 15, so this adds G's row multiple to 15 times
					// it, giving 16 times the row's base point as the base of the next row.
					point = table[row][column - 1].add(point);
				}
			}
			catch (EllipticCurveException)
			{
				// An EllipticCurveException from any addition is rethrown as an unchecked
				// RuntimeException without a message, so callers of getMPreComputaion see no
				// checked failure.
				throw new RuntimeException();
			}
			return table;
		}

		/// <summary>
		/// Fills sixteen entries with the odd multiples G, 3G, 5G, …, 31G: each entry adds 2G to
		/// the one before, so entry i equals (2i + 1)G, and entry 15 is 31G.
		/// </summary>
		private ECGNUPoint[] BuildOddPowers()
		{
			ECGNUPoint[] array = new ECGNUPoint[16];
			// Starts from a clone of the generator, so the first table entry is a separate object
			// from the generator field.
			ECGNUPoint eCGNUPoint = (ECGNUPoint)generator.clone();
			array[0] = eCGNUPoint;
			ECGNUPoint eCGNUPoint2 = eCGNUPoint.multiplyBy2();
			try
			{
				for (int i = 1; i < array.Length; i++)
				{
					array[i] = array[i - 1].add(eCGNUPoint2);
				}
			}
			catch (EllipticCurveException)
			{
				// A failed addition surfaces as IllegalArgumentException with no message.
				throw new IllegalArgumentException();
			}
			return array;
		}

		/// <summary>
		/// Builds one curve from hex text and files it under its OID, each alias and its field
		/// size. Any RuntimeException here, including the Hashtable rejecting a null result from
		/// the creation helpers, is printed with the aliases and OID and then rethrown, which fails
		/// the static constructor.
		/// </summary>
		private static void RegisterCurve(string aliases, string oid, int fieldType, string modulus, string coefficientA, string coefficientB, string generatorX, string generatorY, string curveOrder, int curveCofactor)
		{
			try
			{
				ECDomainParameter parameters;
				// The field type alone picks the field kind; the hex strings are parsed only
				// inside the chosen branch.
				if (fieldType == PrimeFieldType || fieldType == PrimeFieldTypeAlternate)
				{
					parameters = CreatePrimeCurve(ParseHex(modulus), ParseHex(coefficientA), ParseHex(coefficientB), ParseHex(generatorX), ParseHex(generatorY), ParseHex(curveOrder), curveCofactor);
				}
				else if (fieldType == BinaryFieldType || fieldType == BinaryFieldTypeAlternate)
				{
					// For a binary field the modulus is the reduction polynomial, and its degree
					// is its bit length minus one: x^4 + x + 1 is hex 13, bit length 5, so aM = 4.
					parameters = CreateBinaryCurve(ParseHex(modulus).bitLength() - 1, ParseHex(modulus), ParseHex(coefficientA), ParseHex(coefficientB), ParseHex(generatorX), ParseHex(generatorY), ParseHex(curveOrder), curveCofactor);
				}
				else
				{
					// Any type code other than 1, 2, 5 or 6 ends the registration with this error.
					throw new RuntimeException(messages[1] + fieldType);
				}
				// The same IntArrayKey object goes into both directions of the OID mapping, so the
				// forward and reverse lookups stay in step.
				IntArrayKey key = new IntArrayKey(OIDUtil.parse(oid));
				oidToParameters.put(key, parameters);
				parametersToOid.put(parameters, key);
				// Every alias is trimmed before it is stored, so getCurveOID by name matches only
				// the trimmed form.
				string[] names = aliasSeparator.split(aliases);
				foreach (string name in names)
				{
					// Hashtable.put returns the previous value, so a non-null result means the
					// alias is already taken by an earlier curve, and registration stops with an
					// error naming it.
					if (nameToOid.put(name.Trim(), key.Values) != null)
					{
						throw new RuntimeException(messages[0] + name);
					}
				}
				// The whole alias list, untrimmed and unsplit, is also stored as a name; this put
				// is not checked for an earlier entry.
				nameToOid.put(aliases, key.Values);
				// Each field size answers with its first curve, unless a later one is marked as that size's default.
				Integer length = Integer.valueOf(parameters.curve.getField().getFieldSize());
				if (fieldType == PrimeFieldTypeAlternate || fieldType == BinaryFieldTypeAlternate || lengthToOid.get(length) == null)
				{
					lengthToOid.put(length, key.Values);
				}
			}
			catch (RuntimeException)
			{
				// Prints to the Java standard output before rethrowing, so the failing aliases and
				// OID are visible even when the rethrown exception is turned into a type
				// initialization failure.
				java.lang.System.@out.println(messages[2] + aliases + messages[3] + oid);
				throw;
			}
		}

		/// <summary>
		/// Single-character strings get one extra XOR before DecodeChars runs; longer strings are
		/// passed through unchanged.
		/// </summary>
		private static char[] ToCipherChars(string text)
		{
			char[] chars = text.ToCharArray();
			if (chars.Length == 1)
			{
				chars[0] = (char)(chars[0] ^ 57);
			}
			return chars;
		}

		/// <summary>
		/// XORs each character in place with one of five mask values chosen by its index modulo 5,
		/// so the mask sequence repeats every five characters: index 7 uses the mask for 2, index
		/// 10 the mask for 0.
		/// </summary>
		private static string DecodeChars(char[] chars)
		{
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				switch (index % 5)
				{
					case 0:
						mask = 38;
						break;
					case 1:
						mask = 102;
						break;
					case 2:
						mask = 119;
						break;
					case 3:
						mask = 18;
						break;
					default:
						mask = 57;
						break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// The result is interned, so equal decoded strings share one string instance.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Unmasking is its own inverse step by step: XOR with the same mask sequence applied to
		/// the masked text gives back the stored value.
		/// </summary>
		private static string Decode(string text)
		{
			return DecodeChars(ToCipherChars(text));
		}

		/// <summary>
		/// Converts a plain java.security.spec description into this class's curve and point types
		/// and returns the cached instance for it. An ECDomainParameter is returned unchanged
		/// without touching the cache or its OID.
		/// </summary>
		public static ECDomainParameter getInstance(ECParameterSpec ecSpec)
		{
			lock (ikvm.@internal.ClassLiteral<ECDomainParameter>.Value)
			{
				if (ecSpec is ECDomainParameter)
				{
					return (ECDomainParameter)ecSpec;
				}
				Curve curve = null;
				ECGNUPoint eCGNUPoint = null;
				try
				{
					ECPoint generator = ecSpec.getGenerator();
					EllipticCurve curve2 = ecSpec.getCurve();
					ECField field = curve2.getField();
					// A prime field is rebuilt from its prime p alone, a binary field from its
					// degree and reduction polynomial; for any other field type, curve and point
					// stay null and are passed on as null.
					if (field is ECFieldFp)
					{
						ECFieldFp eCFieldFp = (ECFieldFp)field;
						FieldFp fieldFp = FieldFp.getInstance(eCFieldFp.getP());
						curve = new CurveFp(fieldFp, curve2.getA(), curve2.getB());
						eCGNUPoint = new ECPointFp((CurveFp)curve, generator.getAffineX(), generator.getAffineY());
					}
					else if (field is ECFieldF2m)
					{
						ECFieldF2m eCFieldF2m = (ECFieldF2m)field;
						FieldF2mPolynomial fieldF2mPolynomial = FieldF2mPolynomial.getInstance(eCFieldF2m.getM(), eCFieldF2m.getReductionPolynomial());
						curve = new CurveF2m(fieldF2mPolynomial, curve2.getA(), curve2.getB());
						eCGNUPoint = new ECPointF2mPolynomial((CurveF2m)curve, generator.getAffineX(), generator.getAffineY());
					}
				}
				catch (EllipticCurveException ex)
				{
					// EllipticCurveException from building the curve or point is wrapped in a
					// RuntimeException with the original as cause.
					throw new RuntimeException(ex);
				}
				// The key uses the converted curve and point with the spec's order, so a spec that
				// matches a registered curve returns that same registered instance.
				CurvePointKey key = new CurvePointKey(curve, eCGNUPoint, ecSpec.getOrder());
				ECDomainParameter eCDomainParameter = (ECDomainParameter)instances.get(key);
				if (eCDomainParameter == null)
				{
					// The int cofactor from the spec is widened to BigInteger, so instances made
					// from a spec always carry a cofactor.
					eCDomainParameter = new ECDomainParameter(curve, eCGNUPoint, ecSpec.getOrder(), BigInteger.valueOf((long)ecSpec.getCofactor()));
					instances.put(key, eCDomainParameter);
				}
				if (parametersToOid.get(eCDomainParameter) != null)
				{
					eCDomainParameter.paramOid = ((IntArrayKey)parametersToOid.get(eCDomainParameter)).Values;
				}
				return eCDomainParameter;
			}
		}

		/// <summary>
		/// Exact lookup in nameToOid; an unknown or untrimmed name returns null, and the array
		/// returned is the one held in the table.
		/// </summary>
		public static int[] getCurveOID(string aCurveName)
		{
			return (int[])nameToOid.get(aCurveName);
		}

		/// <summary>
		/// Looks up the curve chosen for a field size in bits, as RegisterCurve filled lengthToOid;
		/// sizes with no registered curve return null.
		/// </summary>
		public static int[] getCurveOID(int aLength)
		{
			return (int[])lengthToOid.get(Integer.valueOf(aLength));
		}

		/// <summary>
		/// Matches only another ECDomainParameter, checking curve, generator and order in that
		/// order and returning false at the first difference; null and objects of any other type
		/// are never equal.
		/// </summary>
		public override bool equals(object aObject)
		{
			if (aObject == null)
			{
				return false;
			}
			if (aObject is ECDomainParameter)
			{
				ECDomainParameter eCDomainParameter = (ECDomainParameter)aObject;
				if (!curve.equals(eCDomainParameter.curve))
				{
					return false;
				}
				if (!generator.equals(eCDomainParameter.generator))
				{
					return false;
				}
				if (!order.equals(eCDomainParameter.order))
				{
					return false;
				}
				if ((object)cofactor != (object)eCDomainParameter.cofactor)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs once before first use of the type. It creates the tables before the registration
		/// loop because RegisterCurve and getInstance write into them, and a registration that
		/// throws leaves the type unusable.
		/// </summary>
		static ECDomainParameter()
		{
			messages = new string[] { "", "", "", "" };
			instances = new Hashtable();
			oidToParameters = new Hashtable();
			parametersToOid = new Hashtable();
			nameToOid = new Hashtable();
			lengthToOid = new Hashtable();
			// The separator pattern must exist before the loop below, since every RegisterCurve
			// call splits its alias list with it.
			aliasSeparator = Pattern.compile(Decode("\n\u001A+IEz;"));

			// The string arrays and the two int arrays that follow are parallel: entry i of each
			// describes the same curve, and each value except the field type and cofactor is
			// unmasked with Decode before use.
			string[] aliases =
			{
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "",
				"~_Y$\u000B\u0006\u0005EfWDWN#O\u0017",
				"~_Y$\u000B\u0006\u0005EfWDWN#O\u0014",
				"~_Y$\u000B\u0006\u0005EfWDWN#O\u0015",
				"~_Y$\u000B\u0006\u0005EfWDTD+O\u0017",
				"~_Y$\u000B\u0006\u0005EfWDTD+O\u0014",
				"~_Y$\u000B\u0006\u0005EfWDTD+O\u0015",
				"~_Y$\u000B\u0006\u0005EfWDUB+O\u0017",
				"~_Y$\u000B\u0006\u0005EfWDRD#K\u0017"
			};

			string[] oids =
			{
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", "", "", "", "", "", "",
				"", "", "", "", ""
			};

			// These codes choose the field kind per curve as RegisterCurve reads them; the loop's
			// length comes from this array, so every other table must have at least as many
			// entries.
			int[] fieldTypes =
			{
				1,
				1, 1, 1, 1, 1, 1, 5, 1, 5, 1,
				5, 5, 5, 1, 1, 1, 1, 1, 2, 2,
				2, 2, 6, 2, 6, 2, 2, 6, 2, 2,
				6, 2, 6, 2, 6, 2, 2, 2, 2, 2,
				2, 2, 2, 2
			};

			string[] moduli =
			{
				"b$@Q\u000Bg$1$\u000BcUBW\u000F\u0010^G%\u000Fd#6V\u000B\u0016^5",
				"` 1T\u007F` 3T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` ",
				"` 1T\u007F` 3T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` ",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F`'4%\n",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` @T\u007F` 1T\u007F",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F`'4%\n",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T|` 1T|cU@",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F` 1T\u007F` 1T\u007F` 1",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 2T\u007F` 2'\u000Fb",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0017",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007Fc 1T\u007F`%ET",
				"` 1T\u007F` 1\"\t\u0016VG\"\t\u0017VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1W\u007F` 1T\u007F` G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VGT\u007F` 1T\u007F`",
				"\u0016W1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` ",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F` 1T\u007F` 1T\u007F` 1",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F` 1T\u007F` 1T\u007F` 1",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F` 1T\u007F`^G\"\t\u0016VG\"\t\u0016VG%\u007F` 1T\u007F` 1T\u007F",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F` 1T\u007F`^G\"\t\u0016VG\"\t\u0016VG%\u007F` 1T\u007F` 1T\u007F",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F` 1T\u007F`^G\"\t\u0016VG\"\t\u0016VG%\u007F` 1T\u007F` 1T\u007F",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VE\"\u0008",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VE\"\u0008",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016WGV",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016WGV",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\te_",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\te_",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\te_",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016^G\"\u0008",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016^G\"\u0008",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016RG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u0008",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016RG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u0008",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0012VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u0008",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#\tgW",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#\tgW",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VO\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VO\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016RE'",
				"\u0016^G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016RE'",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0014VF",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0014VF",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0014VF",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0017VG\"\t\u0016VG\"\u0008",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0017VG\"\t\u0016VG\"\u0008",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0017VG\"\t\u0016VG\"\u0008",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VF\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u0008",
				"\u001EVG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VF\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VF"
			};

			string[] coefficientsA =
			{
				"\u0010WE%z\u0014R4\"\u000C`UOS\tg'6T\u000F\u0013%GW\u007F\u0016T4",
				"` 1T\u007F` 3T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`%",
				"bPG!\u0008\u001F_OV\u0008dU5P\u007Fc$1'\0e%NP{` NS|cW",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` @T\u007F` 1Tz",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F`'4%\t",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F` 1T\u007F` 1T\u007F` 4",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007Fc",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"",
				"` 1T\u007F` 1\"\t\u0016VG\"\t\u0017VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1Q",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1W\u007F` 1T\u007F` G\"\t\u0016VG\"\t\u0016VG\"\t\u0016VGT\u007F` 1T\u007Fe",
				"\u0016W1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`%",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F` 1T\u007F` 1T\u007F` 4",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1T\u007F` 1T\u007F` 1T\u007F` 4",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F` 1T\u007F`^G\"\t\u0016VG\"\t\u0016VG%\u007F` 1T\u007F` 1Tz",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F` 1T\u007F`^G\"\t\u0016VG\"\t\u0016VG%\u007F` 1T\u007F` 1Tz",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F` 1T\u007F`^G\"\t\u0016VG\"\t\u0016VG%\u007F` 1T\u007F` 1Tz",
				"\u0016VD\"\u0001\u001ETB\"zgP2%z\u0011 2$\r\u001F%2*\u000C\u001ETGT\u000E",
				"\u0016VA*\0\u001FWOV{c%@W\u000CgV3V\u000Fb 4\"xgSBQ\u000E",
				"",
				"\u0016U2'x\u001E^N#\0bQ4S\u007Fe$1&\u0008\u0013 G%z\u0014W@$\u000C\u0011U5 ",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016W",
				"\u0016Q5$\u0001\u001ET4Sxc 6*\r`_B'\r` O&\u000B\u001E$3*\u0001cTC$}\u0014QO xcT",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016W",
				"\u0016VF%\u0001\u0013^1W{\u0011'N*\0\u0011SF$\0cW@#\u007F\u0011Q5&\t\u001EQ3W\t\u001F^6Q\u0001g_F#}`Q5\"\u0008",
				"\u0016WA!\u007F\u0015S6'\u0008\u0015Q4 zcU2S\u000Fc\"O$\u000F\u0011WN\"{\u0016$4&\nc%3$\0\u001FQ@%\t\u0014QG+{",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u0008",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016V",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016W",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#",
				"",
				"\u0012VF\"\u000B\u001EQ@&}\u0011Q@%z\u0011$@$\u000F\u0010\"F!\u000F\u0010#6&\n\u0014V@#\u000B\u0011R1*\0` G#|\u0011WO",
				"",
				"",
				"\u0012TD\"\t\u0017Q@'\u000EgQA%\u007Fg#C \n\u001F^B$\0dQC$\n\u0014S3&\u000C\u0015WDS\u007F\u0016QA$\u000B\u0010PC%\0dQB$\u000C\u0012#A'\u007F",
				"",
				"",
				"\u0017'O \u000Ec G\"}bP1Q\tcTD&zg G&\u000FeP6'}\u001E'O'\n\u001FS5 \n\u0010%4&xbT4T\n\u0014'GQxb$3Q\0b\"1$\u000B\u0016$GW{\u001F_G$}\u0016_B%\u007F\u0010%AT|g%3$\u0008\u0013RA*}`WG&}cTN$zb^1"
			};

			string[] coefficientsB =
			{
				"",
				"c^@'\u000E\u001F%F#\t\u0011_1&\nb\"O \r\u001F_DQ\u000Be#2'|bU",
				"\u0013#2W\u007Fe'D*\tbVE+\u0008\u001F\"4 z\u0010SB*{dP3*x\u0013\"",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u000E",
				"\u0017%N%{c 4'\rd\"@S\u0001dPBSz`^NT\u0001\u0017\"CV\rg\"4'\u000F\u0013 6&\u000C",
				"dR2#\n\u0012\"DT{\u0013_2P\u0001d'5'\u000E\u0014QC+\t\u0012PA&}\u0013'1'\t\u0015^OPx",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VD",
				"\u0010RE#\t\u0013WNW\u000C\u001F%O\"|\u0011V1S\u000Ec_6P\u000E\u0014TC!\t\u0012_1W{\u001E\"2WzeWC${\u001F$F",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0013",
				"dRG'\tg^B\"z\u0016R5!xd B&\u0008\u0015TB$\u000C\u0016RCP\tdQ3%{`\"OPx\u0014QGP\n\u001FRD \n\u0013S1T{\u0012",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG%",
				"\u0013'4$\n\u0013\"OSx\u0015'N!|\u0011$DW{d\"B'\u000E\u0010_O*\u000Fd%A'\u0008bVAP\te%B!{\u0016 A!{e#DQ\ncT@V\u000B\u0010VCP",
				"dUD#\u000B`'@W\u000B\u0015#2%|\u0012_O*|\u0016SAP|\u0015 O }\u0017_F*\u0008b_4$|`#O#\r\u0017WE\"\n\u0017RG*\u0001`SG#\n\u001EQBSz\u0010SA!\0\u001E\"OS\u000Bc\"F+}\u0014'O'z\u001E#3V\nc%ES|`",
				"\u0016VB#\0\u0013U2P\0\u0010WOW\u0008e_6#\u007F\u001FTNS\u000B\u0017'GP\u000F\u001ESC\"|c'EVx\u0011TBP\0\u001F$D#\u000C`U5*{\u0012^N+\u0008\u001E#1#\t\u001F#F'\u000F\u0017_D+\u000C\u0017#4%|\u001FU@P\u0008\u0010SEQ\td\"DP{\u0017$1\"\u000E\u0015S@!}`^O!}\u0014%D&\u007F\u0017#1&\u000C\u0017 3&\u000FdSG!\u007F\u0016V",
				"e%E }\u0010\"1P\0\u0013%AP\u000B\u0013#C+z\u0016\"A!\u000F\u0012'CW\u000C\u001F^GQ\n\u001FU6S\u000B\u0017PA*}\u001FSD",
				"\u0014TF \nb%E!\0\u0013'G'zg'@&\u000B\u0015\"6Wze%N&\u000E\u0010V6%}\u0012PE \u000C\u0010$3'\u000F\u001FWA",
				"\u0010$G#\u000FeU5Vz`WO+\r\u0017\"GV\u000F\u0013RN \u0008\u0012QBQx\u0011W6+}dT1P\u000B\u0011\"FV\n\u0011QN$\u0008\u001ES4 \0\u0012T4\"x",
				"\u0010W@TxdPO!\u000B\u0013QAQ{d 2V\u000C\u0016\"N+\u007F\u0016TC+z\u0015 2W\u000C\u001E$N&{gVG!\u0001eQ6W\u0001\u0012%OQ\u0001\u0015T1 z",
				"\u0014SB%\t\u0013 6 x\u0015VA$\u000C\u0012$FT\re$G!}\u0010'@'\tgUGQ\u000B\u0013VF\"\u000BbRN*\u0001\u0011W@V\0d'F'xdP3!|",
				"\u0016V2*{c#CV\ncTE$\t\u0011RC#\u0001\u001E$2\"|\u001F%@ \n",
				"",
				"\u0016TF%z\u0016SA#\t\u001E^CP\u000F\u0015$NQ\u000FeQE+\u0008\u0010QOT\0bUC#",
				"\u0016R5*\u000B\u0010P6&\u000FeSB$\u000C\u0011'4%\n\u0012%2!\u0001`VF*\u007F\u0014WN ",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016W",
				"\u0016QF!\u000F\u0017T3Q}b%5&\tg'5+\r\u0010$3S\u000B\u001F%6+\u0008`QDS\u007F\u001FSOS\u007Fb_",
				"\u0016TGS\u000F\u0016WN\"\u000Ed^4+\u000C\u0015%6#\r\u001EW2P\u0008\u0016SF \u007F\u0011^@&\rgUE\"\u000C`\"",
				"\u0016V1V\u007FdRNP\u007FcP4!x\u001E_1Szg\"6S\u000EgW2'{d%@Qz\u0017%EW\u000Cb^D#\r\u0011^O#\r",
				"\u0016V4+{d_2*\0\u0014Q3&}\u0010R4!\u000E\u0011#ES{\u0014^B$x\u0013$F$|\u0015#1P\u000E`PFV\r\u0015WAS|",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u0008",
				"\u0016VA$\u000F\u0012Q2V|\u0010%D!\u000BeQ1*z\u0016_E!{dSO \u0008\u0015$D!\ndTGW\0e#C \u0001\u0017 2#\u0008\u0013 @V\u0001`_GS}",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u0008",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016W",
				"\u0016T@P\u000F\u001EV6Q\u0001d^B+\u000Fb'BS\rg OS\u0008\u001F'G!\t\u0015 4S\0\u0011 3%\u000F\u0012SD\"\0`'ES\u000C\u001EWC*\u000Cg A \u000F\u0015#D#\ndQNS\u000B`S",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#",
				"\u0016VE#x\u0013%EQ\u0001c#NT|dS4&{\u001F'@'\ndQ5&\u000E\u0010$@T}\u0010RE |`W1!}bP@&\u000E\u0010W1S\0\u001F\"ASz\u0014Q4*x\u001F'F+\u000EdT@ \u0001\u0014T1$zbS@S\u000C\u0013'6&\u007F\u0013V6W\n\u0017Q5#\n\u0013RBT",
				"\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#",
				"\u0016T1&\tcQ2 \u000B\u0014W1 \0\u0013\"2 \0\u0011WF%{\u0011 DV\u000F\u0014 BQ\u000Fg_@T\u007Fe$OQ|` FQ}\u0010$6*zcR6+x\u0017^6V\u0001\u0012 1S{d\"OW\u007FgSN!\n\u0014$2%xbP@'\u000FgPAW\u000B\u001FR6T}\u0017^BS\u000E\u001E 1#\u000Bg'B \tcR3W\u000E\u0015_5SzgV4%\u007F`#1T\u000E`TN'\u000C\u0011T@S",
				"\u0014#C'|`S@#\u007F\u0016V@*\u000F`P@P\t\u0016^FP\0\u0012_BS\nb_B&\u000F\u0014 BV|\u0016'6#\u0001\u0013#4",
				"\u0016PE\"\t\u0012^3 \u0001d%5V\t\u0015$A \r\u001F%N+\u0008\u001ET5%z\u001E%3#\0\u0011VGQ\n\u0010T4&\u000FgVF",
				"",
				"\u0011_G&\t\u001E EW|b'1!\0\u0014$G#\u000Bc\"2T{\u0015UN \u007F\u0015V1&\n\u0014Q4\"zgU1!\u0008`%D*\neRE xg^4#\u000F",
				"\u0013VD%|gPB&\u0008\u001FP4T\u007F\u0016%3*\u000BdT4#\rgT1Q\u007F\u0014#DT\u007F\u001EQ@'\u000B\u001ES5'\r\u0013QE \u007F\u0016U2Szb$@&{",
				"\u0010'N&\u0008\u001FQ@Px\u001F AS\r\u0015SF+\0g%1Q\u000C\u0017VA%|bSO%\u007F\u0013WNQ\u000Cc%5'\r\u0017$OW\r\u0012WF#}cW3&\t",
				"",
				"\u0017V3+{\u0012'DV\0\u0016R@V\u0001dWB&\n\u0013_6P\u007FdW5%\u007F\u0013RO'{\u0016R4W{\u001EPO \n\u0011\"3Q\0b#3S\0\u001ET6$\u000E\u001F'BS\0\u0017_5$\u000B\u0010\"CW\u000C\u0016'OV}\u0011UFP\u0008\u0016Q6+\0\u0010TD*\u0008`$BV\u0001\u0016Q5T\u000B\u0010WO"
			};

			string[] generatorsX =
			{
				"\u0012$6!\tg$BW\u0001\u001FT5&|\u0017PC+}bVN \u0001\u0010RD",
				"",
				"",
				"\u0015$CQ\n\u001ET4W\n\u0011'6#\0\u0014'C\"\u0008\u001F#@$\n\u0016UAT\r`S3V\rbQ2P{",
				"\u0012'N${\u0013PO*|`S@!\u000B\u001ERA$\r\u0010_O+\u000F\u001E%D*{d_F!zd 4*\u000B",
				"\u0013T3Q{\u0016UC \0\u0015'F#\u000EcW1&\u007F`WFP\n\u0016 @#\0\u001F\"D#\r\u0012%2$}",
				"b$CT\u007F\u0017V2Q\t\u0013Q2+xcTAP\t\u0011\"G \u0001\u0016$@T\r\u0015RFVx\u0013\"FP\u0008c'2\"\u000FeQ3",
				"",
				"gWC'\u000CdUD&}`VN+}`UGTz\u0014^6#\u000F\u001F'C$\u000Ec_2&\u000E\u0016QBS\0\u0016 @W\u000F\u0013V2P\u000FdQ6&\u000Ce",
				"dQGW\te$3${dR5T\u000E`UE#\n\u001FV5+\rgVDQ\u0008bUB$z\u0014WF \u000B\u0015RD \u0001\u0016\"A#\u0008\u0013%FV\u000B\u0017",
				"\u0011_5W\u000F\u0010Q2T\0b%5PxeSBS\t\u0010TN'zc^@\"{\u0016QG \0d 4V{\u0014\"4W\u000B\u001E\"N'\0`TO#\u000CdWAT\u0001\u0017QN*",
				"\u0010$F%}\u0017 EW\u0008\u0014%C \r\u0011 OPzcP2'\u000F\u0015'C&\t`T@%\t\u0015Q3*\u0008\u0014\"2P\n\u0015'GT\rgWD+\r\u0013\"O+\u0001eTN$",
				"g'O%zgTEP|\u001E$G'\n\u0011^2P\u0008eQFW\u007F\u0015TGS}\u0011RAW\u0008bU5$\u000B\u001E$6%\0d_O'\0`QC#|\u0016^E'\r\u0014'D*\u000C\u0013VET\u000B\u0013\"5T\u000C\u0013TN$z\u0015'B&\u000CcUO%\u000B\u0011PGS{\u0011",
				"\u0016V4$\u0001\u0013^2\"\u000FdQG&\t\u0012#NQ}\u001F#DWzdPA \n\u001FS5&\r\u0014_4$\r\u001EWD+\t\u0013U1P\u000C\u0014W1*\u000B\u001E'1$\t\u0010$CV\nb$6S\u0008\u0012$BW\u000E\u0011#1W\u000E\u0013_E*\u007FcW3Q\u0008\u0014Q6 \u007F`'OV|\u0015UC*{\u0015%F*\u000C\u0010'C \0d N%|\u0011#D#z\u0014#BP}\u0010P",
				"c#6 {g#@W\u0008\u0012_@*\r\u0014 EV|\u0011QA+z`#NQ\0\u001E_4\"\u000E\u0014'3$\0\u0010 C*\t\u0015R6",
				"\u0011\"E+\u000E\u0011^F\"\tePBS\u0008b'F%\u0001\u0015QF$\u000C\u001E^3Q|\u0014$OP\rg#2*|\u0014TOT\u0008\u001E_A",
				"\u0016 1S\0\u0010U4Vzg^O#\u000Fe%4!\nd^A&\u000Bd#3T\0\u0016S4!}\u0015SO'\u000E\u0015\"DT\u000B\u0011 5P}\u0015$DQ{\u001F'6S\u007F",
				"\u0015^6T\t\u001F\"N*\u000E\u0014Q@\"\u000C\u0017TGQ\0\u0014W5P\u000Cc_2 \u000F\u0014_AS\ne\"4T\u000B`UB%\u000C\u0011'GWx`\"O%{\u001EUGW\u000E",
				"\u0010QA*xc^2#\u0001d$N z`%1\"\t\u0013%N&\0g'EQ\u000Fb_C*\u000C\u0015\"GW\u000F\u0010V5P\u007F\u001ESCP\u0008e_B\"\u000C`#N'x",
				"",
				"\u0016W6'\u000EgP6%{\u0014P4S\u000Cc B \u007Fe\"5*\u0008\u0010R@+\u000E",
				"\u0016VO#{g N#\u007Fb N*\n\u0015%C\"\u007F\u001F%F*\u0008\u0015RD$\n\u001EUN+",
				"\u0016UB$}e\"OT\u000B`_B\"\n\u0017'3$\u000C\u0014\"E!\0\u0013W5P\n\u0010P6*",
				"\u0016T1W\u0008\u0015%G'\n\u0011$5Q\u0008\u0017'4Sx\u0016Q3%\0\u0015\"2&|\u0010\"BW\u000Ce_CW|c^",
				"",
				"\u0016U1\"|d'F$\u000B\u001EP6 }\u0013Q2S\t\u001F_F#\u000F\u001E\"C+\0\u0012PD%|\u001EUC!|\u0015P",
				"\u0016W1&\u0001\u0017$4'\u007F\u0016 1*\rgQCS}\u0010%3T\u000F`\"2T\rd A#\u000E\u001FPE'\n\u0011T3*z\u0016%BW\u0008",
				"\u0016V3+{\u0010Q3#\0\u0014#G!\u000F\u0011%O\"\n`UNW\u0008gQ2*\u000Be'F&x\u0010SF!\u000C\u0016'6W\u000F\u0017Q2*\u007F",
				"\u0016W@ \n\u0014$6*\u000C\u0015'@W\u000E\u0015W6T\u0008\u0014_1 \u000B` C#\r\u001FSA!x\u0012WNQ\u000B\u0010$1'\tgR4+}\u0010#2TxbPF \u000F",
				"\u0016V1Sz\u001F\"1Q{g%O!\u0008\u0015$5 \u0008\u0015_1#{dQB'\u007Fc A'{eUN#\u007F\u001E$D$\u007F\u001E OW{\u0011U@#\u007FbSB*{",
				"\u0014_6\"{\u0010'O*\u000Eg_O!|\u001FQD\"\0\u001E^6$\u0001\u0011T@S\u0001dT3#\u000B\u0010%C&zeT4Q\u000EdT6$\u000C\u0013SF+\n\u0016UBVz",
				"",
				"\u0016S1+\n\u001FTB*}dQ3V\0\u0016#F+\n\u0012 OQ\u000E\u0016$GV\u007Fc%EW|bTBP\u0001\u0013S@Wxe_4*\tcT2#\0\u001E OQ}d#4V\u0001\u0010$F \t\u0013U",
				"\u0016VA\"\u007F\u0016S1$\u000C\u001E C+z\u0017'3!xdWO+\t`QF*\r\u0014WGW\u007FbVN*\u000EcUG%z\u001ER4 \u000Eg%4T{\u001E NT\u000F\u0011%4 z\u0012PG#\u0001\u001F#5'xg'6$\u000Bc#E \u000Bc$FP\n\u0013SC\"z`#N\"\u000B\u0015QC$",
				"\u0016WBV\r\u001EPGV\t\u001E^3V{\u0015RN${\u0016%A\"\u000F\u0012QB$\u000B\u0010VC&\u0008e\"2&x`W@%\u0008bR3P\t\u0017 1W\u000CdUCW\u000C\u001FQG!}eTB'x\u001EPOS\u0008\u0017^G'\u0008\u0013PG!xc'5$\t\u0011_CW\u000C\u0012$5%\0\u001FP6%",
				"\u0016TAW{\u0011'O'\0\u001FTDT{e^E#\u0001\u001FPD#\u007F\u001EWG!\u007FcR6Q\0e'E+\u000E\u0016VF }\u0013\"C$\t\u0014RO\"\r\u001EVF*\r\u0017%6&\r\u0015QG+\u000C\u001ERN!{\u0014VBW\u000F\u0012Q3S\n\u0016R3P\re#5\"\u0001e$5V\u0008d'D+\r\u001FR@%\u000F`$N*\u0001dR@#\u000E\u0012\"4S\u0001\u001E%@W\u000B\u001FRB \u0001\u0015'G#z\u001E_@ ",
				"\u0016UG!\t\u0016W3!\rd^B$\u000B\u001FP4#\u000FeV3&\tbU4V\u000E\u0011SGS\0\u0015\"FV\u000B\u001FSBTx\u001EV6S\u000C`RGTz\u001E\"5%{\u0014'5V{b#B!\0\u0013V1&z\u0016\"E+\ne\"3%\u0008\u0017'D'{\u0010Q1P\u0008\u0012_NS|\u0010VG!\u0001\u0010WCT\u0008\u0015_CS{`'DP\re^B\"}\u001FT@W\u0008cQ@$\0e^2Wz\u0014\"F+",
				"\u0015P5!}g OS\u000B\u0015TG$\u007F\u001F%CT\u000B\u001F_3%{\u0014W6+z\u0015PN#\n\u0011 EQ\u0001\u0012'2#xgV3",
				"\u0015^G+{\u0014$@Qz\u0017$E*zeS6*\u000E\u001FTASxb^DT}\u0014^@*\0c^FW\u000Be_2!{`WG",
				"\u0015QBV\re#E&\u007Fb#C!\r\u0012^NV|\u001EQC$|\u0011W@*\u000F\u0016WB\"\t\u001F#A$|\u0015^6+\u000B\u0010\"3",
				"\u0013QN \u000E\u0016_OTx\u001FUEW\u000EeV6+\u000FbU1V\u000CdQG$|`Q2'\u007F\u0013%F'\u000FcWAP\u000EcQ4*\u000F\u0016UO'\u000C\u0014#N#}",
				"\u0014^1+}\u0016R2+\t\u0016VA+z\u001E\"4&\u000EgVO'\n\u0012 2%\u000FbT5+\t\u0016$@V\u000Ec D#\u007F\u0013QG+\u007F\u0014VGQ\re'E\"\u000C",
				"\u0011V1$|\u001F\"G&}\u0014^NQ\rc^N+\u0008\u0015%2!\u000C\u0015V5T}c_G!\0\u0011Q3&\u000BdWC$}\u0013UNP\u007F\u0017$3W\rc_4+\u000B",
				"\u0015%E'\u0001c D\"\r\u0011QA%|\u0011#3W\t`W1VxgQNVxc#D*\r\u0017UA$x\u0017UEW\u0008\u0010U6Q|bR2V\u000B\u0012VFV\u007F\u001F%AP}e\"2+\u0001c^2%\t\u0011%G%x\u0014TD+{\u0017$G+\u000E",
				"\u0017TGTz\u0016S3!z\u0010Q6+\0b#F$\u0008bT1&\t\u001FTA \u000B`#4S\u000E\u0016W5W\r`SGT\r\u0011SO%\u0008\u0012#OS\u0001\u0011$5T\u000BgPB*|`^4 \u0008cQ4'|`#N$\u000C\u0015PFT\u000FeTN+\0eV4 \r\u0011$GV{bQGQ|\u0010$@"
			};

			string[] generatorsY =
			{
				"",
				"e BSz\u001EUN'{g 2P\u0008\u0015%G }gTN }b#3%x\u001EU",
				"\u0014Q5$\0\u0017P6*\0\u0012\"DS|cQF\"\u000F`#O\"\u000C`%D&{\u0012R",
				"\u001FUOQ\u007F\u001FUB!\u0008\u001E 3Q|bP5Q\u000B\u001ETO$\u000C\u0015W@!\neU1\"\neR1W|",
				"\u0014U6$\u000B\u001ESB!\u0008\u0010^N&\u000EbSNVze_F \t\u0012TD'\u0008\u0015Q@Sz\u0013 5!\u000B",
				"`#6T\u007Fc EW\n\u0015W1 \0\u0010#G%\u0008`'GV\u007F\u001F_O z`#6%}\u0012U1 |",
				"",
				"\u0016QF+\u000Bd_BT\u007Fe^3S\u000E\u001EPD#\t\u0017W2V\u000FdTCQ}bS@!\u007F\u001FQ@S\u0008\u0017#@+\r\u001EWF",
				"\u0011#G*\0`#3%\u007Fd'D&\r\u0014^EQx`$3$\u007F\u0011#D#\0`Q4\"{\u0016$3'\0cT4S\rd\"5'\u000C\u0010\"A#x\u0013",
				"d\"D%\u000F\u0015^OP\u000C`QE!\u007FdR4 \u000Bb 2$zbRD%\u000CgVBS\t\u0011R@$\r\u0012R3'\u0001\u0017_N*\u000C\u0016V@W\n\u0012",
				"\u0012^DS}gQ@ \u000FgU4&\u000F\u0013S3S\r`$1Q\tcWF\"\u0001g^1V\u0008\u0011$C&\u0001gPO'\u000C\u0012WN+z\u0012Q3\"\u0001` 5#\tbR5*",
				"\u0012 2!\r\u0014#ET|\u0017'@T\0d^2W\u000Ec$CS\u000EeV1+|\u0017PEPzcUD'\u000E\u0010$D#\u000Cc%2Q{dPC\"\u000F\u001EU@P\u007F\u0013W1'",
				"\u0015PF%}cR6+\u000F\u0014PEQ\u000F`S3+|\u001F^5T\0\u0014_EVz\u0014_1*\u007F\u0012W3P}\u0014^NS\u0008\u0012Q4W\0b'D#\u0008\u0015$BT\td^4\"\tgPGP\u0008e#FV\u000Ec^F+}\u0011'C!\u0008bQ4+\tc'GW\u000C`",
				"\u0016WF*\n\u001FTN$x\u0011^NS\nd%G\"\r\u0013%OS\u000C`$C z\u0011\"FP}\u001F_OT\u000C\u0012RC+\u000C\u0011_5&\r\u0010^F%x`$3#\u000E\u0014QDW\u000F\u0010T4+\u000Ec#@ \0\u001FS2T\r\u0014PC\"z\u0013SGP\0\u0016WDTxbV@$\u0008\u0015SDQ\u000E\u0016^AS\u000B\u0011T4 \r\u0016^OP|\u001FR@$\0`\"F$\u000F\u0013V",
				"\u0010S@&}\u0017W3$\0dP2Q\u000EgP@ {d^ES\t\u001EU3T\u000B`T5\"\u0001\u0012Q3W\0\u0011V5 }cWB",
				"\u0015^6+\t`TE$\n\u0011UD%\n\u0015R5&\0b%5$\u000FgP3Q\u0001`_N%\u0001g%6%\u000F\u0012^6+\r\u0015$G",
				"\u0011\"2P|\u001E#CW\0\u0016'BVxcP2&\t\u0013R4S\u000C\u0015V5S\t\u0012PB&{\u0015PO#\u0001e#E \u000FdUNTze$@P\t\u0014 FS|",
				"\u0013$G#\u000B\u0013#CV{c'GWz\u0011TG$}gV1Q\t\u0017\"NP\t\u001EWD \0`$B'\u000Cb#AW\u007F\u0012PG \n\u0011\"1T\u0001d#CPx",
				"\u0017PG%|\u0010^N*\u007F\u0015_GQ\t\u0010$4#}\u0013SEPxbTE$\u007F\u0015$ATz`#C*{\u0010#O#\u0001\u0012_NS\u007F\u0017^2!|bP4T\n",
				"",
				"\u0016V5!xb%N&|bW1W\u000F\u0011R4\"\u000FcPN'{g$6#}",
				"\u0016QOQ\u000FcQ2S\n\u001E%G\"\u0008`QDQ\u0001\u0017UCP\u0008dR2T\0cWB\"",
				"\u0016PC*\u007F\u0016P3*\u000F\u0011_C\"x\u0013UA$}\u001F#E$\u000Cb#NW{\u0014RGT",
				"\u0016TO+\t\u0011V1P\t\u0013\"D*\u007F`SO!\u000B\u0017 EW\u0001\u0016VB!\u000FbSD*ze\"6S\nb_",
				"\u0016VC!\u000Cc\"5&\u000Bc 6T{\u0014_O+}\u0013W1W\u007Fe#DQ\u0001\u0016_O*\u007F\u0012W1T\u0001\u001EU",
				"\u0016V3'\u0008`$4$z\u0011W6\"\t\u001FR1S\u000Be\"3'\r\u0013$F#z\u0013%GQ\u000E\u001FQD \r`W",
				"\u0016VE'|\u0015_NT\u000B\u001FVD%\u0008\u0014%4T\nc'NW\ngW6V\u0008\u0011 5\"{\u0015TG#{\u0010'1%zcW5\"\u000C",
				"\u0016W4W\0\u0012UD'\u000F\u0016Q4!\t\u0012'4 \0cQ3W\u007Fd\"NQx\u0016W1'\0\u0010 N \u000E\u0014TCQ}c%1$z",
				"\u0016W3P\u000C\u0015Q3Wzc^F+{\u0011 @\"\u007F\u0013SBS\u000F\u0011%C \u000Eg^4V\0d F*xc$NP\u000C\u0010#GQ\u0008\u0017VB$\u007Fg#AS\n",
				"\u0016WG\"\u000FgVOS\r\u0017_G!\n\u0013VA%\u0001cSO'\u000B\u001E$2P\u007F\u001E'GP|` O$\u000EgQ4S\n\u0010QF$\u007F\u0011#G#\u007F\u001EWG'\u000B",
				"\u0011PD#\t\u001EVCT\u0008\u0014#B&\0d\"5\"\u0008\u0017%F\"\n\u0016^NW\u000E\u0015SF\"xe$E%\u000C`%D#\u000BgS3Q\u000FdQA'\u000C\u0015 GQx",
				"\u0016W4Q}gUO\"\u007F\u0017%NW\n\u0017^3+\t`_BV\t\u0011#B&\u000B\u0010 2*\u000EcRBQ\tc^F*\r\u0010_OW\r\u0013_A \n\u0010R2!\r\u0017WA#\u000E\u0011\"3 \u000B\u0013_",
				"\u0016UA%\u000F\u001ESCT|\u0014RF&\u0008e$N*\u007FcP3&{\u0014V3\"\u000BdRB#\u000F` @\"\u000B\u0015SGW}b$G*\u000B\u0010Q@+z\u001EWDT\tb C'{c^F#\u000B`R",
				"\u0016W2!\u000F\u001FVB\"{\u0011%CW\r\u0014'4Px\u0017\"6Q{`VC \0\u001F%D&\u000F\u0016QO \u007F\u001FWOWx\u0012T@W\u000F\u0015TB#\u000F\u0013#NWx\u0017V2!}gS1$z\u0012T2+z\u0013SE#\u000Cg'NQx\u0014Q6'\u0001\u0010U2Q\r\u001E\"OW\t\u0014^AP",
				"\u0016VA#{\u0017%1S{\u0010$2'\u007F\u0015T5P\u007FgQO!\u000B\u0012#3#\t\u0010'@$\n\u0010$NQ\u000CgQ5V\u0008\u001F^3\"\u0008\u0013^6S\r`SC*\u0001bVOT\n\u001ESF&\u007F\u0017 3T\rdR1&\tbTF*\u0008dUA*\u0008eUA&{gVE%\neQG$",
				"\u0016UC+}e^G%\u007F\u0012 5T\n\u0011R1&xc'3W\nd%6+\u000C\u0015WCV}\u0013^4Wz\u001F D\"\u000EgSCT\u007FePFW\u007FeVG$}\u001E'EQ\0bRN%\0eV6Q\r\u0012'2S\u000E\u0012 5W{d$NT\u000E\u0011T6W}e$A \tdVFS\u000Ed'@S\u007F\u0017$D \t\u0012UGQ\u0001\u0013_F+\u0001\u0012 A\"\u0008e\"CQ\u0008\u0012U2T\u0008eQ6!",
				"\u0016U@P\u007F\u0014QD&\u000Bb'A!\0dP3Qz` 1W{\u0011U3$\0bQOQ\u000FeT@S\u000F\u0016VNQ{d%6#\0\u001EV1*\u000C\u0015UN \u0008c^6$\u0001\u0012RE!|\u0012U5S{\u0016^6'\u000E\u0010TN#x`^1&\u000F\u0017$5 x\u001E$D'\n\u0017\"ET\t\u0012^BQ\u0008\u001F$F$|\u0014 F'\u0008\u0010#E!}bU4#x\u0012^E%x`W5*xeWBP",
				"\u0011PBP|\u0011UC!\ndU1+\u000CcUD \0\u0015T2%\tc'E&\u000Ce'E&\u0008\u001E#6\"|`_O\"\u0008\u001E 5",
				"",
				"\u0013RBS\n\u001FW@$\u0008\u001FPB%\u000Cb_O'\0\u001F_D$\u000FcP6V\n\u0012%2\"x\u0011Q4V\u000E\u0017T@P\t\u0010$2",
				"\u0010W3*|cSG%\u000EeUDT|e AT\u0008gWAP\u000B\u0010^3W\r\u0010_4!z\u0011QC&|g_6+\u000E\u0017PC+\u007FeQ6+\u000F\u0017PD\"\u000C",
				"\u0013PA%\n\u0015R4&\u000Cg 1!{\u0013'G!{g\"NV}\u0011S2 z\u0011W6+\0\u0015PE'\u000F\u0011\"B&\u000C\u0015 @Tx\u0010#E \u000Ec%O!\n",
				"\u0014#BS\tc'1$|\u0013#F!\t\u0013$N\"\t\u0012\"4W\u000CeV2V\u000E`#B+x\u0015SA\"\u0001`UD*\n\u0011%O#\u000Fb^GP\u000E\u001F C$\u0008",
				"\u0013U3%|\u0016^B \0\u0013R@\"\r\u001EWE#|\u001F%N'\u007F\u0015QN#}b^G&\0\u0010UN&\u0001`UCTxcQ5T\r\u0012#6*\u000B\u0015PBVz\u0011^A*\u007FcS@W\rg#EV|\u0014WF!\t\u0013'C\"\u000E\u0017VCP}",
				"\u0014V3\"x`^N\"\ng_AT\u0001bS1S\u000BeTB'\u000E\u0012S3!z\u0012SFP\n\u0016T4+\n\u0012P3+{\u0011#C*\u000CcQ5Q|\u0012W1${\u0013_FT\nc^1$xb\"4P{\u0016$4&z\u0014 N&\u000EgQ3W\u0008g^NP\u000F\u0014S3$x\u0013_OP\n\u0011PG"
			};

			string[] orders =
			{
				"\u0015P3T\tg'1V\u0001d^3%\u000C\u001FQ4S\u0008\u0016SE\"}\u0016R5",
				"` 1T\u007F` 2\"\t\u0016VG\"\t\u0016QBS\n\u0016\"FP\0\u0016UOS\u0008\u0017S",
				"\u0015 1T\u007F` 1%\u007F` 1T\u007F`$2\"\t\u0014R@ \t\u0010WDP\u000CgU",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016W5*\u007FgWAV\u007Fg$NSzgWAP\u000FdU",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016W1&z\u001E N \u000Eg#3!zgQB \u000B\u0013Q",
				"",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1W\u000B\u0010 ETz\u0017QGT\u000F\u001FRA$x\u0011R3W\u007Fb^3",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\0\u001F\"2T\u0001\u0015PF&\u000Fd%NP\u0008dR3 \u000B\u001EUF",
				"",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1#\u000FgT2\"{\u001E G!|\u0017U3V\u000B\u001FRB'z\u0013%ES\nb",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#5Sxc\"4W\u000Fg C*x\u0016U5P\u007FbTBW\u0001e\"G!\u000F\u0012WC#",
				"` 1T\u007F` 1\"\t\u0016VG\"\t\u0016 1T\u007F` 1T\u007F` 1T\u007F` 5Q|\u0010 6S}gQF%\0c^CT\nd_4Sz\u0014 4$\n\u0014SB#",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1Q\u000E\u0010UCV\u0001\u0017 C!\u000E\u0014\"3T\u000C\u001EW6\"}dTC*{\u0016'@%xc%2Q\u0008\u001FP6QzeSE+\u000E\u0015",
				"\u0016W1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 6'\u0008\u001EPO%\u0001\u0015$1 \u007F\u001FPAP\u000E`%4\"\u0008\u0012^1%\t\u001F'BV\t\u0015$5'z\u001F$O*\0\u001F%C%xc$5$\u007FdQFW\0\u0017UO$\r\u0016_",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1W\u000C`$FS\u000E\u0014R3Q\u0001\u0016RF*\u000F\u0012^3*}bUF",
				"` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000EgPEV\t\u0015W4*\n`RE+\r`PC\"|eWD",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F\u001F#BW\0g_1'}\u001FV@#\u007Fd\"F'\u000B\u0014PO*\0\u0016_3\"{",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u0001\u0016VG\"\te 6%|\u001ESN&\n\u0011Q3&\u0008\u0012%G!\u0001\u0014W5Q\u000C\u001ETG$\n",
				"\u0011 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u000E` 1T\u007F\u001FQBV|dRFP\ngPG'\u000EeU4&\n\u0014WC$\u000C\u0014PB'\u0008",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0016\"NQzc%OS\n\u001F#B$\u007F",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0017VO%\u0001\u001F$E&\0\u0010'1+\n",
				"\u0016RG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VE!\u0008\u0014UN'\ng_C$\rdSCV",
				"\u0016RG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VF$\0\u0013R6 \n\u0015VC+{g_OT",
				"\u0016RG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016TG#\t\u001E'EW\te%GV\0\u001F OS\u000Cc ",
				"\u0016U1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` C*xg$A*\0eTNQx\u0011WG \u000E\u001F$",
				"\u0016RG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016TN \u007FcQ@W\u000E\u0016%F x\u0012TD&z\u0015U",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016%@T\n\u0012'@%\u0001`RC!xe%N \tc$6&\0",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0017S6S{\u0013PFP\t\u0016SC#\ne%3&|c_NV\u000C",
				"\u0016VO\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016PNV\u000Cd$N#\u000Cd%3&\u000Fc 5#xbS1#\u000E\u0015'5V\u007F",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0017U2+\u000E\u0012#@ \u007F\u001E'A+\u000B\u0014VD#}\u0014PG!z`#GV\u000E",
				"\u0014VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0013'@+\u007Fc%A%zdP2+\u0008`W4#}g^G\"|\u0012QOS\u000C",
				"\u0016W1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#NS|\u0014#3\"\u000E\u0013Q@ \u000F\u0013\"1T\u000E`_C&\u000C\u0017#G$\u0008cWA!z\u0010W",
				"\u0016U1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F`#1+\t\u0015_N$\u000F\u0016 4+\n\u001E'N\"\u0008\u0010S5\"\r\u0014'@Q|`'3P\n\u0016Q",
				"\u0016V@T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1W\u000C`^DP\u000BbR2S\u000B\u0016RG\"|eRB'\u000EbS2V\ncU2%zgS5&{\u0013%O!{\u001E#G#|\u0013 4T",
				"\u0016WG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG#|\u0014'6V\u000FgPF \u007F\u0015UD\"\u000Ed#BTx\u0012Q4!z\u001F#G'\u000B`^D*\u0008\u0010R4V\n\u0011\"NS\u000B\u0017W@!",
				"\u0016TG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VF!\u0008\u001ESGW\u0008`WNS\u000F\u0015#CP\n\u001FW6*}d_F%\u007F\u0012WD*{\u0010UGV\u0001\u0012$2'}\u0010UN!\u0001\u0017#N#}c$C'z`#@%\u0001`PD%z\u0017VG#",
				"\u0016U1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 1T\u007F` 2$\u000F\u0017%2#\u0001` B'\0\u001EQD\"\u0001\u0016SNP\u0008\u001EPO \n\u001ESFWz\u0011\"3+zgWF$\u0008b#N!}\u0013W@&}\u0010P2*\n\u001ET2+{dT1W\u0001\u0012#C%",
				"\u0012VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0012'E\"|\u001FV4!\0\u0016P@Q\u0001\u001FU5P{\u001F'B",
				"\u0014VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\t\u0016VG\"\u000C\u0016SG*zd^NT\u000F\u0013TO \rcVAP\u0001\u0017QD",
				"",
				"",
				"\u0017SB'\u000C\u0013SB'\u000C\u0013SB'\u000C\u0013SB'\u000C\u0013SB'\u000C\u0013SB'\u000C\u0015%AT\u000B\u001E^B \u000C\u001F%D#|\u0015 4V\u007F\u0017SC$\u000B\u0012SE }",
				"\u0016%4Qze%4Qze%4Qze%4Qze%4Qze%4Qzg%C+\u0008\u0014\"EV\0b N\"\nc N*\u0001\u001E$OS\tcR4T\u007F",
				"\u0016W6T\u000B\u001EP5Qx\u0017'1 \u0001\u0010$4S\u0008g E*\u000Fd%6#x`TO${e'FS\u007F\u0014^APz\u001F 5*\u007F\u0010$O'z\u0013SA*\0\u0014%E\"x\u0011#5+\u000F\u0012 2%\u000E\u0017_2%\r`RN\"\u000E\u0013^3!{",
				"\u0016UC\"\n\u0012VD&\t\u0015RG!\r\u0016UC\"\n\u0012VD&\t\u0015RG!\r\u0016UC\"\n\u0012VD&\t\u0015RG!\r\u0016UC\"\n\u0012VD&\t\u0015TDQ\n\u0017U1S{\u0013VB*\0\u0011VDP\u000Cc%A*}\u0015SO%\u007Fc%A\"}\u0017PFQz\u0017RNQ\u0008g\"CS\0\u0017"
			};

			// Cofactors are stored as plain ints and widened to BigInteger in the creation
			// helpers.
			int[] cofactors =
			{
				4,
				1, 4, 1, 1, 1, 1, 1, 1, 1, 1,
				1, 1, 1, 1, 1, 1, 1, 1, 2, 2,
				2, 2, 2, 2, 2, 2, 2, 4, 2, 4,
				4, 2, 4, 2, 4, 2, 2, 4, 6, 4,
				6, 10, 76, 10080
			};

			// Registration runs in table order, which matters twice: a repeated alias fails at its
			// second appearance, and for each field size the first curve registered answers unless
			// a later one has an alternate type code.
			for (int index = 0; index < fieldTypes.Length; index++)
			{
				// All arguments are decoded at the call site, so RegisterCurve works only with
				// unmasked text.
				RegisterCurve(Decode(aliases[index]), Decode(oids[index]), fieldTypes[index], Decode(moduli[index]), Decode(coefficientsA[index]), Decode(coefficientsB[index]), Decode(generatorsX[index]), Decode(generatorsY[index]), Decode(orders[index]), cofactors[index]);
			}
		}
	}
}
