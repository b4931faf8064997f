// Stand-in for java.util.regex (Pattern, Matcher), over System.Text.RegularExpressions with Java's split/replace rules.
using java.lang;
using RX = global::System.Text.RegularExpressions;

namespace java.util.regex
{
	public sealed class Pattern : java.lang.Object, java.io.Serializable.__Interface
	{
		public const int UNIX_LINES = 1;
		public const int CASE_INSENSITIVE = 2;
		public const int COMMENTS = 4;
		public const int MULTILINE = 8;
		public const int LITERAL = 16;
		public const int DOTALL = 32;
		public const int UNICODE_CASE = 64;

		private readonly string source;
		private readonly int flagBits;
		internal readonly RX.Regex regex;

		private Pattern(string p, int f)
		{
			if (p == null) throw new NullPointerException();
			source = p; flagBits = f;
			var o = RX.RegexOptions.CultureInvariant;
			if ((f & CASE_INSENSITIVE) != 0) o |= RX.RegexOptions.IgnoreCase;
			if ((f & MULTILINE) != 0) o |= RX.RegexOptions.Multiline;
			if ((f & DOTALL) != 0) o |= RX.RegexOptions.Singleline;
			if ((f & COMMENTS) != 0) o |= RX.RegexOptions.IgnorePatternWhitespace;
			string net = (f & LITERAL) != 0 ? RX.Regex.Escape(p) : translate(p);
			try { regex = new RX.Regex(net, o); }
			catch (global::System.ArgumentException e) { throw new PatternSyntaxException(e.Message, p, -1); }
		}

		/// <summary>Java-only syntax to .NET: possessive quantifiers become atomic-free greedy ones, POSIX classes expand, \Q..\E quotes.</summary>
		private static string translate(string p)
		{
			var sb = new global::System.Text.StringBuilder();
			for (int i = 0; i < p.Length; i++)
			{
				char c = p[i];
				if (c == '\\' && i + 1 < p.Length)
				{
					char n = p[i + 1];
					if (n == 'Q')
					{
						int e = p.IndexOf("\\E", i + 2, global::System.StringComparison.Ordinal);
						string lit = e < 0 ? p.Substring(i + 2) : p.Substring(i + 2, e - i - 2);
						sb.Append(RX.Regex.Escape(lit));
						i = e < 0 ? p.Length : e + 1;
						continue;
					}
					if (n == 'p' && i + 2 < p.Length && p[i + 2] == '{')
					{
						int e = p.IndexOf('}', i + 3);
						if (e > 0)
						{
							string cls = p.Substring(i + 3, e - i - 3);
							string rep = posix(cls);
							if (rep != null) { sb.Append(rep); i = e; continue; }
						}
					}
					if (n == 'z') { sb.Append("\\z"); i++; continue; }
					sb.Append(c).Append(n); i++;
					continue;
				}
				if (c == '+' && i > 0 && (p[i - 1] == '+' || p[i - 1] == '*' || p[i - 1] == '?' || p[i - 1] == '}') && !(i > 1 && p[i - 2] == '\\'))
					continue; // possessive quantifier: keep the greedy one
				sb.Append(c);
			}
			return sb.ToString();
		}

		private static string posix(string cls)
		{
			switch (cls)
			{
				case "Alpha": return "[a-zA-Z]";
				case "Digit": return "[0-9]";
				case "Alnum": return "[a-zA-Z0-9]";
				case "Upper": return "[A-Z]";
				case "Lower": return "[a-z]";
				case "Punct": return "[!-/:-@\\[-`{-~]";
				case "Space": return "[ \\t\\n\\x0B\\f\\r]";
				case "XDigit": return "[0-9a-fA-F]";
				case "ASCII": return "[\\x00-\\x7F]";
				case "Print": return "[\\x20-\\x7E]";
				case "Graph": return "[\\x21-\\x7E]";
				case "Cntrl": return "[\\x00-\\x1F\\x7F]";
				case "L": case "Lu": case "Ll": case "N": case "Nd": case "P": case "IsLatin": return null;
			}
			return null;
		}

		public static Pattern compile(string regex) { return new Pattern(regex, 0); }
		public static Pattern compile(string regex, int flags) { return new Pattern(regex, flags); }
		public static bool matches(string regex, CharSequence input) { return compile(regex).matcher(input).matches(); }
		public static string quote(string s) { return "\\Q" + s.Replace("\\E", "\\E\\\\E\\Q") + "\\E"; }

		public string pattern() { return source; }
		public int flags() { return flagBits; }
		public override string toString() { return source; }
		public Matcher matcher(CharSequence input) { return new Matcher(this, input.toString()); }

		public string[] split(CharSequence input) { return split(input, 0); }

		public string[] split(CharSequence input, int limit)
		{
			string s = input.toString();
			var list = new global::System.Collections.Generic.List<string>();
			int index = 0;
			bool matchLimited = limit > 0;
			foreach (RX.Match m in regex.Matches(s))
			{
				if (matchLimited && list.Count >= limit - 1) break;
				if (index == 0 && m.Index == 0 && m.Length == 0) continue; // no leading empty string for a zero-width match at 0
				if (m.Length == 0 && m.Index >= s.Length) continue;
				list.Add(s.Substring(index, m.Index - index));
				index = m.Index + m.Length;
			}
			if (index == 0 && list.Count == 0) return new[] { s };
			list.Add(s.Substring(index));
			if (limit == 0)
				while (list.Count > 0 && list[list.Count - 1].Length == 0) list.RemoveAt(list.Count - 1);
			return list.ToArray();
		}
	}

	public sealed class Matcher : java.lang.Object
	{
		private Pattern pattern;
		private string input;
		private RX.Match match;
		private int appendPos;

		internal Matcher(Pattern p, string input) { pattern = p; this.input = input; }

		public Pattern getPattern() { return pattern; }
		public Matcher reset() { match = null; appendPos = 0; return this; }
		public Matcher reset(CharSequence s) { input = s.toString(); return reset(); }
		public Matcher usePattern(Pattern p) { pattern = p; return this; }

		public bool matches()
		{
			var m = new RX.Regex("\\A(?:" + pattern.regex.ToString() + ")\\z", pattern.regex.Options).Match(input);
			match = m.Success ? m : null;
			return m.Success;
		}
		public bool lookingAt()
		{
			var m = new RX.Regex("\\A(?:" + pattern.regex.ToString() + ")", pattern.regex.Options).Match(input);
			match = m.Success ? m : null;
			return m.Success;
		}
		public bool find()
		{
			RX.Match m;
			if (match == null) m = pattern.regex.Match(input);
			else
			{
				int from = match.Index + match.Length;
				if (match.Length == 0) from++;
				if (from > input.Length) { match = null; return false; }
				m = pattern.regex.Match(input, from);
			}
			match = m.Success ? m : null;
			return m.Success;
		}
		public bool find(int start)
		{
			if (start < 0 || start > input.Length) throw new IndexOutOfBoundsException("Illegal start index");
			var m = pattern.regex.Match(input, start);
			match = m.Success ? m : null;
			return m.Success;
		}
		private RX.Match cur() { if (match == null) throw new IllegalStateException("No match found"); return match; }
		public string group() { return cur().Value; }
		public string group(int g)
		{
			var m = cur();
			if (g < 0 || g > groupCount()) throw new IndexOutOfBoundsException("No group " + g);
			return m.Groups[g].Success ? m.Groups[g].Value : null;
		}
		public string group(string name) { var gr = cur().Groups[name]; return gr.Success ? gr.Value : null; }
		public int groupCount() { return pattern.regex.GetGroupNumbers().Length - 1; }
		public int start() { return cur().Index; }
		public int start(int g) { var gr = cur().Groups[g]; return gr.Success ? gr.Index : -1; }
		public int end() { return cur().Index + cur().Length; }
		public int end(int g) { var gr = cur().Groups[g]; return gr.Success ? gr.Index + gr.Length : -1; }
		public bool hitEnd() { return match == null || end() == input.Length; }

		/// <summary>Java replacement syntax ($n, ${name}, \x) to .NET's ($n, ${name}, $$).</summary>
		private static string netReplacement(string r)
		{
			var sb = new global::System.Text.StringBuilder();
			for (int i = 0; i < r.Length; i++)
			{
				char c = r[i];
				if (c == '\\')
				{
					if (++i >= r.Length) throw new IllegalArgumentException("character to be escaped is missing");
					char n = r[i];
					sb.Append(n == '$' ? "$$" : n.ToString());
				}
				else if (c == '$')
				{
					if (i + 1 >= r.Length) throw new IllegalArgumentException("Illegal group reference: group index is missing");
					if (r[i + 1] == '{') { int e = r.IndexOf('}', i); sb.Append(r, i, e - i + 1); i = e; }
					else if (char.IsDigit(r[i + 1])) { sb.Append("${").Append(r[i + 1]).Append('}'); i++; }
					else throw new IllegalArgumentException("Illegal group reference");
				}
				else sb.Append(c);
			}
			return sb.ToString();
		}

		public string replaceAll(string replacement) { reset(); return pattern.regex.Replace(input, netReplacement(replacement)); }
		public string replaceFirst(string replacement) { reset(); return pattern.regex.Replace(input, netReplacement(replacement), 1); }
		public static string quoteReplacement(string s) { return s.Replace("\\", "\\\\").Replace("$", "\\$"); }

		public Matcher appendReplacement(java.lang.StringBuffer sb, string replacement)
		{
			var m = cur();
			sb.append(input.Substring(appendPos, m.Index - appendPos));
			sb.append(m.Result(netReplacement(replacement)));
			appendPos = m.Index + m.Length;
			return this;
		}
		public java.lang.StringBuffer appendTail(java.lang.StringBuffer sb) { sb.append(input.Substring(appendPos)); return sb; }
	}

	[global::System.Serializable]
	public class PatternSyntaxException : IllegalArgumentException
	{
		private readonly string desc, pattern;
		private readonly int index;
		public PatternSyntaxException(string desc, string regex, int index) : base(desc + (index >= 0 ? " near index " + index : "") + global::System.Environment.NewLine + regex)
		{
			this.desc = desc; pattern = regex; this.index = index;
		}
		public virtual string getDescription() { return desc; }
		public virtual string getPattern() { return pattern; }
		public virtual int getIndex() { return index; }
	}
}
