/*
 * Reads, edits and writes INI-style text: named sections of key=value properties, each with
 * optional comments. Sections live in an insertion-ordered map keyed by trimmed section name. load
 * parses a file or a byte array into that map, the typed getters look up a section and convert the
 * property's text, the setters create the section on demand and store text, and save rewrites the
 * whole file from each section's string form. Each constructor also runs an operating-system
 * command and keeps its key=value output as environment properties. Date and timestamp values go
 * through SimpleDateFormat patterns, which can be replaced only after they are validated.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	public sealed partial class Ini
	{
		/// <summary>
		/// SimpleDateFormat pattern used both to write and to parse date properties; set from the
		/// literal table in the constructor and changed only through setDateFormat.
		/// </summary>
		private string dateFormat;

		private string timestampFormat;

		/// <summary>
		/// Set to true only after load finishes parsing without an exception.
		/// </summary>
		private bool loaded;

		private string fileName;

		/// <summary>
		/// Source text used by load when fileName is null; set by the byte-array constructor.
		/// </summary>
		internal byte[] InputBytes;

		/// <summary>
		/// Section name to section object; LinkedHashMap keeps first-insertion order, so save and
		/// getAllSectionNames follow the order sections were first added.
		/// </summary>
		private java.util.LinkedHashMap sections;

		/// <summary>
		/// Key=value pairs read from a command's output by loadEnvironment, rebuilt on construction
		/// and on each loadIni call.
		/// </summary>
		private java.util.Properties environment;

		/// <summary>
		/// Decoded string table filled once by the static constructor; every method here that uses
		/// literals reads them by index from it.
		/// </summary>
		private static string[] literals;

		public static void NoOpInitializer()
		{
		}

		/// <summary>
		/// Ordinal search that returns -1 instead of throwing when fromIndex is past the end; the
		/// empty-value case mirrors the Java indexOf result.
		/// </summary>
		private static int indexOf(string text, string value, int fromIndex)
		{
			if (fromIndex > text.Length)
			{
				return value.Length == 0 ? text.Length : -1;
			}
			return text.IndexOf(value, fromIndex, StringComparison.Ordinal);
		}

		/// <summary>
		/// Builds the text written as a comment block: each line break becomes the separator in
		/// literals[3] (or literals[4] at position 0), a trailing break is dropped, a ';' is
		/// prefixed if missing and literals[2] is appended. Example: "a" has no break, so the loop
		/// ends at once and the result is ";a" followed by literals[2]. Null or whitespace-only
		/// input gives null.
		/// </summary>
		private string formatComments(string comments)
		{
			if (comments == null || comments.Trim().Length == 0)
			{
				return null;
			}
			int index = 0;
			int start = 0;
			while (index >= 0)
			{
				// The separator in literals[2] is searched first and treated as two characters;
				// only if it is absent are single "\n" or "\r" breaks looked for.
				int breakLength = 2;
				index = indexOf(comments, literals[2], start);
				if (index < 0)
				{
					breakLength = 1;
					index = indexOf(comments, "\n", start);
					if (index < 0)
					{
						index = indexOf(comments, "\r", start);
					}
				}
				if (index == 0)
				{
					comments = literals[4] + comments.Substring(index + breakLength);
					// start advances beyond the break so the next search covers only the remaining
					// text; the loop ends once no break is found.
					start = index + breakLength + 1;
				}
				else if (index > 0)
				{
					string head = comments.Substring(0, index);
					string tail = comments.Substring(index + breakLength);
					// A break at the very end is removed instead of replaced, so no empty trailing
					// comment line is produced.
					if (tail.Length == 0)
					{
						comments = head;
					}
					else
					{
						comments = head + literals[3] + tail;
					}
					start = index + breakLength + 1;
				}
			}
			if (comments.Substring(0, 1) != ";")
			{
				comments = ";" + comments;
			}
			comments = comments + literals[2];
			return comments;
		}

		/// <summary>
		/// Removes every ';' anywhere in the text, not only leading markers. Example: ";;a;b" loses
		/// a character on each pass and ends as "ab". Null or whitespace-only input gives null.
		/// </summary>
		private string stripComments(string comments)
		{
			if (comments == null || comments.Trim().Length == 0)
			{
				return null;
			}
			int index;
			while ((index = comments.IndexOf(';')) >= 0)
			{
				if (index == 0)
				{
					comments = comments.Substring(index + 1);
				}
				else
				{
					comments = comments.Substring(0, index) + comments.Substring(index + 1);
				}
			}
			return comments;
		}

		/// <summary>
		/// Chooses one of three commands by matching substrings of the OS-name system property and
		/// parses each output line at its first '='. Any exception, including a line without '='
		/// (Substring with length -1 throws), ends parsing silently and returns the pairs read so
		/// far.
		/// </summary>
		private java.util.Properties loadEnvironment()
		{
			java.util.Properties properties = new java.util.Properties();
			try
			{
				java.lang.Runtime runtime = java.lang.Runtime.getRuntime();
				string osName = java.lang.System.getProperty(literals[27]).ToLower();
				java.lang.Process process;
				if (osName.IndexOf(literals[30], StringComparison.Ordinal) > -1)
				{
					process = runtime.exec(literals[28]);
				}
				else if (osName.IndexOf(literals[29], StringComparison.Ordinal) > -1
					|| osName.IndexOf(literals[31], StringComparison.Ordinal) > -1
					|| osName.IndexOf(literals[25], StringComparison.Ordinal) > -1)
				{
					process = runtime.exec(literals[24]);
				}
				else
				{
					process = runtime.exec(literals[26]);
				}
				java.io.BufferedReader reader = new java.io.BufferedReader(new java.io.InputStreamReader(process.getInputStream()));
				string line;
				while ((line = reader.readLine()) != null)
				{
					int separator = line.IndexOf('=');
					string key = line.Substring(0, separator);
					string value = line.Substring(separator + 1);
					properties.setProperty(key, value);
				}
			}
			catch (Exception)
			{
			}
			return properties;
		}

		/// <summary>
		/// Every constructor chains here, so the default formats, an empty section map and the
		/// environment snapshot exist before any loading.
		/// </summary>
		public Ini()
		{
			dateFormat = literals[33];
			timestampFormat = literals[32];
			loaded = false;
			InputBytes = null;
			environment = loadEnvironment();
			sections = new java.util.LinkedHashMap();
		}

		/// <summary>
		/// Parses the source line by line, trimming each line. Lines starting with ';' or '#'
		/// accumulate as pending comments joined by literals[2]; a [name] line closes the current
		/// section and starts a new one that takes the pending comments; a key=value line goes to
		/// the current section with the pending comments. Pending comments not followed by a
		/// section or property are dropped.
		/// </summary>
		private void load()
		{
			string sectionName = null;
			string comments = null;
			java.io.BufferedReader reader = null;
			java.io.InputStreamReader streamReader = null;
			IniSection section = null;
			try
			{
				if (fileName != null)
				{
					streamReader = new java.io.FileReader(fileName);
				}
				else if (InputBytes != null)
				{
					streamReader = new java.io.InputStreamReader(new java.io.ByteArrayInputStream(InputBytes));
				}
				else
				{
					// Reached only when neither a file name nor bytes are set, as in new
					// Ini((byte[])null).
					throw new java.io.FileNotFoundException(fileName);
				}
				if (streamReader != null)
				{
					reader = new java.io.BufferedReader(streamReader);
				}
				if (reader == null)
				{
					return;
				}
				// ready() stops the loop when no more input is immediately available, in addition
				// to the end of the input.
				while (reader.ready())
				{
					string line = reader.readLine().Trim();
					if (line.Length == 0)
					{
						continue;
					}
					if (line.Substring(0, 1) == ";" || line.Substring(0, 1) == "#")
					{
						if (comments == null)
						{
							comments = line.Substring(1);
						}
						else if (comments.Length == 0)
						{
							comments = line.Substring(1);
						}
						else
						{
							comments = comments + literals[2] + line.Substring(1);
						}
						continue;
					}
					if (line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal))
					{
						if (section != null)
						{
							// put replaces any earlier section with the same trimmed name, so a
							// repeated header discards the properties collected under its first
							// occurrence.
							sections.put(sectionName.Trim(), section);
						}
						section = null;
						sectionName = line.Substring(1, line.Length - 2);
						section = new IniSection(this, sectionName.Trim(), comments);
						comments = null;
						continue;
					}
					int separator;
					// The separator must be past position 0 and a section must already be open;
					// "=x" lines and properties before the first header are skipped.
					if ((separator = line.IndexOf('=')) > 0 && section != null)
					{
						// Hands the trimmed key, the trimmed value and the pending comments to
						// section.a.
						section.a(line.Substring(0, separator).Trim(), line.Substring(separator + 1).Trim(), comments);
						comments = null;
					}
				}
				if (section != null)
				{
					sections.put(sectionName.Trim(), section);
				}
				loaded = true;
			}
			finally
			{
				// Both readers are closed even when parsing throws; each close swallows
				// IOException.
				close(reader);
				close(streamReader);
			}
		}

		/// <summary>
		/// False for a missing path, for a directory and for any exception from the checks, which
		/// makes the path constructor skip loading instead of failing.
		/// </summary>
		private bool isExistingFile(string path)
		{
			try
			{
				java.io.File file = new java.io.File(path);
				if (!file.exists())
				{
					return false;
				}
				return file.isFile();
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Null when the section or the property is missing; otherwise the property's b() result.
		/// </summary>
		public string getStringProperty(string header, string property)
		{
			string result = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				IniProperty iniProperty = section.d(property);
				if (iniProperty != null)
				{
					result = iniProperty.b();
				}
			}
			return result;
		}

		/// <summary>
		/// Never returns null: false unless the uppercased text equals literals[36], literals[1] or
		/// "1". A missing section or property also gives false.
		/// </summary>
		public java.lang.Boolean getBooleanProperty(string header, string property)
		{
			bool flag = false;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				IniProperty iniProperty = section.d(property);
				if (iniProperty != null)
				{
					string text = iniProperty.b().ToUpper();
					if (text == literals[36] || text == literals[1] || text == "1")
					{
						flag = true;
					}
				}
			}
			return new java.lang.Boolean(flag);
		}

		/// <summary>
		/// Null for a missing section or property or for text that Integer cannot parse; the
		/// NumberFormatException is swallowed.
		/// </summary>
		public java.lang.Integer getIntegerProperty(string header, string property)
		{
			java.lang.Integer result = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				IniProperty iniProperty = section.d(property);
				try
				{
					if (iniProperty != null)
					{
						string text = iniProperty.b();
						if (text != null)
						{
							result = new java.lang.Integer(text);
						}
					}
				}
				catch (java.lang.NumberFormatException)
				{
				}
			}
			return result;
		}

		public java.lang.Long getLongProperty(string header, string property)
		{
			java.lang.Long result = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				IniProperty iniProperty = section.d(property);
				try
				{
					if (iniProperty != null)
					{
						string text = iniProperty.b();
						if (text != null)
						{
							result = new java.lang.Long(text);
						}
					}
				}
				catch (java.lang.NumberFormatException)
				{
				}
			}
			return result;
		}

		/// <summary>
		/// Lookup is by the exact name given, while load stores trimmed names, so a name with
		/// spaces around it creates a separate section.
		/// </summary>
		private IniSection getOrCreateSection(string name)
		{
			IniSection section = (IniSection)sections.get(name);
			if (section == null)
			{
				section = new IniSection(this, name);
				sections.put(name, section);
			}
			return section;
		}

		/// <summary>
		/// Stores literals[1] for true and literals[0] for false as the property text.
		/// </summary>
		public void setBooleanProperty(string header, string property, bool ablnVal, string astrComments)
		{
			if (ablnVal)
			{
				getOrCreateSection(header).a(property, literals[1], astrComments);
			}
			else
			{
				getOrCreateSection(header).a(property, literals[0], astrComments);
			}
		}

		public void setIntegerProperty(string header, string property, int aintVal, string astrComments)
		{
			getOrCreateSection(header).a(property, java.lang.Integer.toString(aintVal), astrComments);
		}

		public void setLongProperty(string header, string property, long alngVal, string astrComments)
		{
			getOrCreateSection(header).a(property, java.lang.Long.toString(alngVal), astrComments);
		}

		public void setStringProperty(string header, string property, string astrVal, string astrComments)
		{
			getOrCreateSection(header).a(property, astrVal, astrComments);
		}

		/// <summary>
		/// Returns null on any exception, so setDateProperty then stores a null value.
		/// </summary>
		private string formatDate(java.util.Date date, string format)
		{
			try
			{
				java.text.SimpleDateFormat simpleDateFormat = new java.text.SimpleDateFormat(format);
				return simpleDateFormat.format(date);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Unlike formatDate, returns an empty string, and only for these three exception types;
		/// others propagate.
		/// </summary>
		private string formatTimestamp(java.sql.Timestamp timestamp, string format)
		{
			try
			{
				java.text.SimpleDateFormat simpleDateFormat = new java.text.SimpleDateFormat(format);
				return simpleDateFormat.format(timestamp);
			}
			catch (java.lang.IllegalArgumentException)
			{
				return "";
			}
			catch (java.lang.NullPointerException)
			{
				return "";
			}
			catch (NullReferenceException)
			{
				return "";
			}
		}

		/// <summary>
		/// A pattern counts as valid when SimpleDateFormat accepts it at construction; null and
		/// malformed patterns give false.
		/// </summary>
		private bool isValidFormat(string format)
		{
			try
			{
				new java.text.SimpleDateFormat(format);
				return true;
			}
			catch (java.lang.NullPointerException)
			{
				return false;
			}
			catch (NullReferenceException)
			{
				return false;
			}
			catch (java.lang.IllegalArgumentException)
			{
				return false;
			}
		}

		public java.util.Map getPropertiesAsMap(string header)
		{
			java.util.Map result = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				result = section.c();
			}
			return result;
		}

		/// <summary>
		/// Returns false without touching the file when no sections exist. Otherwise deletes any
		/// existing file, then writes each section's ToString followed by literals[2] in map order.
		/// Write exceptions propagate after the writer is closed.
		/// </summary>
		public bool save()
		{
			if (sections.size() == 0)
			{
				return false;
			}
			java.io.FileWriter writer = null;
			try
			{
				java.io.File file = new java.io.File(fileName);
				if (file.exists())
				{
					file.delete();
				}
				writer = new java.io.FileWriter(file);
				java.util.Iterator iterator = sections.keySet().iterator();
				while (iterator.hasNext())
				{
					string name = (string)iterator.next();
					IniSection section = (IniSection)sections.get(name);
					string text = section.ToString();
					writer.write(text);
					writer.write(literals[2]);
				}
				return true;
			}
			finally
			{
				close(writer);
			}
		}

		private void close(java.io.Writer writer)
		{
			if (writer == null)
			{
				return;
			}
			try
			{
				writer.close();
			}
			catch (java.io.IOException)
			{
			}
		}

		private void close(java.io.Reader reader)
		{
			if (reader == null)
			{
				return;
			}
			try
			{
				reader.close();
			}
			catch (java.io.IOException)
			{
			}
		}

		/// <summary>
		/// The file name is kept even when the file does not exist, so a later save creates it;
		/// parse errors from load propagate.
		/// </summary>
		public Ini(string pstrPathAndName)
			: this()
		{
			fileName = pstrPathAndName;
			if (isExistingFile(pstrPathAndName))
			{
				load();
			}
		}

		public void addSection(string header, string astrComments)
		{
			// Comment text has every ';' removed before it reaches section.a.
			getOrCreateSection(header).a(stripComments(astrComments));
		}

		/// <summary>
		/// Parses the bytes immediately; null bytes make load throw FileNotFoundException.
		/// </summary>
		public Ini(byte[] aInibytes)
			: this()
		{
			InputBytes = aInibytes;
			load();
		}

		/// <summary>
		/// Replaces all sections and refreshes the environment; the old data is gone even when the
		/// new path does not exist. InputBytes and both formats stay as they were.
		/// </summary>
		public void loadIni(string pstrPathAndName)
		{
			environment = loadEnvironment();
			sections = new java.util.LinkedHashMap();
			fileName = pstrPathAndName;
			if (isExistingFile(pstrPathAndName))
			{
				load();
			}
		}

		public string getFileName()
		{
			return fileName;
		}

		public string getValue(string header, string property)
		{
			return getStringProperty(header, property);
		}

		/// <summary>
		/// Null-safe wrapper; getBooleanProperty never returns null, so this is false for a missing
		/// property.
		/// </summary>
		[Obsolete]
		public bool getBoolValue(string header, string property)
		{
			java.lang.Boolean value = getBooleanProperty(header, property);
			return value != null && value.booleanValue();
		}

		/// <summary>
		/// -1 for a missing or unparsable property, which cannot be told apart from a stored -1.
		/// </summary>
		[Obsolete]
		public int getIntValue(string header, string property)
		{
			java.lang.Integer value = getIntegerProperty(header, property);
			return (value == null) ? (-1) : value.intValue();
		}

		/// <summary>
		/// Same -1 sentinel as getIntValue, for longs.
		/// </summary>
		public long getLongValue(string header, string property)
		{
			java.lang.Long value = getLongProperty(header, property);
			return (value == null) ? (-1L) : value.longValue();
		}

		public java.lang.Double getDoubleProperty(string header, string property)
		{
			java.lang.Double result = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				IniProperty iniProperty = section.d(property);
				try
				{
					if (iniProperty != null)
					{
						string text = iniProperty.b();
						if (text != null)
						{
							result = new java.lang.Double(text);
						}
					}
				}
				catch (java.lang.NumberFormatException)
				{
				}
			}
			return result;
		}

		/// <summary>
		/// Parsed with the current dateFormat; null when the section, property or text is missing,
		/// or when parsing fails.
		/// </summary>
		public java.util.Date getDateProperty(string header, string property)
		{
			java.util.Date result = null;
			string text = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				IniProperty iniProperty = section.d(property);
				try
				{
					if (iniProperty != null)
					{
						text = iniProperty.b();
					}
					if (text != null)
					{
						java.text.DateFormat format = new java.text.SimpleDateFormat(dateFormat);
						result = format.parse(text);
					}
				}
				catch (java.text.ParseException)
				{
				}
				catch (java.lang.IllegalArgumentException)
				{
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a java.sql.Timestamp built from the parsed date's millisecond time, declared as
		/// Date; null under the same conditions as getDateProperty.
		/// </summary>
		public java.util.Date getTimestampProperty(string header, string property)
		{
			java.sql.Timestamp result = null;
			string text = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				IniProperty iniProperty = section.d(property);
				try
				{
					if (iniProperty != null)
					{
						text = iniProperty.b();
					}
					if (text != null)
					{
						java.text.DateFormat format = new java.text.SimpleDateFormat(timestampFormat);
						java.util.Date date = format.parse(text);
						result = new java.sql.Timestamp(date.getTime());
					}
				}
				catch (java.text.ParseException)
				{
				}
				catch (java.lang.IllegalArgumentException)
				{
				}
			}
			return result;
		}

		public void setValue(string header, string property, bool value)
		{
			setBooleanProperty(header, property, value, null);
		}

		public void setValue(string header, string property, int value)
		{
			setIntegerProperty(header, property, value, null);
		}

		public void setValue(string header, string property, long value)
		{
			setLongProperty(header, property, value, null);
		}

		public void setValue(string header, string property, string value)
		{
			setStringProperty(header, property, value, null);
		}

		public void setDoubleProperty(string header, string property, double adblVal, string astrComments)
		{
			getOrCreateSection(header).a(property, java.lang.Double.toString(adblVal), astrComments);
		}

		public void setDateProperty(string header, string property, java.util.Date adtVal, string astrComments)
		{
			getOrCreateSection(header);
			getOrCreateSection(header).a(property, formatDate(adtVal, dateFormat), astrComments);
		}

		public void setTimestampProperty(string header, string property, java.sql.Timestamp atsVal, string astrComments)
		{
			getOrCreateSection(header);
			getOrCreateSection(header).a(property, formatTimestamp(atsVal, timestampFormat), astrComments);
		}

		/// <summary>
		/// Throws IllegalArgumentException with the message from literals[35] and leaves the
		/// current format unchanged when the pattern is rejected.
		/// </summary>
		public void setDateFormat(string astrDtFmt)
		{
			if (!isValidFormat(astrDtFmt))
			{
				throw new java.lang.IllegalArgumentException(literals[35]);
			}
			dateFormat = astrDtFmt;
		}

		public void setTimeStampFormat(string astrTSFmt)
		{
			if (!isValidFormat(astrTSFmt))
			{
				throw new java.lang.IllegalArgumentException(literals[34]);
			}
			timestampFormat = astrTSFmt;
		}

		public int getTotalSections()
		{
			return sections.size();
		}

		/// <summary>
		/// Null when no sections exist. The loop has no exit test: it ends when the iterator throws
		/// NoSuchElementException after the last name, which happens before the out-of-range array
		/// write.
		/// </summary>
		public string[] getAllSectionNames()
		{
			int index = 0;
			string[] result = null;
			try
			{
				if (sections.size() > 0)
				{
					result = new string[sections.size()];
					java.util.Iterator iterator = sections.keySet().iterator();
					while (true)
					{
						result[index] = (string)iterator.next();
						index++;
					}
				}
			}
			catch (java.util.NoSuchElementException)
			{
			}
			return result;
		}

		/// <summary>
		/// Null when the section is missing; otherwise the result of section.d().
		/// </summary>
		public string[] getPropertyNames(string header)
		{
			string[] result = null;
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				result = section.d();
			}
			return result;
		}

		/// <summary>
		/// Copies each property of the section into a new Properties object, keyed by a() with
		/// value b(); null when the section is missing.
		/// </summary>
		public java.util.Properties getProperties(string header)
		{
			java.util.Map propertiesAsMap = getPropertiesAsMap(header);
			if (propertiesAsMap == null)
			{
				return null;
			}
			java.util.Properties properties = new java.util.Properties();
			java.util.Iterator iterator = propertiesAsMap.values().iterator();
			while (iterator.hasNext())
			{
				IniProperty iniProperty = (IniProperty)iterator.next();
				properties.setProperty(iniProperty.a(), iniProperty.b());
			}
			return properties;
		}

		/// <summary>
		/// A missing section is ignored; otherwise the name goes to section.c.
		/// </summary>
		public void removeProperty(string header, string property)
		{
			IniSection section = (IniSection)sections.get(header);
			if (section != null)
			{
				section.c(property);
			}
		}

		public void removeSection(string header)
		{
			if (sections.containsKey(header))
			{
				sections.remove(header);
			}
		}

		/// <summary>
		/// Changes the target file name before saving, so later saveIni() calls write to the new
		/// file; save's result is discarded.
		/// </summary>
		public void saveIni(string file)
		{
			fileName = file;
			save();
		}

		public void saveIni()
		{
			save();
		}

		/// <summary>
		/// Builds a sample configuration from the literal table: one section created with comments,
		/// then string and integer properties in two sections, written with save.
		/// </summary>
		public static void main(string[] astrArgs)
		{
			Ini ini = new Ini(literals[23]);
			ini.addSection(literals[20], literals[19]);
			ini.setStringProperty(literals[20], literals[10], literals[22], null);
			ini.setStringProperty(literals[20], literals[12], literals[7], null);
			ini.setStringProperty(literals[20], literals[8], literals[14], null);
			ini.setStringProperty(literals[20], literals[18], literals[16], null);
			ini.setIntegerProperty(literals[20], literals[6], 1521, null);
			ini.setStringProperty(literals[20], literals[9], literals[21], null);
			ini.setStringProperty(literals[13], literals[11], literals[17], null);
			ini.setStringProperty(literals[13], literals[15], literals[5], null);
			ini.save();
		}

		/// <summary>
		/// Internal static bridges let callers elsewhere in the assembly use the private comment
		/// helpers and the environment snapshot of a given instance.
		/// </summary>
		internal static string StripCommentMarkers(Ini ini, string text)
		{
			return ini.stripComments(text);
		}

		internal static string FormatCommentLine(Ini ini, string text)
		{
			return ini.formatComments(text);
		}

		internal static java.util.Properties GetProperties(Ini ini)
		{
			return ini.environment;
		}

		/// <summary>
		/// XORs each character with a key that repeats every five positions, chosen by index modulo
		/// 5, and interns the result; output length equals input length.
		/// </summary>
		private static string unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 117;
					break;
				case 1:
					mask = 67;
					break;
				case 2:
					mask = 18;
					break;
				case 3:
					mask = 7;
					break;
				default:
					mask = 57;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs once before first use of the class, so literals is filled before any constructor or
		/// method reads it.
		/// </summary>
		static Ini()
		{
			literals = new string[]
			{
				unscramble("3\u0002^T|"),
				unscramble("!\u0011GB"),
				unscramble("xI"),
				unscramble("xI)"),
				unscramble("NN\u0018"),
				unscramble("2yNS\\\u00183NEX\u0016(gw"),
				unscramble("%,`s"),
				unscramble("&:as\\\u0018"),
				unscramble("%\"atN\u001A1v"),
				unscramble(":1sdU\u0010\u000B}j\\"),
				unscramble("&\nV"),
				unscramble("\u0013,~c\\\u0007r"),
				unscramble(" 0wup\u0011"),
				unscramble("3,~c\\\u00070"),
				unscramble("8\"|f^\u00101"),
				unscramble("\u0013,~c\\\u0007q"),
				unscramble("1\u0001AbK\u0003&`"),
				unscramble("2yNS\\\u00183"),
				unscramble("=,asw\u0014.w"),
				unscramble("$\u00022cX\u0001\"pfJ\u0010cqhW\u001B&qsP\u001A-2c\\\u0001\"{kJ\u007F\u0016ab]U%}u\u0019$\u00022S\\\u00067{i^"),
				unscramble("$\u0002VfM\u0014!st\\"),
				unscramble("P\u000C@Fz9\u0006MOv8\u00067"),
				unscramble(":\u0011QK"),
				unscramble("\u0011&|bT\u0010m{iP"),
				unscramble("\u0016.v)\\\r&2(ZU0ws"),
				unscramble(""),
				unscramble("\u0010-d"),
				unscramble("\u001A0<iX\u0018&"),
				unscramble(""),
				unscramble("\u001B7"),
				unscramble("\u0002*|cV\u000202>"),
				unscramble("\u0002*|cV\u0002025\tEs"),
				unscramble("\u000C:k~\u00148\u000E?c]U\u000BZ=T\u0018yat"),
				unscramble("\u000C:k~\u00148\u000E?c]"),
				unscramble("!+w'J\u0005&qn_\u001C&v'M\u001C.wtM\u0014.b'I\u00147fbK\u001Bc{t\u0019\u001C-dfU\u001C'3"),
				unscramble("!+w'J\u0005&qn_\u001C&v']\u00147w'I\u00147fbK\u001Bc{t\u0019\u001C-dfU\u001C'3"),
				unscramble(",\u0006A")
			};
		}
	}
}
