/*
 * Decodes a fixed set of hidden texts once, when the class loads, and hands them out through
 * getters, message builders and an error thrower. Reveal runs each literal through two XOR passes.
 * The static constructor stores the results in texts and the static labels before any other member
 * can read them. Instances print one message to standard output on their own thread, which
 * RunPrintThread starts and joins. Other helpers check the current time against two second-based
 * bounds and run an external command, capturing its output.
 */
using java.io;
using java.lang;
using java.util;

namespace com.garlabex.asn1j.runtime
{
	internal class MessageThread : Thread
	{
		internal static string Banner;

		private readonly string message;

		/// <summary>
		/// Set in the constructor to System.out, so run prints to whatever standard output was at
		/// construction time.
		/// </summary>
		private readonly PrintStream output;

		internal static string ValueLabel;

		internal static string NameLabel;

		internal static string TypeLabel;

		internal static string RangeLabel;

		internal static string LimitLabel;

		internal static string OptionLabel;

		internal static string SeparatorLabel;

		internal static string JavaVersion;

		internal static string FileSeparator;

		internal static string PathSeparator;

		internal static string ErrorTag;

		internal static string Footer;

		internal static string Hint;

		/// <summary>
		/// Holds 23 decoded texts filled by the static constructor; each getter and builder reads a
		/// fixed index.
		/// </summary>
		private static readonly string[] texts;

		internal MessageThread(string aa)
		{
			output = java.lang.System.@out;
			message = aa;
		}

		private void StartThread()
		{
			start();
		}

		private void JoinThread()
		{
			join();
		}

		internal static string GetOutput()
		{
			return texts[22];
		}

		private static char[] ToInnerChars(string text)
		{
			// A single-character string gets an extra XOR at index 0 here, so its one character is
			// XORed twice: once with 10 here and once with 44 in RevealInner.
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			if (chars.Length == 1)
			{
				chars[0] = (char)(chars[0] ^ 10);
			}
			return chars;
		}

		private static string RevealInner(char[] chars)
		{
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				// The key depends on the position modulo 5, so index 5 reuses the key of index 0,
				// index 6 the key of index 1, and so on.
				switch (i % 5)
				{
				case 0:
					key = 44;
					break;
				case 1:
					key = 103;
					break;
				case 2:
					key = 55;
					break;
				case 3:
					key = 15;
					break;
				default:
					key = 10;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning makes equal decoded texts share one string instance.
			return java.lang.String.instancehelper_intern(new string(chars));
		}

		private static char[] ToOuterChars(string text)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(text);
			if (chars.Length == 1)
			{
				chars[0] = (char)(chars[0] ^ 84);
			}
			return chars;
		}

		private static string RevealOuter(char[] chars)
		{
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 93;
					break;
				case 1:
					key = 2;
					break;
				case 2:
					key = 88;
					break;
				case 3:
					key = 22;
					break;
				default:
					key = 84;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}

		private static string Reveal(string text)
		{
			// The outer pass runs before the inner pass; both are plain XOR, so their order must
			// stay matched to how the literals were encoded.
			return RevealInner(ToInnerChars(RevealOuter(ToOuterChars(text))));
		}

		internal static void ThrowFormattedError()
		{
			// Joins the texts and Banner into one newline-separated message; this method never
			// returns normally.
			string text = new StringBuffer().append("\n").append(texts[4]).append(Banner).append(texts[5]).append(texts[3]).append(texts[0]).append(texts[8]).append("\n").append(texts[7]).append("\n").append(texts[6]).append(texts[2]).append("\n").append(texts[1]).append(texts[9]).append("\n")
				.toString();
			throw new Asn1RuntimeFault(text);
		}

		internal static string GetTitle()
		{
			return texts[12];
		}

		internal static string GetSubtitle()
		{
			return texts[11];
		}

		internal static string GetDetail()
		{
			return texts[20];
		}

		internal static string GetHeader()
		{
			return texts[15];
		}

		internal static string GetFooterText()
		{
			return texts[18];
		}

		internal static string GetPrefix()
		{
			return texts[19];
		}

		internal static bool ValidateTimeRange(long aa, long ab)
		{
			Date date = new Date();
			// Converts seconds to milliseconds; the day subtracted and the day added cancel out,
			// so aa=100 becomes (100-86400)*1000+86400000 = 100000.
			aa = (aa - 86400L) * 1000L + 86400000L;
			// Adds one day in milliseconds, so the upper bound reaches 86400 seconds past ab.
			ab = ab * 1000L + 86400000L;
			// Fault 332 is thrown when the bounds are inverted or the current time falls outside
			// them.
			if (ab < aa || date.getTime() > ab || date.getTime() < aa)
			{
				throw new Asn1RuntimeFault(332);
			}
			if (aa < ab)
			{
				throw new Asn1FlaggedException(false);
			}
			return true;
		}

		internal static string RunShellCommand()
		{
			StringBuffer result = new StringBuffer();
			try
			{
				Process process = Runtime.getRuntime().exec(texts[10]);
				InputStream stream = process.getInputStream();
				InputStreamReader streamReader = new InputStreamReader(stream);
				BufferedReader reader = new BufferedReader(streamReader, 1000);
				// Waits for the process to exit before any output is read.
				process.waitFor();
				string line;
				while ((line = reader.readLine()) != null)
				{
					// Puts a newline between lines only, so the result has no trailing newline and
					// is empty if the command printed nothing.
					if (result.length() != 0)
					{
						result.append("\n");
					}
					result.append(line);
				}
			}
			catch (java.lang.Exception)
			{
				// Any Java exception from starting, waiting or reading makes the method return
				// null rather than partial output.
				return null;
			}
			return result.toString();
		}

		public override void run()
		{
			output.print(message);
		}

		internal static string RunPrintThread(string text)
		{
			MessageThread thread = null;
			// Keeps an exception thrown before the thread exists, so it can be rethrown after the
			// join step.
			System.Exception failure = null;
			try
			{
				string fullText = new StringBuffer().append(texts[21]).append(text).toString();
				thread = new MessageThread(fullText);
				thread.StartThread();
			}
			catch (System.Exception ex)
			{
				failure = ex;
			}
			try
			{
				if (thread != null)
				{
					// Blocks until run has printed the whole message; exceptions from join are
					// ignored.
					thread.JoinThread();
				}
			}
			catch (java.lang.Exception)
			{
			}
			// Once a thread object exists, this result is returned even if StartThread failed, and
			// that failure is dropped.
			if (thread != null)
			{
				return GetOutput();
			}
			if (failure != null)
			{
				// Reached only when building the message or constructing the thread threw, so the
				// thread is still null.
				throw failure;
			}
			return null;
		}

		internal static string WrapWithPrefix(string text)
		{
			return new StringBuffer().append(texts[17]).append(text).append(texts[16]).toString();
		}

		internal static string FormatWithBanner(string text)
		{
			return new StringBuffer().append(Banner).append(texts[13]).append(text).append("\n").append(texts[14]).toString();
		}

		static MessageThread()
		{
			texts = new string[23];
			texts[0] = Reveal("");
			texts[1] = Reveal("");
			texts[2] = Reveal("");
			texts[3] = Reveal("");
			texts[4] = Reveal("%\r\n92\u0018\u0006\nw-\u0014E\tp2\u0014EG");
			texts[5] = Reveal("XE\u0018x-Q\u000B\0m~\u0017\n\u001Aw:_E");
			texts[6] = Reveal("");
			texts[7] = Reveal("@KOP0Q\n\u0001|~\u001E\u0003Om6\u0014E\u000Bp,\u0014\u0006\u001Bv,\u0018\0\u001C97\u001FE\u001Bq;Q&#X\r\"5.M\u0016_o");
			texts[8] = Reveal("");
			texts[9] = Reveal("");
			texts[10] = Reveal("");
			texts[11] = Reveal("");
			texts[12] = Reveal("");
			texts[13] = Reveal("");
			texts[14] = Reveal("");
			texts[15] = Reveal("");
			texts[16] = Reveal("\u0012\n\u001Au:Q\u000B\0m~\u0013\0Ou1\u0010\u0001\n}p{");
			texts[17] = Reveal("");
			texts[18] = Reveal("");
			texts[19] = Reveal("");
			texts[20] = Reveal("");
			texts[21] = Reveal("");
			texts[22] = Reveal("");
			Banner = Reveal("");
			ValueLabel = Reveal("\u0019\n\u001Cm-");
			NameLabel = Reveal("");
			TypeLabel = Reveal("\u001D\n\u000Cx29\n\u001Cm");
			RangeLabel = Reveal("");
			LimitLabel = Reveal("");
			OptionLabel = Reveal("");
			SeparatorLabel = Reveal("");
			// These three values are system properties whose keys are decoded at load time, so
			// they reflect the running JVM.
			JavaVersion = java.lang.System.getProperty(Reveal(""));
			FileSeparator = java.lang.System.getProperty(Reveal(""));
			PathSeparator = java.lang.System.getProperty(Reveal(""));
			ErrorTag = Reveal("_\u000F\u000Ek");
			Footer = Reveal("");
			Hint = Reveal("\u001D\u000C\u000C}7\u0003");
		}
	}
}
