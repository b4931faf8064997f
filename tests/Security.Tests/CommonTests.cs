using System;
using System.IO;
using System.Linq;
using System.Reflection;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.bundle;
using tr.gov.galrebex.renvevik.raldevia.api.common.tools;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using Xunit;

namespace Security.Tests
{
	/// <summary>Jobs of api.common: INI files, message bundles, OID text, stream/file helpers, MultiMap.</summary>
	public class CommonTests
	{
		private static string TempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "common-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void Ini_WritesFileAndReadsItBack()
		{
			string path = Path.Combine(TempDir(), "settings.ini");
			Ini ini = new Ini(path);
			ini.addSection("database", "connection settings");
			ini.setStringProperty("database", "host", "127.0.0.1", "server address");
			ini.setIntegerProperty("database", "port", 1521, null);
			ini.setLongProperty("database", "timeout", 30000L, null);
			ini.setBooleanProperty("database", "ssl", true, null);
			ini.setStringProperty("paths", "archive", "/var/archive", null);
			Assert.True(ini.save());

			Ini back = new Ini(path);
			Assert.Equal(new[] { "database", "paths" }, back.getAllSectionNames());
			Assert.Equal("127.0.0.1", back.getStringProperty("database", "host"));
			Assert.Equal(1521, back.getIntegerProperty("database", "port").intValue());
			Assert.Equal(30000L, back.getLongValue("database", "timeout"));
			Assert.True(back.getBooleanProperty("database", "ssl").booleanValue());
			Assert.Equal(new[] { "host", "port", "timeout", "ssl" }, back.getPropertyNames("database"));
			Assert.Equal("/var/archive", back.getProperties("paths").getProperty("archive"));
		}

		[Fact]
		public void Ini_MissingSectionOrBadNumber_GivesNoValue()
		{
			string path = Path.Combine(TempDir(), "partial.ini");
			Ini ini = new Ini(path);
			ini.setStringProperty("main", "count", "twelve", null);
			ini.save();

			Ini back = new Ini(path);
			Assert.Null(back.getStringProperty("absent", "count"));
			Assert.Null(back.getPropertyNames("absent"));
			Assert.Null(back.getProperties("absent"));
			Assert.Equal(-1L, back.getLongValue("absent", "count"));
			Assert.Null(back.getIntegerProperty("main", "count"));
			Assert.Null(back.getStringProperty("main", "absent"));
		}

		[Fact]
		public void Ini_ReadsCommentsAndRemovesEntries()
		{
			string path = Path.Combine(TempDir(), "edit.ini");
			File.WriteAllText(path, "; general\n[general]\n# the name\nname = first\nlevel=3\n\n[other]\nx=1\n");
			Ini ini = new Ini(path);
			Assert.Equal("first", ini.getValue("general", "name"));
			ini.removeProperty("general", "level");
			ini.removeSection("other");
			ini.saveIni();

			Ini back = new Ini(path);
			Assert.Equal(new[] { "general" }, back.getAllSectionNames());
			Assert.Equal(new[] { "name" }, back.getPropertyNames("general"));
			Assert.Equal("first", back.getStringProperty("general", "name"));
		}

		private sealed class Recorder : java.lang.Object, I18nSettings.LocaleChangeListener
		{
			public java.util.Locale Seen;
			public void localeChanged(java.util.Locale l) { Seen = l; }
		}

		[Fact]
		public void I18nSettings_TellsListenersAndRefusesNullListener()
		{
			var recorder = new Recorder();
			I18nSettings.addLocaleSetListener(recorder);
			I18nSettings.setLocale(new java.util.Locale("tr", "TR"));
			Assert.Equal("tr_TR", recorder.Seen.toString());
			I18nSettings.setLocale(null);
			Assert.Equal("tr_TR", I18nSettings.getLocale().toString());
			Assert.Throws<RALDEVIARuntimeException>(() => I18nSettings.addLocaleSetListener(null));
			I18nSettings.setLocale(java.util.Locale.US);
		}

		[Fact]
		public void OIDUtil_ParsesAndJoinsObjectIdentifiers()
		{
			int[] oid = OIDUtil.parse("1.2.840.113549.1.1.11");
			Assert.Equal(new[] { 1, 2, 840, 113549, 1, 1, 11 }, oid);
			Assert.Equal("1.2.840.113549.1.1.11", OIDUtil.concat(oid));
			Assert.Equal(oid, OIDUtil.fromURN(OIDUtil.toURN(oid)));
			Assert.Throws<java.lang.NumberFormatException>(() => OIDUtil.parse("1.2.x"));
		}

		[Fact]
		public void StreamUtil_ReadsAndCopiesWholeStreams()
		{
			byte[] data = new byte[40000];
			new Random(7).NextBytes(data);
			Assert.Equal(data, StreamUtil.readAll(new java.io.ByteArrayInputStream(data)));

			var sink = new java.io.ByteArrayOutputStream();
			StreamUtil.copy(new java.io.ByteArrayInputStream(data), sink);
			Assert.Equal(data, sink.toByteArray());
		}

		[Fact]
		public void FileUtil_CopiesAndMovesFiles()
		{
			string dir = TempDir();
			string source = Path.Combine(dir, "a.bin");
			byte[] data = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
			File.WriteAllBytes(source, data);

			FileUtil.copy(new java.io.File(source), new java.io.File(Path.Combine(dir, "b.bin")));
			Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "b.bin")));

			FileUtil.move(new java.io.File(source), new java.io.File(Path.Combine(dir, "c.bin")));
			Assert.False(File.Exists(source));
			Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "c.bin")));

			Assert.Throws<java.io.FileNotFoundException>(() => FileUtil.copy(new java.io.File(Path.Combine(dir, "none.bin")), new java.io.File(Path.Combine(dir, "d.bin"))));
		}

		[Fact]
		public void PathUtil_PutsInSetVariablesAndKeepsUnsetOnes()
		{
			// PATH is always set; setting a variable here, beside tests that read the environment, can crash the process.
			Assert.Equal(Environment.GetEnvironmentVariable("PATH") + "/%PATHUTIL_TEST_UNSET%/crl", PathUtil.getRawPath("%PATH%/%PATHUTIL_TEST_UNSET%/crl"));
		}

		[Fact]
		public void MultiMap_CollectsValuesPerKey()
		{
			var map = new MultiMap();
			map.insert("issuer", "ca1");
			map.insert("issuer", "ca2");
			map.insert("subject", "user");
			Assert.Equal(2, map.size());
			Assert.Equal(new object[] { "ca1", "ca2" }, ((java.util.List)map.get("issuer")).toArray());
			Assert.Equal(new object[] { "user" }, ((java.util.List)map.get("subject")).toArray());
		}
	}

	[CollectionDefinition("CommonSerial", DisableParallelization = true)]
	public class WorkingDirectoryCollection
	{
	}

	/// <summary>
	/// Jobs that change process-wide state (the working directory, GenelDil's current language),
	/// so they run alone.
	/// </summary>
	[Collection("CommonSerial")]
	public class CommonSerialTests
	{
		private static string ContentOf(java.util.ListResourceBundle bundle, string key)
		{
			return (string)bundle.getContents().First(pair => (string)pair[0] == key)[1];
		}

		[Fact]
		public void GenelDil_LooksUpMessagesInTurkishAndEnglish()
		{
			var tr = new GenelBundle_tr();
			var en = new GenelBundle_en();
			// a message key (read from GenelDil's own key properties) whose two texts differ
			string key = typeof(GenelDil).GetProperties(BindingFlags.Public | BindingFlags.Static)
				.Where(p => p.PropertyType == typeof(string) && p.GetIndexParameters().Length == 0)
				.Select(p => (string)p.GetValue(null))
				.First(k => k != null
					&& tr.getContents().Any(pair => (string)pair[0] == k) && en.getContents().Any(pair => (string)pair[0] == k)
					&& ContentOf(tr, k).Length > 0 && ContentOf(en, k).Length > 0 && ContentOf(tr, k) != ContentOf(en, k));

			GenelDil.setDil("tr");
			Assert.Equal("tr", GenelDil.getMDil());
			Assert.Equal(ContentOf(tr, key), GenelDil.mesaj(key));
			GenelDil.setDil("en");
			Assert.Equal(ContentOf(en, key), GenelDil.mesaj(key));
		}

		[Fact]
		public void GenelDil_UnknownKey_ReturnsMarkedCode()
		{
			GenelDil.setDil("en");
			string text = GenelDil.mesaj("no.such.message.key");
			Assert.EndsWith("no.such.message.key", text);
			Assert.EndsWith("no.such.message.key", GenelDil.mesaj("no.such.message.key", new[] { "x" }));
		}

		[Fact]
		public void Ini_Main_WritesItsSampleFile()
		{
			string dir = Path.Combine(Path.GetTempPath(), "inimain-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string saved = Environment.CurrentDirectory;
			// main writes its sample file into the working directory
			Environment.CurrentDirectory = dir;
			try
			{
				Ini.main(new string[0]);
			}
			finally
			{
				Environment.CurrentDirectory = saved;
			}
			string written = Directory.GetFiles(dir).Single();
			Ini back = new Ini(written);
			Assert.Equal(2, back.getTotalSections());
			// one of the sample's values is the integer 1521
			Assert.Contains(back.getAllSectionNames(), s => back.getPropertyNames(s).Any(p => back.getStringProperty(s, p) == "1521"));
		}
	}
}
