/*
 * Creates block ciphers from a name and lists the names accepted. The static constructor builds a
 * sixteen-entry name table by XOR-transforming literals. getInstance trims its input and compares
 * it case-insensitively against fixed table indices. It builds the matching cipher and self-tests
 * it before returning. getNames leaves out indices 2, 5, 12 and 13, which getInstance still
 * accepts as alternatives.
 */
namespace gnu.crypto.cipher
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	#region Imports

	using String = java.lang.String;

	#endregion

	public class CipherFactory : global::java.lang.Object, Registry
	{
		/// <summary>
		/// Indices into this table are hard-coded in getInstance and getNames, so reordering
		/// entries silently changes which name selects which cipher.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] names;

		/// <summary>
		/// Private, so the class is used only through its static methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CipherFactory() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static IBlockCipher getInstance(string name)
		{
			// A null name returns null, as does any name that matches no branch below.
			if (name == null)
				return null;

			// Because of the trim, surrounding whitespace does not affect matching.
			name = String.instancehelper_trim(name);

			BaseCipher result = null;

			// Branches are tested in order and the first match wins, so if two table entries were
			// equal the earlier branch would decide.
			if (String.instancehelper_equalsIgnoreCase(name, names[3])) // anubis
				result = new Anubis();
			else if (String.instancehelper_equalsIgnoreCase(name, names[1])) // rc2
				result = new RC2();
			else if (String.instancehelper_equalsIgnoreCase(name, names[11])) // blowfish
				result = new Blowfish();
			else if (String.instancehelper_equalsIgnoreCase(name, names[14])) // des
				result = new DES();
			else if (String.instancehelper_equalsIgnoreCase(name, names[7])) // khazad
				result = new Khazad();
			else if (String.instancehelper_equalsIgnoreCase(name, names[9]) ||
					 String.instancehelper_equalsIgnoreCase(name, names[2])) // rijndael
				result = new Rijndael();
			else if (String.instancehelper_equalsIgnoreCase(name, names[4])) // serpent
				result = new Serpent();
			else if (String.instancehelper_equalsIgnoreCase(name, names[10])) // square
				result = new Square();
			else if (String.instancehelper_equalsIgnoreCase(name, names[6]) ||
					 String.instancehelper_equalsIgnoreCase(name, names[12])) // triple-des
				result = new TripleDES();
			else if (String.instancehelper_equalsIgnoreCase(name, names[0])) // twofish
				result = new Twofish();
			else if (String.instancehelper_equalsIgnoreCase(name, names[15]) ||
					 String.instancehelper_equalsIgnoreCase(name, names[5]) ||
					 String.instancehelper_equalsIgnoreCase(name, names[13]))
				result = new Cast5();
			else if (String.instancehelper_equalsIgnoreCase(name, names[8]))
				result = new NullCipher();

			// before returning test if bona-fides algorithms pass self-tests
			if (result != null && ! result.selfTest())
			{
				// A cipher that fails its self-test is never returned; the error carries that
				// cipher's name.
				throw new global::java.lang.InternalError(result.name());
			}

			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static global::java.util.Set getNames()
		{
			// A fresh set is built on every call and wrapped read-only, so callers cannot alter
			// it.
			global::java.util.HashSet result = new global::java.util.HashSet();
			result.add(names[3]);
			result.add(names[1]);
			result.add(names[11]);
			result.add(names[14]);
			result.add(names[7]);
			result.add(names[9]);
			result.add(names[4]);
			result.add(names[10]);
			result.add(names[6]);
			result.add(names[0]);
			result.add(names[15]);
			result.add(names[8]);

			return global::java.util.Collections.unmodifiableSet(result);
		}

		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				// The mask cycles with position, so index 7 gives 7 % 5 = 2 and mask 35. XOR is
				// self-inverse, so decoding twice restores the input.
				switch (i % 5)
				{
					case 0:
						mask = 118;
						break;
					case 1:
						mask = 26;
						break;
					case 2:
						mask = 35;
						break;
					case 3:
						mask = 110;
						break;
					default:
						mask = 114;
						break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			// Interning makes equal decoded strings share one instance.
			return String.instancehelper_intern(new string(chars));
		}

		/// <summary>
		/// Runs before the first static call, so names is filled before getInstance or getNames
		/// reads it.
		/// </summary>
		static CipherFactory() {
			string[] table = new string[16];
			table[0] = Decode("");
			table[1] = Decode("\u0004y\u0011");
			table[2] = Decode("\u0017\u007FP");
			table[3] = Decode("\u0017tV\u000C\u001B\u0005");
			table[4] = Decode("");
			table[5] = Decode("\u0015{P\u001ACD\"");
			table[6] = Decode("");
			table[7] = Decode("");
			table[8] = Decode("\u0018oO\u0002");
			table[9] = Decode("");
			table[10] = Decode("");
			table[11] = Decode("");
			table[12] = Decode("");
			table[13] = Decode("\u0015{P\u001A_G(\u001B");
			table[14] = Decode("\u0012\u007FP");
			table[15] = Decode("\u0015{P\u001AG");
			names = table;
		}
	}
}
