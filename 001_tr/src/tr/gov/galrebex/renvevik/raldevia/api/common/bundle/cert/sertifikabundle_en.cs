//
// SertifikaBundle_en.cs
//
using System.Runtime.CompilerServices;

using IKVM.Runtime;


#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert
{
	/// <summary>
	/// English resource bundle for the cert area, derived from GenelBundle_en. Its getContents
	/// answer is the base bundle's rows followed by this class's own rows, all built once when the
	/// class is first used.
	/// </summary>
	public class SertifikaBundle_en : GenelBundle_en
	{
		/// <summary>
		/// This class's own rows. Each inner array is a two-element pair of decoded strings. It is
		/// filled once in the static constructor and is read only while mAllContents is being
		/// assembled.
		/// </summary>
		private static object[][] mSertifikaContents;
		/// <summary>
		/// Combined table that getContents hands out. The base rows take the low indexes and this
		/// class's rows follow them. Because the field is static, every instance shares the same
		/// array.
		/// </summary>
		private static object[][] mAllContents;

		/// <summary>
		/// This method has no body. Calling it is still enough to run the static constructor if
		/// that has not happened yet, so every Reveal call and both array copies finish before the
		/// call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WarmUp()
		{
		}

		/// <summary>
		/// The constructor does no work of its own. All content is held in static fields, so
		/// creating several instances creates no extra tables.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SertifikaBundle_en()
		{
		}

		/// <summary>
		/// Turns an encoded literal into a usable string. It XORs each character with a key that
		/// repeats every five positions and returns an interned string of the same length. XOR
		/// undoes itself, so running the result through Reveal again gives back the input.
		/// </summary>
		private static string Reveal(string text)
		{
			// The Java helper returns a new char array. Changing it in place therefore leaves the
			// input string untouched.
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The key depends only on the position modulo 5. For example, i = 7 gives 7 % 5 =
				// 2 and key 83, while i = 9 gives remainder 4, which falls to the default and key
				// 117. Positions 0 and 4 share one key, and positions 2 and 3 share another.
				switch (i % 5)
				{
				case 0:
					key = 117;
					break;
				case 1:
					key = 55;
					break;
				case 2:
					key = 83;
					break;
				case 3:
					key = 83;
					break;
				default:
					key = 117;
					break;
				}
				// Both operands fit in 16 bits, so casting the XOR result back to char loses
				// nothing. Each output character depends only on the input character at the same
				// index.
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning means equal decoded strings come back as the same instance. Rows that
			// decode to equal text therefore share one string object.
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}

		/// <summary>
		/// Runs once per application domain, before the first static access or instance creation.
		/// The order inside matters: the base is loaded, this class's rows are decoded, and then
		/// the two tables are joined.
		/// </summary>
		static SertifikaBundle_en()
		{
			// This is called first because the length sum and the first copy below read
			// GenelBundle_en.mGenelContents. That field has to be set before those lines run.
			GenelBundle_en.EnsureLoaded();
			// Each Reveal call runs at this point, one per key and one per value. The order of the
			// rows here is the order they take in the combined table.
			mSertifikaContents = new object[][]
			{
				new object[] { Reveal("&r\u0001}E"), Reveal("") },
				new object[] { Reveal("&r\u0001}@"), Reveal("4S%2\u001B\u0016R7s#\u001CR$") },
				new object[] { Reveal("&r\u0001}DE"), Reveal("") },
				new object[] { Reveal("&r\u0001}D@"), Reveal("") },
				new object[] { Reveal("&r\u0001}GE"), Reveal("1V'6U4Q'6\u0007") },
				new object[] { Reveal("&r\u0001}G@"), Reveal("1V'6U7R5<\u0007\u0010") },
				new object[] { Reveal("&r\u0001}FE"), Reveal("") },
				new object[] { Reveal("&r\u0001}F@"), Reveal("") },
				new object[] { Reveal("&r\u0001}AE"), Reveal("") },
				new object[] { Reveal("&r\u0001}A@"), Reveal(";X's64") },
				new object[] { Reveal("&r\u0001}@E"), Reveal("") },
				new object[] { Reveal("&r\u0001}@@"), Reveal("") },
				new object[] { Reveal("&r\u0001}CE"), Reveal("") },
				new object[] { Reveal("&r\u0001}C@"), Reveal("") },
				new object[] { Reveal("&r\u0001}BE"), Reveal("") },
				new object[] { Reveal("&r\u0001}B@"), Reveal(" D6!U;X':\u0016\u0010") },
				new object[] { Reveal("&r\u0001}ME"), Reveal("6g\0") },
				new object[] { Reveal("&r\u0001}M@"), Reveal("4|\u001A") },
				new object[] { Reveal("&r\u0001}LE"), Reveal("") },
				new object[] { Reveal("&r\u0001}L@"), Reveal("") },
				new object[] { Reveal("&r\u0001}DE\u0007"), Reveal("") },
				new object[] { Reveal("&r\u0001}DE\u0002"), Reveal("") },
				new object[] { Reveal("&r\u0001}DD\u0007"), Reveal("") },
				new object[] { Reveal("&r\u0001}DD\u0002"), Reveal("") },
				new object[] { Reveal("&r\u0001}DG\u0007"), Reveal("8X=6\u000CU{:>\u001C\u0001") },
				new object[] { Reveal("&r\u0001}DG\u0002"), Reveal(">R*s \u0006V46") },
				new object[] { Reveal("&r\u0001}DF\u0007"), Reveal("") },
				new object[] { Reveal("&r\u0001}DF\u0002"), Reveal("!N#6") },
				new object[] { Reveal("&r\u0001}DA\u0007"), Reveal("6v") },
				new object[] { Reveal("&r\u0001}DA\u0002"), Reveal("#V?:\u0011Uq!<\u0018") },
				new object[] { Reveal("&r\u0001}D@\u0007"), Reveal("#V?:\u0011Uc<") },
				new object[] { Reveal("&r\u0001}D@\u0002"), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("1R?'\u0014Ut!?U<Y7:\u0016\u0014C<!U6X='\u0007\u001A[") },
				new object[] { Reveal(""), Reveal("1R?'\u0014Ut!?U<Y7:\u0016\u0014C<!U0O: \u0001\u0006") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("3e\u0016\0=0d\u0007\u000C6'{\u000C\u0018:;c\u0001\u001C9 "), Reveal("") },
				new object[] { Reveal("3e\u0016\0=0d\u0007\u000C6'{\u000C\u00054'"), Reveal("") },
				new object[] { Reveal("3e\u0016\0=0d\u0007\u000C6'{\u000C\n:>"), Reveal("") },
				new object[] { Reveal(""), Reveal(":t\0\u0003U'R #\u001A\u001BD6s6\u001AY'!\u001A\u0019") },
				new object[] { Reveal("7v\0\u0012'<{\u001A"), Reveal("") },
				new object[] { Reveal(""), Reveal("8V?5\u001A\u0007Z67U'R\"&\u0010\u0006C") },
				new object[] { Reveal(""), Reveal("<Y'6\u0007\u001BV?s0\u0007E<!") },
				new object[] { Reveal("!e\n\u000C94c\u0016\u0001"), Reveal("!E*s9\u0014C6!") },
				new object[] { Reveal(""), Reveal("&^4=\u0014\u0001B!6U'R\"&\u001C\u0007R7") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal(":t\0\u0003U'R #\u001A\u001BD6s&\u001CP=2\u0001\0E6s6\u001AY'!\u001A\u0019") },
				new object[] { Reveal(""), Reveal(":t\0\u0003U'R #\u001A\u001BD6s;\u001ACs\0\u001C\u0012Y67") },
				new object[] { Reveal(""), Reveal(":t\0\u0003U'R #\u001A\u001BD6s&\u0001E&0\u0001\0E6s6\u001AE!&\u0005\u0001") },
				new object[] { Reveal("6r\u0005\u0012%!v\u000C\00'c\u001A\u0015<>v\u000C\n:>"), Reveal("") },
				new object[] { Reveal(""), Reveal(":t\0\u0003U'R #\u001A\u001BD6s6\u0010E':\u0013\u001CT2'\u0010U~ s;\u001ACs2\u001BUx\u0010\0%Ut6!\u0001\u001CQ:0\u0014\u0001R") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal(":t\0\u0003U'R #\u001A\u001BD6s&\u001CP=2\u0001\0E6s#\u0014[:7\u0014\u0001R7") },
				new object[] { Reveal(":t\0\u000310y\u000C\u001A%!v\u001F\u000C>:y\u0007\u0001:9b"), Reveal("") },
				new object[] { Reveal(""), Reveal("<Y%2\u0019\u001CSs\u001C6&gs2\u001B\u0006@6!") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("0|\u001F\u0016;!~\u000C\n:>"), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("!_6!\u0010U^ s\u0014Ua6!\u0006\u001CX=sFUr+'\u0010\u001BD:<\u001B") },
				new object[] { Reveal(""), Reveal("!_6!\u0010U^ s\u0014Ur+'\u0010\u001BD:<\u001BY\u0017\u0011&\u0001U~' U\u001BX's#\u0010E :\u001A\u001B\u0017`") },
				new object[] { Reveal(" ~\u0017\u000C#4e\u000C\u0017:2e\u0006"), Reveal("") },
				new object[] { Reveal(" ~\u0017\u000C#4e\u000C\n4;{\u001A\0"), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("7v\0\u001A!*v\u001F\u0012;9v\u0001\u000C#4e\u000C\n4;{\u001A\0"), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal(">R*s<\u0011R='\u001C\u0013^6!U6_60\u001E") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("6X!!\0\u0005C67U6R!'\u001C\u0013^02\u0001\u0010") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("&~\u001F\u000C<8m\u0012\u000C>:y\u0007\u0001:9b"), Reveal("") },
				new object[] { Reveal(""), Reveal(" Y :\u0012\u001BR7s6'{") },
				new object[] { Reveal("&~\u001F\u000C,4g\u001A\0<*u\u001C\t >"), Reveal("6X!!\0\u0005C67U6e\u001F") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("&~\u001F\u000C>0n\u000C\u0006&4p\u0016\u000C>:y\u0007\u0001:9b"), Reveal("") },
				new object[] { Reveal(""), Reveal("6e\u001F\0\u001C\u0012Ys\u0011\u001C\u0001\u0017: U\u001BX's4\u0006D6!\u0001\u0010Ss:\u001BU|6*U D24\u0010Ur+'\u0010\u001BD:<\u001B") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("&~\u001F\u000C;4z\u0016\u000C>:y\u0007\u0001:9b"), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("2r\u0010\u0016'9~"), Reveal("") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal(""), Reveal("%E<1\u0019\u0010Zs:\u001BUt6!\u0001\u001CQ:0\u0014\u0001^<=U%V';") },
				new object[] { Reveal(""), Reveal("") },
				new object[] { Reveal("4d\u0018\u001A14"), Reveal("") }
			};
			// The length is the sum of both tables. For example, 3 base rows and 5 own rows give
			// an array of 8 slots. The base rows fill indexes 0 to 2, and this class's rows fill
			// indexes 3 to 7.
			mAllContents = new object[GenelBundle_en.mGenelContents.Length + mSertifikaContents.Length][];
			// Copies the base rows to the front. The row references are copied, not the rows
			// themselves, so each inner pair is the same object in both tables.
			ByteCodeHelper.arraycopy(GenelBundle_en.mGenelContents, 0, mAllContents, 0, GenelBundle_en.mGenelContents.Length);
			// The destination offset is the base length, which places this class's rows directly
			// after the base rows. No check is made for a key that appears in both tables, so such
			// a key is present twice in the combined array.
			ByteCodeHelper.arraycopy(mSertifikaContents, 0, mAllContents, GenelBundle_en.mGenelContents.Length, mSertifikaContents.Length);
		}

		/// <summary>
		/// Returns the same static array on every call, with no copy made. Its contents are fixed
		/// once the static constructor has finished.
		/// </summary>
		public override object[][] getContents()
		{
			return mAllContents;
		}
	}
}
