/*
 * Builds a static table of message strings, once when the class is first used, by undoing a
 * character-wise XOR on a fixed list of encoded literals, and then creates the class's logger. The
 * static constructor first runs the base class's static setup. It then decodes each literal in
 * turn and stores the finished array in messages. decodeMessage does the per-character transform,
 * keeps each string's length and interns the result.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats
{
	
	using org.slf4j;
	
	public partial class BasicSignatureFormat:tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.XMLDSig, SignatureFormat
	{
		static BasicSignatureFormat()
		{
			// Runs before the table is built, so the base class's static state is set up first.
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats.XMLDSig.InitializeStatics();
			System.String[] encodedMessages = new System.String[]{"Y\u0005}>S\u0012\u0011`#L]\u0003L0OH2y>MJ\u0012B$MH\u001E\u007F=D", "\u0012\u0013j#", "` ", "", "p\u001E|0OOWd>OH\u0005`=T\u001C\u0015n\"@N\u001E|8[\u0012", "H\u0012|%", "e\u0018zqI]\u0001jqUY\u0004{qMU\u0014j?RY[/(NIWl0O\u001C\u0018a=X\u001C\u0002|4\u0001_\u0012}%HZ\u001El0UY\u0004/%I]\u0003/2NR\u0003n8OOW-%DO\u0003-qRH\u0005f?F\u001C\u001EaqBS\u001Ab>O\u001C\u0019n<D\u001C\u0018iqBY\u0005{8GU\u0014n%D", "J\u0016c8E]\u0003f>O\u0012\u0014j#UU\u0011f2@H\u0012!2@R\u0003Y0MU\u0013n%Do\u001Eh?DN", "J\u0016c8E]\u0003f>O\u0012\u0007`=H_\u000E!2@R\u0003Y0MU\u0013n%Dl\u0018c8BE", "H\u0005!6NJY{$CU\u0003n:\u000FI\u0012d0D\u0012\u0012|(@\u0012\u0016\u007F8\u000FD\u001Ac\"H[\u0019n%TN\u0012!'@P\u001Ek0US\u0005!\u0005TN\u001Cf\"Iy$f6qN\u0018i8MY6{%SU\u0015z%Dj\u0016c8E]\u0003`#", "", "\u007F\u0016a%\u0001Z\u001Ea5\u0001_\u0012}%HZ\u001El0UYW{>\u0001J\u0016c8E]\u0003jqCY\u0011`#D\u001C\u0004f6O\u0012WJ8UT\u0012}qUI\u0005aqUT\u001E|qGY\u0016{$SYW`7G\u0010W`#\u0001_\u0016c=\u0001\u001F\u0016k5jY\u000EF?GS_L4SH\u001Ei8B]\u0003jx\u0001^\u0012i>SYW|8FR\u001Ea6\u000F", "Y\u0005}>SOYl0OH1f?E\u007F\u0012}%HZ\u001El0UY", "", "", "z\u0018}2D\u001C\u0005j7DN\u0012a2D\u001C\0}8UYWf\"\u0001O\u0012{qUSW5q", "\u0012\u0018l\"Q", "\u0012\u0014}=", "l\u0002m=H_<j(", "~2\\qBS\u0005jqWY\u0005f7H_\u0016{8NRWf\"\u0001s<!", "Y\u0005}>SOYl0OH3j2NX\u0012", "J\u0016c8E]\u0003f>O\u0012\u0014g4BWYl4SH\u001Ei8B]\u0003j", "", "J\u0016c8E]\u0003f>O\u0012\u0014j#UU\u0011f2@H\u0012!'@P\u001Ek0UY\u0013\\8FR\u0012}", "", "", "", "", "", "o\u001Eh?HR\u0010/2DN\u0003f7H_\u0016{4\u0001]\u0003{#H^\u0002{4\u0001L\u0018f?UOW(", "_\u0018}4\u000F_\u0016a%sY\u0004`=WYY|8FR\u001Ea6bY\u0005{8GU\u0014n%D}\u0003{#H^\u0002{4", "\u001BWi>S\u001C\u0014j#UU\u0011f2@H\u0012/=N_\u0016{8NRY/\u001ADE>a7N\u001C\0f=M\u001C\u0015jqOY\u0010c4BH\u0012k\u007F", "", "", "Y\u0005}>S\u0012\u0011`#L]\u0003L0OH6k5`N\u0014g8WY#\\"};
			System.String[] decodedMessages = new System.String[encodedMessages.Length];
			// Positions are kept, so decoded entry i always comes from encoded entry i.
			for (int index = 0; index < encodedMessages.Length; index++)
			{
				decodedMessages[index] = decodeMessage(encodedMessages[index]);
			}
			// The field is assigned only after every entry is decoded, so it never holds a partly
			// filled array.
			messages = decodedMessages;
			log = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<BasicSignatureFormat>.Value);
		}
		
		/// <summary>
		/// XOR is its own inverse, so the same routine would also encode. Output length always
		/// equals input length.
		/// </summary>
		private static System.String decodeMessage(System.String encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int position = 0; position < chars.Length; position++)
			{
				int key;
				// The key repeats every five characters. For example, position 7 gives 7 % 5 = 2
				// and key 15, while position 4 falls to the default and key 33.
				switch (position % 5)
				{
					
					case 0: 
						key = 60;
						break;
					
					case 1: 
						key = 119;
						break;
					
					case 2: 
						key = 15;
						break;
					
					case 3: 
						key = 81;
						break;
					
					default: 
						key = 33;
						break;
					
				}
				// XOR of two 16-bit values stays within char range, so the cast loses nothing.
				chars[position] = (char) (chars[position] ^ key);
			}
			// Interning makes equal decoded texts share one instance.
			return System.String.Intern(new System.String(chars));
		}
	}
}
