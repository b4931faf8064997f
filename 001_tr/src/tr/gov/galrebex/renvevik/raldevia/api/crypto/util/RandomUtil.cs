/*
 * Fills caller arrays or creates new arrays with random bytes from one shared generator, which
 * each method fetches from Crypto on first use and keeps in a public static field.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.util
{
	public class RandomUtil : java.lang.Object
	{
		/// <summary>
		/// A generator assigned here before the first call is used in place of the one fetched from
		/// Crypto.
		/// </summary>
		public static RandomGenerator mRandomGenerator;

		public new static void generateRandom(byte[] aBytesToFill)
		{
			if (RandomUtil.mRandomGenerator == null)
			{
				RandomUtil.mRandomGenerator = Crypto.getRandomGenerator();
			}
			RandomUtil.mRandomGenerator.nextBytes(aBytesToFill);
		}

		public new static byte[] generateRandom(int aLengh)
		{
			// The array is allocated before the generator is checked, so a length of 0 returns an
			// empty array.
			byte[] array = new byte[aLengh];
			if (RandomUtil.mRandomGenerator == null)
			{
				RandomUtil.mRandomGenerator = Crypto.getRandomGenerator();
			}
			RandomUtil.mRandomGenerator.nextBytes(array);
			return array;
		}

		public RandomUtil()
		{
		}

		public new static void generateRandom(byte[] aBytesToFill, int aOffset, int aLength)
		{
			if (RandomUtil.mRandomGenerator == null)
			{
				RandomUtil.mRandomGenerator = Crypto.getRandomGenerator();
			}
			RandomUtil.mRandomGenerator.nextBytes(aBytesToFill, aOffset, aLength);
		}
	}
}
