/*
 * Builds an English key/value message table by running every string of a literal list through a
 * positional character decoder. The static constructor decodes the strings in pairs and places
 * this bundle's pairs after the rows of GenelBundle_en.mGenelContents in a single combined array.
 * getContents hands that array back. The table is built once, when the type is first used, and
 * every later call reads the same result.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;

namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.i18n
{
	/// <summary>
	/// Holds its own 197 decoded rows in a and the merged table in b. Both are written only in the
	/// static constructor.
	/// </summary>
	public class SertifikaBundle_en : GenelBundle_en
	{
		/// <summary>
		/// Only this class's decoded pairs, each a two-element array of key then value.
		/// </summary>
		private static object[][] a;

		/// <summary>
		/// The base rows followed by the rows of a. This is the array that getContents returns.
		/// </summary>
		private static object[][] b;

		/// <summary>
		/// Returns the same array instance every time, not a copy. It is already filled, because
		/// the static constructor runs before any member of the type is used.
		/// </summary>
		public override object[][] getContents()
		{
			return b;
		}

		/// <summary>
		/// Has an empty body. Calling it still forces the static constructor to run first, so the
		/// table is built before the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void DoNothing()
		{
		}

		/// <summary>
		/// XORs each character with a mask picked by its position and returns the interned result.
		/// An empty input gives an empty string. XOR undoes itself, so running the output through
		/// this method again gives back the input.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// The masks repeat every five positions. Index 0 and index 5 both use 102, index 7
				// uses 98 because 7 % 5 = 2, and index 4 falls to the default, 63.
				switch (index % 5)
				{
				case 0:
					mask = 102;
					break;
				case 1:
					mask = 21;
					break;
				case 2:
					mask = 98;
					break;
				case 3:
					mask = 98;
					break;
				default:
					mask = 63;
					break;
				}
				// The mask is below 128, so only the low seven bits change and a character never
				// moves outside its 128-code block. Characters above that range stay above it.
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning makes equal decoded strings share one instance, so repeated values across
			// the table are stored only once.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once per type, before any static member is used or any instance is created. Later
		/// reads of a and b therefore always see the finished arrays.
		/// </summary>
		static SertifikaBundle_en()
		{
			// Called first, ahead of the reads of mGenelContents below that size and fill the
			// combined array.
			GenelBundle_en.EnsureLoaded();
			// A flat list of alternating items, key then value. The loop below reads index 2*i as
			// the key and 2*i+1 as the value.
			string[] entries = new string[]
			{
				"5P0L\u000F", "",
				"5P0L\n", "",
				"5P0L\u000EV", "",
				"5P0L\u000ES", "",
				"5P0L\rV", "",
				"5P0L\rS", "",
				"5P0L\u000CV", "",
				"5P0L\u000CS", "",
				"5P0L\u000BV", "",
				"5P0L\u000BS", "(z\u0016B|'",
				"5P0L\nV", "",
				"5P0L\nS", "",
				"5P0L\tV", "6z\u000E\u000B\\\u001F5+&",
				"5P0L\tS", "6z\u000E\u000B\\\u001F5+\u000CY\t",
				"5P0L\u0008V", "",
				"5P0L\u0008S", "",
				"5P0L\u0007V", "%E1",
				"5P0L\u0007S", "'^+",
				"5P0L\u0006V", "",
				"5P0L\u0006S", "",
				"5P0L\u000EV%", "",
				"5P0L\u000EV ", "5`\0\u0008Z\u0005aB&P\u000Bt\u000B\u000C\u001F6z\u000E\u000B\\\u001F",
				"5P0L\u000EW%", "",
				"5P0L\u000EW ", "",
				"5P0L\u000ET%", "",
				"5P0L\u000ET ", "",
				"5P0L\u000EU%", "",
				"5P0L\u000EU ", "2l\u0012\u0007",
				"5P0L\u000ER%", "%T",
				"5P0L\u000ER ", "0t\u000E\u000B[FS\u0010\rR",
				"5P0L\u000ES%", "0t\u000E\u000B[FA\r",
				"5P0L\u000ES ", "",
				"-Z,6m)Y=1p(@!7", "",
				"\"P.6~9V0.`/[&+|'A-0`-Z,6m)Y7", "",
				"\"P.6~9V0.`/[&+|'A-0`0T0", "",
				"\"P.6~9V0.`/[&+|'A-0`?Z)", "(zB&Z\na\u0003B|\u0014yB+Q\u0002|\u0001\u0003K\tg",
				" G'1w#F6=|4Y=)p(A0-s3", "",
				" G'1w#F6=|4Y=4~4", "",
				" G'1w#F6=|4Y=;p-", "",
				"5P06v \\)#`-P;=j5T%'`-Z,6m)Y7", "",
				"5P06v \\)#`#M6'q\"P&=t#L=7l'R'=t)[60p*@", "",
				")V12`%P4#}/J)-q2G-.|3", "",
				"$T1#m/Y+", "",
				"+T.$p4X'&`4P37z5A", "",
				"/[6'm(T.=z4G-0", "",
				"2G;=s'A'0", "",
				"5\\%=m#D7+m#Q", "",
				"3[#7k.Z0+e#Q", "",
				")V12`/X8#s'L#,`5P06v \\)#`-Z,6m)Y7", "",
				"/X8#s'L#,`5P06v \\)#`!P!'m*\\", "",
				"/X8#s'L#,`5P06v \\)#`!P!'m5\\8", "",
				")V12`/X8#`-Z,6m)Y7", "",
				"%P4#o9\\/8~*\\=&z!\\.", "",
				"%P4#o9L#2v5\\= p<@)", "",
				"%P4#o2T=1z4A+$v-T=;p-", "",
				"5P06v \\)#`)V12`5P06v \\)#l/J&'x/Y", "",
				"\"Z%0j*T/#`-G+2k)J*#k'F+", "",
				"/X8#`\"Z%0j*T,#r'Q+", "",
				"/X8#`\"Z%0j*T,&v", "",
				")V12{#[=+o2T.=t)[60p*@", "%G.B\\\t{\u0016\u0010P\n5\u0004\u0010P\u000B5-!l6",
				")V12`%P4#}/J%'|#G1+e", "",
				")V12`%P4#}/J 7s3[#/~\"\\", "",
				"5X=1z4A+$v-T1+`$@.7q'X#&v", "",
				"5P06v \\)#`)V12{#J%'|#G.+", "",
				"5P06v \\)#`)V12{#J%'|#G.+`\"P%+s", "",
				"5\\.&z(J+2k'Y=)p(A0-s3", "4p\u0014\r\\\u0007a\u000B\rQFv\n\u0007\\\r5\u0004\u0010P\u000B5!0s",
				"5\\.=x#V'0l/O", "%G.BV\u00155\u000B\u000CI\u0007y\u000B\u0006",
				"5P06v \\)#`*\\16z\"P", "",
				"5P06v \\)#`*\\16z\"P=&z!\\.", "",
				"5\\.=}3Y7,~+T&+", "%G.BV\u00155\u000C\rKFs\r\u0017Q\u0002",
				"$T1'`5\\.&z9T1)v?T=#s/[#,`\"P.6~\"T=0z+Z4'`#Q+.r/F", "",
				"5P06v \\)#`\"P.6~9F+.{#", "",
				"5P06v \\)#`\"P.6~9F+.{#J0'r)C'=z\"\\./v5", "",
				"5P0+`(Z=)p(A0-s3", "",
				"5P0+`(Z=2p<\\6+y", "",
				"5P0+`(Z=,z!T6+y", "",
				"5P06v \\)#`#^.'q2\\=)p(A0-s3", "",
				"#^.'q2\\=;p-", "",
				"!P!'m5\\8=z-Y',k/", "",
				"'L,+`#M6'q5\\-,`$\\0&z(J$#e*T", "",
				"#^.'q2\\.'m9R'!z4Y+", "",
				"5P06v \\)#`2T0+w9^-,k4Z.7", "",
				"5P06v \\)#`2T0+w9R'!z4Y+", "",
				"5P06v \\)#`2T0+w9R'!z4F+8", "",
				"5P06v \\)#`2T0+w9W+.x/F+=})O7)", "",
				"5\\%,~2@0'`'Y%=~?[+/v9^-,k4Z.7", "",
				"5\\%,~2@0'`'Y%=~?[+", "",
				"5\\%,~2@0'`'Y%=y'G).v", "",
				"5P06v \\)#`0P01v?Z,=t)[60p*@", "",
				"#M6'q5\\-,`0T0={)R07", "",
				"#M6'q5\\-,`0T0=f'[.+l", "",
				"3\\&=i'G=&p!G7", "",
				"3\\&=i'G=;~(Y+1", "2}\u0007\u0010ZF|\u0011B^F@+&\u0013FW\u0017\u0016\u001F/a\u0011BQ\tgB4Z\u0014f\u000B\rQF'B\rMF}\u000B\u0005W\u0003g",
				"$T1+k9T.#q*T0=i'G=&p!G7", "",
				"$T1+k9T.#q*T0=i'G=;~(Y+1", "",
				"$T1+|9V-,l2J!#`-Z,6m)Y7", "",
				"$T1+|9V-,l2J')s#[6+`?Z)", "",
				"$T1+|9V-,l2J')s#[6+l/J -e3^", "",
				"$T1+|9V-,l2J')s#[6+`%T=&z!P0+`?Z)", "",
				"$T1+|9V-,l2J')s#[6+`%T=&z!P0+`?T,.v5", "",
				"$T1+|9V-,l2J')s#[6+`%T=&z!P0+`\"Z%0j", "",
				"-P;=v\"P,6v \\'0`-Z,6m)Y7", "",
				"5P06v \\)#`'@6*p4\\6;`-P;=v\"P,6v \\'0`?Z)", "",
				"5X1'm2\\$+t'J17},P!6`-P;=v\"P,6v \\'0`?Z)", "",
				"'@6*p4\\6;`5@ (z%A=)z?J+&z(A+$v#G=7f3X17e", "",
				"'@6*p4\\6;`5@ (z%A=)z?J+&z(A+$v#G=7f3X.7", "",
				"6T6*`*P,=|)[16m'\\,6`-Z,6m)Y7", "",
				"$T1+|9V-,l2J')s#[6+`*P,=|)[1={#R'0v9L-)", "",
				"$T1+|9V-,l2J')s#[6+`*P,=|)[1={#R'0v9['%~2\\$", "",
				"$T1+|9V-,l2J')s#[6+`*P,=|)[1={#R'0v9T1+s\"\\", "",
				"$T1+|9V-,l2J')s#[6+`*P,=|)[1={#R'0v9R'!z4Y+", "",
				"5P06v \\)#`/X8#`-Z,6m)Y7", "",
				"5P06v \\)#`/X8#s/J&'x/Y", "",
				"5P06v \\)#`?T2+l/J -e3^", "",
				"5P06v \\)#{'J#!v-J#,~.A#0`?Z)", "",
				"5P06v \\)#{'J#!v-J#,~.A#0`$Z87t", "",
				"5P06v \\)#`/X8#`\"Z%0j*T,#r'Q+", "",
				"5P06v \\)#`/X8#`\"Z%0j*T,&v", "",
				"5P06v \\)#`-P;=j5T%'`-Z,6m)Y7", "",
				"-P;=j5T%'`?Z)", "(zB)Z\u001F57\u0011^\u0001pB'G\u0012p\u000C\u0011V\t{",
				"-P;=j5T%'`$Z87t", "",
				"-P;=j5T%'`5P06v \\)#`/X8#s'L+!v9Q'%v*", "",
				"-P;=j5T%'`5P06v \\)#`/X8#s'L+!v", "",
				"#M6'q\"P&=t#L=7l'R'=f)^", "",
				"#M6'q\"P&=t#L=7l'R'=})O7)", "",
				"#M6'q\"P&=t#L=7l'R'=x#V'0s/", "",
				"5P06v \\)#`(T/'`-Z,6m)Y7", "",
				"5P06v \\)#`/F17z4J;-t", "",
				"5X1'm2\\$+t'J17},P!6`?Z)", "",
				"/F17z4J17},P!6`3L7/s3", "",
				"/F17z4J17},P!6`3L7/l3O", "",
				"5P06v \\)#`(\\6's/^.+`-Z,6m)Y7", "",
				"5P06v \\)#`(\\6's/^.+`-Z,6m)Y7=}'F#0v*\\", "",
				"5P06v \\)#`-P;7l'R'=w'A#.v", "",
				"5P06v \\)#`(\\6's/^.+`/W#0z5\\=;p-", "",
				"5P06v \\)#`-@..~(\\!+\u001F(Z67\u001F?Z)", "",
				"5\\.=v+O#=t)[60p*@", "",
				"5\\.=v+O#.v9Q'%v*", "",
				"5\\.=f'E+1v9W-8j-", "",
				"5\\.=v+O#={)R07s'[#/~\"\\", "",
				"5\\.=v+O#={)R07s'[&+", "",
				"5\\.=t#L=7l'R'=t)[60p*@", "",
				"-P;=j5T%'`5\\.=v+O#.~?\\!+`\"P%+s", "",
				"-P;=j5T%'`5\\.=v+O#.~?\\!+", "",
				"5\\.=q'X'=t)[60p*@", "",
				"5\\.=z-Y',k/J)-q2G-.j", "",
				"5\\.=k'G+*`-Z,6m)Y7", "",
				"!P!'m*\\", "",
				"/E6#s9^-,k4Z.7`5Z07q*@", "",
				"(Z2#k.S-7q\"", "",
				"5P06v \\)#`5Z07q*@", "",
				"<\\,!v4J1-m3[.7", "",
				"/E6#s9P&+s+\\1", "",
				"'F)+{'", "",
				"3[),p1[", "3{\t\u000CP\u0011{",
				"$tĽ\u0003MŗyœL", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"5ĥ.Bď\u000Bo\u0003BT\t{\u0016\u0010P\néB\0^Ĺt\u0010œLŗoL", "",
				"5ĥ.B~\u0008t\n\u0016^\u00145)\u0017S\nt\u000CœRŗ5\t\rQ\u0012g\r\u000EÃFw\u0003Ľ^\u0014Ĥ\u0011œEH", "",
				"5ĥ.Bď\u0015|\u000FBT\t{\u0016\u0010P\néB\0^Ĺt\u0010œLŗoL", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"5ĥ.B{\u0003y\u0016\u0003\u001F5|\u000EB}\u0003y\u000B\u0010K\u0003v\u000BBz\ry\u0007\u000CK\u000Ff\u000BBT\t{\u0016\u0010P\néB\0^Ĺt\u0010œLŗoL", "",
				"", "",
				"", "",
				"", "",
				"2t\u000CœR\nt\u000C\u000F^\u000BĤĽBW\u0007a\u0003L", "",
				"", "",
				"", "",
				"", "",
				"", "",
				"", "",
				".|\u0085BX\u009Ac\u0007\u000CV\n|\u0010BT\u0090~B\0J\n`\u000C\u0003R\u0007qœL", "",
				"", "",
				"", "",
				"", ""
			};
			// The 197 rows need the list to hold at least 394 strings, up to index 393. A shorter
			// list would throw while the type initializes.
			object[][] array = new object[197][];
			for (int i = 0; i < array.Length; i++)
			{
				object[] array2 = new object[2];
				// Keys and values go through the same decoder, so an empty item stays empty in the
				// table.
				array2[0] = Decode(entries[2 * i]);
				array2[1] = Decode(entries[2 * i + 1]);
				array[i] = array2;
			}
			a = array;
			// The size is the base row count plus 197. For example, 10 base rows would give 207
			// slots.
			b = new object[tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelBundle_en.mGenelContents.Length + a.Length][];
			// The base rows go first, at indexes 0 to mGenelContents.Length - 1.
			ByteCodeHelper.arraycopy(tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelBundle_en.mGenelContents, 0, b, 0, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelBundle_en.mGenelContents.Length);
			// This bundle's rows start right after the base rows, so with 10 base rows the first
			// entry of a lands at index 10 of b.
			ByteCodeHelper.arraycopy(a, 0, b, tr.gov.galrebex.renvevik.raldevia.api.common.bundle.GenelBundle_en.mGenelContents.Length, a.Length);
		}

		/// <summary>
		/// Takes no part in building the table. Creating an instance triggers the static
		/// constructor, so the table is complete before any instance exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SertifikaBundle_en()
		{
		}
	}
}
