/*
 * Keeps an INI-style document in memory as an ordered list of sections, each holding ordered
 * key/value entries. A load takes its source from OpenReader, the byte array when one is set and
 * otherwise the file at FilePath, and ReadSections rebuilds Sections from it line by line.
 * getValue and the setValue overloads search that list by section name and then by key, taking the
 * first match. The typed getters and setters convert through text, and saveIni writes the list
 * back to FilePath in the same layout.
 */
using BufferedReader = java.io.BufferedReader;
using ByteArrayInputStream = java.io.ByteArrayInputStream;
using FileInputStream = java.io.FileInputStream;
using FileOutputStream = java.io.FileOutputStream;
using InputStream = java.io.InputStream;
using InputStreamReader = java.io.InputStreamReader;
using Integer = java.lang.Integer;
using Long = java.lang.Long;
using OutputStream = java.io.OutputStream;
using PrintStream = java.io.PrintStream;
using Reader = java.io.Reader;
using RuntimeException = java.lang.RuntimeException;
using String = java.lang.String;
using StringBuilder = java.lang.StringBuilder;
using UnsupportedEncodingException = java.io.UnsupportedEncodingException;
using Vector = java.util.Vector;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	/// <summary>
	/// Sections holds IniSection objects and each section's Entries holds IniEntry objects; both
	/// are untyped Vectors, so every read casts back.
	/// </summary>
	[System.Obsolete]
	public class IniFile : java.lang.Object
	{
	    /// <summary>
	    /// Charset name given to both the reader and the writer, so loading and saving use the same
	    /// encoding.
	    /// </summary>
	    private static readonly string CharsetName;

	    internal string FilePath;

	    /// <summary>
	    /// When non-null, loads read from this array instead of the file; the loadIni overloads set
	    /// or clear it to pick the source.
	    /// </summary>
	    internal byte[] ContentBytes;

	    internal Vector Sections;

	    /// <summary>
	    /// Index 1 and index 2 are the texts stored for false and true, index 0 is parsed in place
	    /// of a missing number, and index 3 is the message for a failed charset on save.
	    /// </summary>
	    private static readonly string[] Texts;

	    static IniFile()
	    {
	      CharsetName = Reveal("\u0010asa%");
	      string[] texts = new string[4];
	      texts[0] = Reveal("h\u0004");
	      texts[1] = Reveal("\u0003ty\u001FX");
	      texts[2] = Reveal("\u0011g`\t");
	      texts[3] = Reveal("\u001FTA)seW@>|<T\u0015$t&\u0015R%o XP63ev@\"v,\u0015`\u0018[h\r\u00158h(\u0015c\u0001:)PGli$GT*t+QT\"=!PF8x.YP\"p Y\\b");
	      Texts = texts;
	    }

	    /// <summary>
	    /// XORs each character with a mask chosen by its position modulo 5; for example, character
	    /// 7 falls in case 2 and is XORed with 53. The result is interned.
	    /// </summary>
	    private static string Reveal(string hidden)
	    {
	      char[] chars = String.instancehelper_toCharArray(hidden);
	      for (int index = 0; index < chars.Length; ++index)
	      {
	        int mask;
	        switch (index % 5)
	        {
	          case 0:
	            mask = 69;
	            break;
	          case 1:
	            mask = 53;
	            break;
	          case 2:
	            mask = 53;
	            break;
	          case 3:
	            mask = 76;
	            break;
	          default:
	            mask = 29;
	            break;
	        }
	        chars[index] = (char) (chars[index] ^ mask);
	      }
	      return string.Intern(new string(chars));
	    }

	    public IniFile(string aInifile) : base()
	    {
	      this.FilePath = "";
	      this.ContentBytes = null;
	      this.Sections = new Vector();
	      this.FilePath = aInifile;
	      this.ContentBytes = null;
	    }

	    /// <summary>
	    /// Replaces everything held before, including values added by setValue, with what the
	    /// current source contains.
	    /// </summary>
	    public virtual void loadIni()
	    {
	      try
	      {
	        this.ReadSections(this.OpenReader());
	      }
	      catch (UnsupportedEncodingException)
	      {
	        this.ReadSections(this.OpenReader());
	      }
	    }

	    private InputStreamReader OpenReader()
	    {
	      if (this.ContentBytes == null)
	        return new InputStreamReader((InputStream) new FileInputStream(this.FilePath), CharsetName);
	      return new InputStreamReader((InputStream) new ByteArrayInputStream(this.ContentBytes), CharsetName);
	    }

	    /// <summary>
	    /// Searches only the first section named OB and the first entry keyed Begriff; a missing
	    /// section and a missing key both give "", so an empty stored value looks the same as an
	    /// absent one.
	    /// </summary>
	    public virtual string getValue(string OB, string Begriff)
	    {
	      for (int index = 0; index < this.Sections.size(); ++index)
	      {
	        IniSection ds = (IniSection) this.Sections.elementAt(index);
	        if (String.instancehelper_equals(ds.Name, (object) OB))
	        {
	          for (int elementIndex = 0; elementIndex < ds.Entries.size(); ++elementIndex)
	          {
	            IniEntry ds_1 = (IniEntry) ds.Entries.elementAt(elementIndex);
	            if (String.instancehelper_equals(ds_1.Key, (object) Begriff))
	              return ds_1.Value;
	          }
	          return "";
	        }
	      }
	      return "";
	    }

	    /// <summary>
	    /// Lines are trimmed, blank lines and lines starting with ';' are dropped, and any other
	    /// line not starting with '[' is split into key and value.
	    /// </summary>
	    private void ReadSections(InputStreamReader inputstreamreader)
	    {
	      this.Sections = new Vector();
	      BufferedReader bufferedReader = new BufferedReader((Reader) inputstreamreader);
	      string line;
	      while ((line = bufferedReader.readLine()) != null)
	      {
	        line = String.instancehelper_trim(line);
	        if (String.instancehelper_equals(line, (object) ""))
	          continue;
	        if (String.instancehelper_startsWith(line, ";"))
	          continue;
	        // The name is the text between the first '[' and the next ']', so "[net]" gives "net",
	        // and a header with no ']' gets an empty name.
	        if (String.instancehelper_startsWith(line, "["))
	        {
	          line = this.SubstringAfter(line, "[");
	          line = this.SubstringBefore(line, "]");
	          IniSection section = new IniSection(this, line);
	          this.Sections.addElement((object) section);
	          continue;
	        }
	        // The split is at the first '=' and only the whole line was trimmed, so "a = b=c"
	        // gives key "a " and value " b=c"; a line with no '=' gives "" for both.
	        string key = this.SubstringBefore(line, "=");
	        string value = this.SubstringAfter(line, "=");
	        // The entry goes to the most recently read section, so a key line must come after at
	        // least one header.
	        IniEntry ds = new IniEntry(this, key, value);
	        ((IniSection) this.Sections.lastElement()).Entries.addElement((object) ds);
	      }
	      bufferedReader.close();
	    }

	    /// <summary>
	    /// Returns the text after the first occurrence of s2, or "" when s2 is absent;
	    /// SubstringBefore mirrors this for the text before it.
	    /// </summary>
	    internal virtual string SubstringAfter(string s1, string s2)
	    {
	      if (String.instancehelper_indexOf(s1, s2) != -1)
	        return String.instancehelper_substring(s1, String.instancehelper_indexOf(s1, s2) + String.instancehelper_length(s2));
	      return "";
	    }

	    internal virtual string SubstringBefore(string s1, string s2)
	    {
	      if (String.instancehelper_indexOf(s1, s2) != -1)
	        return String.instancehelper_substring(s1, 0, String.instancehelper_indexOf(s1, s2));
	      return "";
	    }

	    /// <summary>
	    /// Writes each section as a bracketed header, then its key=value lines, then a blank line;
	    /// comment and blank lines dropped while loading are not written back.
	    /// </summary>
	    public virtual void saveIni()
	    {
	      PrintStream printStream;
	      try
	      {
	        printStream = new PrintStream((OutputStream) new FileOutputStream(this.FilePath), true, CharsetName);
	      }
	      catch (UnsupportedEncodingException ex1)
	      {
	        try
	        {
	          printStream = new PrintStream((OutputStream) new FileOutputStream(this.FilePath), true, CharsetName);
	        }
	        catch (UnsupportedEncodingException)
	        {
	          throw new RuntimeException(IniFile.Texts[3], ex1);
	        }
	      }
	      for (int index1 = 0; index1 < this.Sections.size(); ++index1)
	      {
	        IniSection ds = (IniSection) this.Sections.elementAt(index1);
	        printStream.println(new StringBuilder().append("[").append(ds.Name).append("]").toString());
	        for (int index2 = 0; index2 < ds.Entries.size(); ++index2)
	        {
	          IniEntry ds_1 = (IniEntry) ds.Entries.elementAt(index2);
	          printStream.println(new StringBuilder().append(ds_1.Key).append("=").append(ds_1.Value).toString());
	        }
	        printStream.println("");
	      }
	      printStream.close();
	    }

	    /// <summary>
	    /// Overwrites the first matching entry, else appends an entry to the first section named
	    /// OB, else appends a new section holding only this entry.
	    /// </summary>
	    public virtual void setValue(string OB, string Begriff, string Eintrag)
	    {
	      for (int index = 0; index < this.Sections.size(); ++index)
	      {
	        IniSection ds1 = (IniSection) this.Sections.elementAt(index);
	        if (String.instancehelper_equals(ds1.Name, (object) OB))
	        {
	          for (int elementIndex = 0; elementIndex < ds1.Entries.size(); ++elementIndex)
	          {
	            IniEntry ds2 = (IniEntry) ds1.Entries.elementAt(elementIndex);
	            if (String.instancehelper_equals(ds2.Key, (object) Begriff))
	            {
	              ds2.Value = Eintrag;
	              return;
	            }
	          }
	          IniEntry ds3 = new IniEntry(this, Begriff, Eintrag);
	          ds1.Entries.addElement((object) ds3);
	          return;
	        }
	      }
	      IniSection ds4 = new IniSection(this, OB);
	      IniEntry ds5 = new IniEntry(this, Begriff, Eintrag);
	      ds4.Entries.addElement((object) ds5);
	      this.Sections.addElement((object) ds4);
	    }

	    public IniFile() : base()
	    {
	      this.FilePath = "";
	      this.ContentBytes = null;
	      this.Sections = new Vector();
	    }

	    /// <summary>
	    /// Clearing ContentBytes makes OpenReader read this file rather than an array given
	    /// earlier.
	    /// </summary>
	    public virtual void loadIni(string file)
	    {
	      this.FilePath = file;
	      this.ContentBytes = null;
	      this.loadIni();
	    }

	    /// <summary>
	    /// Loading from bytes clears FilePath, so a later save needs saveIni(string) to name a
	    /// destination.
	    /// </summary>
	    public virtual void loadIni(byte[] bytes)
	    {
	      this.FilePath = "";
	      this.ContentBytes = bytes;
	      this.loadIni();
	    }

	    public virtual void saveIni(string file)
	    {
	      this.FilePath = file;
	      this.saveIni();
	    }

	    /// <summary>
	    /// Stores Texts[2] for true and Texts[1] for false; getBoolValue gives true only for an
	    /// exact match with Texts[2].
	    /// </summary>
	    public virtual void setValue(string OB, string Begriff, bool Eintrag)
	    {
	      int num = Eintrag ? 1 : 0;
	      string string_1 = IniFile.Texts[1];
	      if (num != 0)
	        string_1 = IniFile.Texts[2];
	      this.setValue(OB, Begriff, string_1);
	    }

	    /// <summary>
	    /// The number is written as decimal text, so -7 is stored as "-7".
	    /// </summary>
	    public virtual void setValue(string OB, string Begriff, int Eintrag)
	    {
	      this.setValue(OB, Begriff, new StringBuilder().append("").append(Eintrag).toString());
	    }

	    public virtual void setValue(string OB, string Begriff, long Eintrag)
	    {
	      this.setValue(OB, Begriff, new StringBuilder().append("").append(Eintrag).toString());
	    }

	    public virtual bool getBoolValue(string OB, string Begriff)
	    {
	      if (String.instancehelper_equals(this.getValue(OB, Begriff), (object) IniFile.Texts[2]))
	        return true;
	      return false;
	    }

	    /// <summary>
	    /// An empty or missing value is replaced by Texts[0] before parsing; text that is not a
	    /// valid int makes the Integer constructor throw NumberFormatException.
	    /// </summary>
	    public virtual int getIntValue(string OB, string Begriff)
	    {
	      string str = this.getValue(OB, Begriff);
	      if (String.instancehelper_equals(str, (object) ""))
	        str = IniFile.Texts[0];
	      return new Integer(str).intValue();
	    }

	    public virtual long getLongValue(string OB, string Begriff)
	    {
	      string str = this.getValue(OB, Begriff);
	      if (String.instancehelper_equals(str, (object) ""))
	        str = IniFile.Texts[0];
	      return new Long(str).longValue();
	    }

	    /// <summary>
	    /// Keeps the bytes so that a following loadIni() reads them instead of a file.
	    /// </summary>
	    public IniFile(byte[] aInibytes) : base()
	    {
	      this.FilePath = "";
	      this.ContentBytes = null;
	      this.Sections = new Vector();
	      this.ContentBytes = aInibytes;
	      this.FilePath = "";
	    }
	}
}
