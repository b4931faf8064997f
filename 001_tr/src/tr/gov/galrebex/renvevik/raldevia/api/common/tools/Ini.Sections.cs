namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	public sealed partial class Ini
	{
		/// <summary>
		/// One [section] of the file: its comment and its properties in file order. The short
		/// member names are the ones Ini calls: a() sets, c() lists or removes, d() finds.
		/// </summary>
		internal sealed class IniSection : java.lang.Object
		{
			private readonly Ini owner;
			private readonly string name;
			private string comments;
			private readonly java.util.LinkedHashMap properties = new java.util.LinkedHashMap();

			internal IniSection(Ini owner, string name)
				: this(owner, name, null)
			{
			}

			internal IniSection(Ini owner, string name, string comments)
			{
				this.owner = owner;
				this.name = name;
				this.comments = comments;
			}

			/// <summary>Sets the section comment (already without comment markers).</summary>
			internal void a(string aComments)
			{
				comments = aComments;
			}

			/// <summary>Adds the property or replaces its value; a null comment keeps the old one.</summary>
			internal void a(string aName, string aValue, string aComments)
			{
				IniProperty property = (IniProperty)properties.get(aName);
				if (property == null)
				{
					properties.put(aName, new IniProperty(owner, aName, aValue, aComments));
				}
				else
				{
					property.Value = aValue;
					if (aComments != null)
					{
						property.Comments = aComments;
					}
				}
			}

			/// <summary>The properties by name, as a copy in file order.</summary>
			internal java.util.Map c()
			{
				return new java.util.LinkedHashMap(properties);
			}

			internal void c(string aName)
			{
				properties.remove(aName);
			}

			internal IniProperty d(string aName)
			{
				return (IniProperty)properties.get(aName);
			}

			internal string[] d()
			{
				string[] names = new string[properties.size()];
				int index = 0;
				java.util.Iterator iterator = properties.keySet().iterator();
				while (iterator.hasNext())
				{
					names[index++] = (string)iterator.next();
				}
				return names;
			}

			/// <summary>
			/// The section as file text: its comment lines, the [name] line, then each property's
			/// comment lines and name=value line. Lines end with the break Ini's comment
			/// formatter uses, so a saved file reads back the same.
			/// </summary>
			public override string toString()
			{
				string lineBreak = LineBreak(owner);
				java.lang.StringBuilder text = new java.lang.StringBuilder();
				string formatted = FormatCommentLine(owner, comments);
				if (formatted != null)
				{
					text.append(formatted);
				}
				text.append("[").append(name).append("]").append(lineBreak);
				java.util.Iterator iterator = properties.values().iterator();
				while (iterator.hasNext())
				{
					text.append(((IniProperty)iterator.next()).toString()).append(lineBreak);
				}
				return text.toString();
			}
		}

		/// <summary>
		/// One name=value line. a() is the name, b() the value with %NAME% references to the
		/// environment (read by Ini at start) filled in; a reference to an unknown name stays as written.
		/// </summary>
		internal sealed class IniProperty : java.lang.Object
		{
			private readonly Ini owner;
			private readonly string name;
			internal string Value;
			internal string Comments;

			internal IniProperty(Ini owner, string name, string value, string comments)
			{
				this.owner = owner;
				this.name = name;
				Value = value;
				Comments = comments;
			}

			internal string a()
			{
				return name;
			}

			internal string b()
			{
				if (Value == null)
				{
					return null;
				}
				java.util.Properties environment = GetProperties(owner);
				string result = Value;
				int start = result.IndexOf('%');
				while (start >= 0 && environment != null)
				{
					int end = result.IndexOf('%', start + 1);
					if (end < 0)
					{
						break;
					}
					string variable = result.Substring(start + 1, end - start - 1);
					string replacement = variable.Length == 0 ? null : environment.getProperty(variable);
					if (replacement == null)
					{
						start = result.IndexOf('%', end + 1);
						continue;
					}
					result = result.Substring(0, start) + replacement + result.Substring(end + 1);
					start = result.IndexOf('%', start + replacement.Length);
				}
				return result;
			}

			public override string toString()
			{
				string formatted = FormatCommentLine(owner, Comments);
				string line = name + "=" + (Value ?? "");
				return formatted == null ? line : formatted + line;
			}
		}

		/// <summary>The line break that the comment formatter ends its lines with.</summary>
		private static string LineBreak(Ini ini)
		{
			string formatted = FormatCommentLine(ini, "-");
			return formatted.Substring(2);
		}
	}
}
