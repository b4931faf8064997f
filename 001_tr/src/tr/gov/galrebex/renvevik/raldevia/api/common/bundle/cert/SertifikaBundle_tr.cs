/*
 * Builds one static key-value table of text entries whose characters are stored XORed with a
 * repeating five-value mask, restoring each key and value once when the type is first initialized.
 * The static constructor calls GenelBundle_tr.ReservedHook, restores this class's pairs through
 * Pair and Unscramble, then puts the base class's mGenelContents in front of them to form
 * mContents. getContents returns that combined array, so every instance shares the same table,
 * which is built once per application domain.
 */
using System.Runtime.CompilerServices;
using IKVM.Runtime;


namespace tr.gov.galrebex.renvevik.raldevia.api.common.bundle.cert
{
	/// <summary>
	/// Holds no instance state: every entry lives in static fields, and this class's entries follow
	/// the ones inherited from GenelBundle_tr.
	/// </summary>
	public class SertifikaBundle_tr : GenelBundle_tr
	{
		/// <summary>
		/// This class's own restored pairs, each an object[2] of key then value, in the order they
		/// are listed in the static constructor.
		/// </summary>
		private static object[][] mSertifikaContents;

		/// <summary>
		/// The combined table: base entries at indices 0 to mGenelContents.Length - 1, then this
		/// class's entries. A key present in both parts appears twice, and nothing here merges such
		/// entries.
		/// </summary>
		private static object[][] mContents;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Placeholder()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SertifikaBundle_tr()
		{
		}

		/// <summary>
		/// Returns the shared static array itself rather than a copy, so a change a caller makes to
		/// it is seen by every instance and every later call.
		/// </summary>
		public override object[][] getContents()
		{
			return mContents;
		}

		static SertifikaBundle_tr()
		{
			// Runs before any pair is built, so whatever it prepares in the base class is in place
			// before the table is filled.
			GenelBundle_tr.ReservedHook();

			// Each Pair call restores its strings as the array is built, so this listing order is
			// the order of the class's part of mContents. Many keys are empty and several are
			// repeated. Pair checks neither emptiness nor repetition, so all of them are kept as
			// separate entries.
			mSertifikaContents = new object[][]
			{
				Pair("T3t~|", "T\u0013T$%a\u001FM1"),
				Pair("T3t~y", "@\u0013J9ēj\u001FŹp\u000Bñ\u0004Ú>°j"),
				Pair("T3t~}7", "T\u0013T$%a\u001FM1l]\u001FH3%u\u001F"),
				Pair("T3t~}2", "T\u0013T$%a\u001FM1lC\u0019U)-k\u0017Tš"),
				Pair("T3t~~7", "@\u0013Á5>k\u001FJ9''4Gď f\u0018Aš/Ķ"),
				Pair("T3t~~2", "@\u0013Á5>k\u001FJ9''%I>9"),
				Pair("T3t~\u007F7", "T\u0013T$%a\u001FM15ĶVa¦?s\u0013T"),
				Pair("T3t~\u007F2", "Ñ\u000CH5lS\u008AT¬"),
				Pair("T3t~x7", "T\u0013T$%a\u001FM1lJ\u0017M1!Ķ"),
				Pair("T3t~x2", "T\u0013T$%a\u001FM1lJ\u0017M1!ĶVb5œn\u001A"),
				Pair("T3t~y7", ""),
				Pair("T3t~y2", "ķ\u001AM5lS\u0017Hš!k\u0017_š/Ķ\u0005ė"),
				Pair("T3t~z7", "ķ\u001AM5lI\u001FR5 b\u000FO3%'=O= nũO"),
				Pair("T3t~z2", "ķ\u001AM5lI\u001FR5 b\u000FO3%'4O<+n\u0005O"),
				Pair("T3t~{7", "I\u001FR5 b\u000FO3%"),
				Pair("T3t~{2", "L\u0003J<-iŇEšlI\u0019R%"),
				Pair("T3t~t7", "D&u"),
				Pair("T3t~t2", ""),
				Pair("T3t~u7", ""),
				Pair("T3t~u2", ""),
				Pair("T3t~}7F", "T\u0013T$%a\u001FM1lT\u0017Ĺ<-~ŇEšlF\u001AG>lķ\u001AM5?n"),
				Pair("T3t~}7C", "L\u0019H%lF\u001AG>lķ\u001AM5?n"),
				Pair("T3t~}6F", "E\u0003\u0006#)u\u0002O6%l\u0017\np\tS%op\u0018TV\u0017`}'N\u0010blt\u0002G>(f\u0004Bš\"fVA¦>bVI<9Ř\u0002S\"9k\u001BSďli\u001FR5 n\u001DJ9lb\u001AC;8u\u0019H9''\u0005C\"8n\u0010O;-cŇT~"),
				Pair("T3t~}6C", "S\u0013J5'h\u001BÚ>%l\u0017U)#iVm%>r\u001BSp8f\u0004G6Ži\u0012G>le\u0013J9>k\u0013H=%ŘVH98b\u001AO; nVC<)l\u0002T?\"n\u001D\u0006#)u\u0002O6%l\u0017\u0006 >h\u0010O<%i\u0013\u0006%5`\u0003H49uX"),
				Pair("T3t~}5F", "W\u0017T1lK\u001FK98n"),
				Pair("T3t~}5C", "L\u0003J<-iŇKp\rj\u0017Á<-uŇ"),
				Pair("T3t~}4F", "T\u0013T$%a\u001FM1lE\u001FJ7%k\u0013T9"),
				Pair("T3t~}4C", "S\u001FV"),
				Pair("T3t~}3F", "B%n\u0003"),
				Pair("T3t~}3C", "E\u0017Ź<-i\u0011ė·lS\u0017T9$n"),
				Pair("T3t~}2F", "E\u001FR9ē'\"G\"%o\u001F"),
				Pair("T3t~}2C", "ķ\u001B\\1lT\u0013T$%a\u001FM1?Ķ"),
				Pair("", ""),
				Pair("", "C\u0013J$-'%O<lE\u0013J9>k\u0013_9/nVm?\"s\u0004I<°"),
				Pair("", "C\u0013J$-'%O<lE\u0013J9>k\u0013_9/nVp1>"),
				Pair("", "C\u0013J$-'%O<lE\u0013J9>k\u0013_9/nV\u007F?'"),
				Pair("", ""),
				Pair("", ""),
				Pair("", ""),
				Pair("", "H5u\0lD\u0013P1.ĶVm?\"s\u0004I<9"),
				Pair("E7u\u0011\u001EN:o", "E\u0017Ź1>Ķ\u001Aė"),
				Pair("", "J\u0017J6#u\u001BC4lU\u0013W%)t\u0002"),
				Pair("", "N\u0018R5>i\u0017Jp\tu\u0004I\""),
				Pair("", "S\u0004_p\0f\u0002C\""),
				Pair("", "T\u001FA>-s\u0003T5lU\u0013W%%u\u0013B"),
				Pair("", ""),
				Pair("", "H5u\0lķ\u001B\\1 f\u000Fė3Ž'%C\"8n\u0010O;-'=I>8u\u0019J¬"),
				Pair("", "ķ\u001B\\1 f\u000FG>lT\u0013T$%a\u001FM1l@\u0013Á5>k\u001F"),
				Pair("", "ķ\u001B\\1 f\u000FG>lT\u0013T$%a\u001FM1l@\u0013Á5>t\u001F\\"),
				Pair("", "H5u\0lD\u0013P1.ĶVĖ=6fVm?\"s\u0004I<°"),
				Pair("D3p\u0011\u001CX?k\n\rK?y\u0014\t@?j", "H5u\0lD\u0013P1.ĶVĖ=6f\u001Aėp\u0008bũO<"),
				Pair("", "H5u\0lD\u0013P1<'/G ŽtŇ\u0006\u0012#}\u0003M"),
				Pair("", "H5u\0lD\u0013P1.Ķ\u0018B1lT\u0013T$%a\u001FM1l^\u0019M"),
				Pair("", "H5u\0lD\u0013P1.Ķ\u0018B1'nVu5>s\u001F@9'fVi\u0013\u001FWVu5>s\u001F@9'f\u0005ėp\u0008bũO<"),
				Pair("", "C\u0019Ĺ\"9k\u0017K1lL\u0004O 8hVn18f\u0005ė"),
				Pair("", "H5u\0lD\u0013P1.ĶVĖ=6f\u0005ėp\u0008hũT% f\u0018G=-cŇ"),
				Pair("", "H5u\0lD\u0013P1.ĶVĖ=6f\u0005ėp\u0008hũT% f\u0018Bš"),
				Pair("", ""),
				Pair("", "H5u\0lD\u0013P1.ĶVa5«b\u0004U96"),
				Pair("H5u\0\u0013D3p\u0011\u000EN)d\u0005\0R8g\u001D\rC?", "H5u\0lD\u0013P1.ĶVd% r\u0018G=-cŇ"),
				Pair("", "T;\u0006\u0003)u\u0002O6%l\u0017UšlE\u0003J%\"f\u001BG4Ž"),
				Pair("", "T\u0013T$%a\u001FM1lH5u\0(bVa5«b\u0004J9"),
				Pair("", "T\u0013T$%a\u001FM1lH5u\0(bVa5«b\u0004J9lC\u0013Ĺ9 "),
				Pair("T?j\u0014\tI)o\0\u0018F:y\u001B\u0003I\"t\u001F\0R", "T\u001FJ4)iVĖ 8f\u001A\u0006\u001B#i\u0002T? û"),
				Pair("", "T\u001FJp\u000Bb\u0091C\"?n\u000C"),
				Pair("", "T\u0013T$%a\u001FM1lT\u001FJ4)'ņV$-kVc4%k\u001BOď"),
				Pair("", "T\u0013T$%a\u001FM1lT\u001FJ4)'/I;"),
				Pair("", ""),
				Pair("", "E\u0017U5lT\u001FJ4)'7U;Ž~\u0017\u0006\u0011 Ķ\u0018Kšē'%C\"8n\u0010O;-'2C<8fVu9 c\u0013\u0006\u0097Žl\u0017Tš jŇŹ"),
				Pair("", "T\u0013T$%a\u001FM1lC\u0013J$-'%O<(bVĖ 8f\u001A\u0006\u0015(n\u001AK9ē"),
				Pair("", "T\u0013T$%a\u001FM1lC\u0013J$-'%O<(bVáš'f\u0004ė<!Ķĩ"),
				Pair("", ""),
				Pair("", "T\u0013T9lI\u0003K1>f\u0005ėp\u001Ch\u000CO$%a"),
				Pair("", "T\u0013T9lI\u0003K1>f\u0005ėp\u0002b\u0011G$%a"),
				Pair("", "T\u0013T$%a\u001FM1lB\u001DJ5\"s\u001F\u0006\u001B#i\u0002T? û"),
				Pair("", "T\u0013T$%a\u001FM1(fVc; b\u0018R9l^\u0019M"),
				Pair("", "T\u0013T$%a\u001FM1(fVa5«b\u0004U96'4O\"lB\u001DJ5\"s\u001F\u0006\u0006-u"),
				Pair("", "T\u0013T$%a\u001FM1(fVg)\"ĶVc; b\u0018R9(b\u0018\u0006\u0012%u\u0012C>lA\u0017\\<-' G\""),
				Pair("", "T\u0013T$%a\u001FM1lB\u001DJ5\"s\u001FJ5>nVa5«b\u0004J9"),
				Pair("", "T\u0013T$%a\u001FM1l@\u0013Á5>k\u001FJ9''\"G\"%o\u001F\u0006\u001B#i\u0002T? û"),
				Pair("", "T\u0013T$%a\u001FM1lS\u0017T9$nVa5«b\u0004J9"),
				Pair("", "T\u0013T$%a\u001FM1lS\u0017T9$nVa5«b\u0004U96"),
				Pair("", "T\u0013T$%a\u001FM1lS\u0017T9$'4O<+n\u0005Op\u0015f\u0006ė#Ž'4I*9l"),
				Pair("", "T\u0013T$%a\u001FM1lt\u008AT5?nVB? j\u0003Ź"),
				Pair("", "ķ\u001B\\1 f\u001BGp\rk\u0011I\"%s\u001BG#Ž'7_>ŽjŇ\u0006\u001B#i\u0002T? û"),
				Pair("T?a\u001E\rS#t\u0015\u0013F:a\u000F\r^8o", "ķ\u001B\\1 f\u001BGp\rk\u0011I\"%s\u001BG#Ž'2Cŏ)u\u001AC\"%'7_>Ž"),
				Pair("", "j\u000CG<-j\u0017\u0006\u0011 `\u0019T98j\u0017UšlC\u0013Ĺ5>k\u0013T9lA\u0017T; Ķ"),
				Pair("", ""),
				Pair("", ""),
				Pair("", "B\u001DJ5\"s\u001F\u0006&-uZ\u0006&)u\u0005O)#iV\u0015p(bũO<"),
				Pair("", "R?bp:f\u0004\np:b\u0004U95h\u0018\u0006blq\u0013_1lû\u0005R¬"),
				Pair("R?b\u000F\u001AF$y\t\rI:o\u0003", "R?bp:f\u0004\np:b\u0004U95h\u0018\u0006blq\u0013_1lû\u0005R¬lc\u0013Ĺ9 "),
				Pair("", "E\u0017U98'7J1\"k\u0017Tp:f\u0004\np:b\u0004U95h\u0018\u0006alq\u0013_1lû\u0005R¬"),
				Pair("", "E\u0017U98'7J1\"k\u0017Tp:f\u0004\np:b\u0004U95h\u0018\u0006alq\u0013_1lû\u0005R¬lc\u0013Ĺ9 "),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG=-k\u0017Tp\u000FFVm?\"s\u0004I<°"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG=-k\u0017Tp\tl\u001AC>8n\u0005Op\u0015h\u001D"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG=-k\u0017Tp\tl\u001AC>8n\u0005Op\u000Eh\u000CS;"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG=-k\u0017Tp\tl\u001AC>8n\u0005Op\u000FFVb5œb\u0004Op\u0015h\u001D"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG=-k\u0017Tp\tl\u001AC>8n\u0005Op\u000FFVb5œb\u0004Op\u0015f\u0018Jšē"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG=-k\u0017Tp\tl\u001AC>8n\u0005Op\u000FFVb5œb\u0004Op\u0008hũT%"),
				Pair("", "F\u0018G88f\u0004\u0006\u0004-iŇK<-~ŇEš?ĶVm?\"s\u0004I<°"),
				Pair("", "T\u0013T$%a\u001FM1(fV\u007F58l\u001FJ9lF\u0018G88f\u0004\u0006\u0004-iŇK<-~ŇEš?ĶV\u007F?'"),
				Pair("", ""),
				Pair("", "T\u0013T$%a\u001FM1(f\u001DOp\u0015b\u0002M9 nVg>-o\u0002G\"lS\u0017Hš!k\u0017_š/Ķ\u0005ėp%k\u0013\u0006\u0003\u0001'%C\"8n\u0010O;-tŇH4-l\u001F\u0006\u001B#i\u0003\u0006\u0011\"f\u001ER1>'\"G>Žj\u001AG)ŽdŇUšlR\u000FS=?r\u000C"),
				Pair("", "T\u0013T$%a\u001FM1(f\u001DOp\u0015b\u0002M9 nVg>-o\u0002G\"lS\u0017Hš!k\u0017_š/Ķ\u0005ėp%k\u0013\u0006\u0003\u0001'%C\"8n\u0010O;-tŇH4-l\u001F\u0006\u001B#i\u0003\u0006\u0011\"f\u001ER1>'\"G>Žj\u001AG)ŽdŇUšlR\u000FS= r"),
				Pair("", "^\u0019Jp\u0019}\u0003H<9Ę\u0003\u0006\u001BŽtŇR<-~ŇEš?ĶVm?\"s\u0004I<°"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG\"lB\u001DJ5\"s\u001FU9\"c\u0013\u0006\t#kVs*9i\u001ASŏ9'=ė#Žs\u001AG)ŽdŇUšl^\u0019M"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG\"lB\u001DJ5\"s\u001FU9\"c\u0013\u0006\t#kVs*9i\u001ASŏ9'=ė#Žs\u001AG)ŽdŇUšlC\u0013Ĺ5>nVh5+f\u0002O6"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG\"lB\u001DJ5\"s\u001FU9\"c\u0013\u0006\t#kVs*9i\u001ASŏ9'=ė#Žs\u001AG)ŽdŇUšlC\u0013Ĺ5>nVgďŽk\u0012ė"),
				Pair("", "S\u0013K5 '=ė#Žs\u001AG\"lB\u001DJ5\"s\u001FU9\"c\u0013\u0006\t#kVs*9i\u001ASŏ9'=ė#Žs\u001AG)ŽdŇUšlC\u0013Ĺ5>nVa5«b\u0004J9"),
				Pair("", "T\u0013T$%a\u001FM1lķ\u001B\\1lL\u0019H$>h\u001AÚ"),
				Pair("", "T\u0013T$%a\u001FM1lķ\u001B\\1 ĶVb5œn\u001A"),
				Pair("", "T\u0013T$%a\u001FM1l^\u0017Vš?ĶVd?6r\u001D"),
				Pair("", "T\u0013T$%a\u001FM1(fVg·ŽlVg>-o\u0002G\"l^\u0019M"),
				Pair("", "T\u0013T$%a\u001FM1(f\u001DOp\ràŇMp\ri\u0017N$-uVd?6r\u001D"),
				Pair("", "T\u0013T$%a\u001FM1lķ\u001B\\1?ĶVb?œu\u0003J1\"f\u001BG4Ž"),
				Pair("", "T\u0013T$%a\u001FM1lķ\u001B\\1?ĶVb?œu\u0003J1\"cŇ"),
				Pair("", "T\u001FJpżj\u000CGp\u0007h\u0018R\"#k\u008A"),
				Pair("", "T\u001FJpżj\u000CG<Ž'2Cŏ%k"),
				Pair("", "T\u001FJp\u0015f\u0006ė#Ž'4I*9l"),
				Pair("", "T\u001FJpżj\u000CG#Ž'2Iŏ>r\u001AG>-j\u0017Bš"),
				Pair("", "T\u001FJpżj\u000CG#Ž'2Iŏ>r\u001AG>(Ķ"),
				Pair("", "T\u001FJp\ri\u0017N$-uVm% k\u0017Hš!ĶVc; b\u0018R9?nVm?\"s\u0004I<°"),
				Pair("", ""),
				Pair("", ""),
				Pair("", ""),
				Pair("", "T\u001FJp\tl\u001AC>8nVm?\"s\u0004I<°"),
				Pair("", ""),
				Pair("@3e\u0015\u001EK?", ""),
				Pair("", "ķ\u0006R1 '=I>8u\u0019J¬lT\u0019T%\"k\u0003\u0008p"),
				Pair("", ""),
				Pair("N&r\u0011\0X3b\u0019\0J?u", "T\u0013T$%a\u001FM1lķ\u0006R1 '3B9 j\u001FŹ~l"),
				Pair("F%m\u0019\u0008F", "T\u0013T$%a\u001FM1lF\u0005Mš(fX\u0006")
			};

			// The length is the sum of both parts. GenelBundle_tr.mGenelContents must already be
			// non-null here, or reading its Length throws a NullReferenceException.
			mContents = new object[GenelBundle_tr.mGenelContents.Length + mSertifikaContents.Length][];
			// Copies the base rows to the front. Only the row references are copied, so the inner
			// key-value arrays are shared with the base table.
			ByteCodeHelper.arraycopy(GenelBundle_tr.mGenelContents, 0, mContents, 0, GenelBundle_tr.mGenelContents.Length);
			// Appends this class's rows starting at the offset where the base rows end. For
			// example, with 10 base rows, the first row here lands at index 10.
			ByteCodeHelper.arraycopy(mSertifikaContents, 0, mContents, GenelBundle_tr.mGenelContents.Length, mSertifikaContents.Length);
		}

		/// <summary>
		/// Builds one row in the key-then-value layout used by both tables. Both strings go through
		/// the same Unscramble step, so a key and its value are restored in the same way.
		/// </summary>
		private static object[] Pair(string key, string value)
		{
			object[] pair = new object[2];
			pair[0] = Unscramble(key);
			pair[1] = Unscramble(value);
			return pair;
		}

		/// <summary>
		/// Restores a string by XORing each character with the mask for its position. Because XOR
		/// is its own inverse, the same routine would also turn plain text back into the stored
		/// form. An empty input skips the loop and yields an empty string.
		/// </summary>
		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// The position cycles through 0 to 4, so the mask repeats every five characters.
				// For example, index 12 gives 12 % 5 = 2, so that character is XORed with 38.
				// Every mask is below 128, so only the low seven bits change: a character above
				// 127 stays above 127, and the result always fits in a char.
				chars[i] = (char)(chars[i] ^ MaskAt(i % 5));
			}
			// Interning makes equal restored strings, including repeated keys and the empty
			// string, share one instance.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Maps a position from 0 to 4 to its mask value. Unscramble passes only i % 5 with a
		/// non-negative i, so the switch never sees anything outside that range.
		/// </summary>
		private static int MaskAt(int position)
		{
			switch (position)
			{
				case 0:
					return 7;
				case 1:
					return 118;
				case 2:
					return 38;
				case 3:
					return 80;
				// Covers position 4. It would also catch any other value, but the caller never
				// passes one.
				default:
					return 76;
			}
		}
	}
}
