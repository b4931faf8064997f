/*
 * Maps each AsymmetricAlg ordinal to a small code that GNUKeyFactory switches on: 1 picks RSA, 2
 * DSA and 3 ECDSA. The table is built once in the static constructor. Any ordinal without an
 * assignment keeps the array's default zero, which the factory treats as unknown.
 */
using System;
using Console = System.Console;

using gnu.crypto;
using gnu.crypto.key.rsa;
using gnu.crypto.key.dss;
using gnu.crypto.key.ecdsa;
using gnu.crypto.sig.ecdsa.ecmath.curve;
using gnu.crypto.sig.ecdsa.ecmath.field;

using ikvm.lang;

using java.math;
using java.lang;
using java.security;
using java.security.spec;
using javax.crypto;
using javax.crypto.spec;

using KeySpec = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.KeySpec;
using PBEKeySpec = tr.gov.galrebex.renvevik.raldevia.api.crypto.@params.PBEKeySpec;
using AsymmetricAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg;
using CipherAlg = tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg;
using CryptoException = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException;
using UnknownElement = tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.UnknownElement;
using GenelDil = tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelDil;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.gnu
{
	internal class AlgOrdinalMap:java.lang.Object
	{
		internal static int[] OrdinalMap;
		
		static AlgOrdinalMap()
		{
			OrdinalMap = new int[AsymmetricAlg.values().Length];
			// Each assignment is guarded by its own NoSuchFieldError catch. If a constant is
			// missing, only its slot stays zero, and the static initializer and the remaining
			// entries still complete.
			try
			{
				OrdinalMap[AsymmetricAlg.RSA.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[AsymmetricAlg.DSA.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				OrdinalMap[AsymmetricAlg.ECDSA.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
		}
	}
}
