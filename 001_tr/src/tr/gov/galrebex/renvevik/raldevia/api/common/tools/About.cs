/*
 * Collects the main manifest attributes of JAR files listed on a class path into one static map,
 * then renders that map as plain text, as HTML, or as a read-only Swing pane or information
 * dialog. Listing runs from listAllInDefualtClassPath or listAllInClassPath, through
 * extendedListAllInClassPathForElement, to toModuleInfoWithPathElement, which opens each path as a
 * JarFile and wraps its main attributes in a ModuleInfo. The rendering methods only read the map,
 * so they return empty bodies until a listing call has stored entries. Labels, markup and
 * attribute names come from index-addressed string tables that each class fills in its static
 * constructor.
 */
using ikvm.@internal;
using IKVM.Runtime;
using java.awt;
using java.io;
using java.lang;
using java.util;
using java.util.jar;
using javax.swing;
using org.slf4j;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.tools
{
	public class About : Object
	{
		/// <summary>
		/// Keeps the module name and six manifest attribute values; Attributes.getValue returns
		/// null for an absent attribute, so any of the six fields may be null, and the formatters
		/// skip null ones.
		/// </summary>
		public class ModuleInfo : Object
		{
			internal string specTitle;

			internal string specVendor;

			internal string specVersion;

			internal string implTitle;

			internal string implVendor;

			internal string implVersion;

			internal string moduleName;

			/// <summary>
			/// Filled once by the static constructor; the constructor and formatters address
			/// entries by fixed index, so reordering the array changes which attribute is read or
			/// which label is printed.
			/// </summary>
			private static string[] strings;

			/// <summary>
			/// Has no body, but a call still runs the static constructor first, which fills strings
			/// before any other member uses it.
			/// </summary>
			public static void EnsureLoaded()
			{
			}

			/// <summary>
			/// The first argument becomes moduleName, not a path; the manifest must not be null,
			/// because each field is read from it with no check.
			/// </summary>
			internal ModuleInfo(string pathElements, Attributes manifest)
			{
				moduleName = pathElements;
				specTitle = manifest.getValue(strings[22]);
				specVendor = manifest.getValue(strings[18]);
				specVersion = manifest.getValue(strings[19]);
				implTitle = manifest.getValue(strings[21]);
				implVendor = manifest.getValue(strings[17]);
				implVersion = manifest.getValue(strings[20]);
			}

			/// <summary>
			/// Starts with a prefix and the module name, then adds separator, label and value for
			/// each non-null field in the order specVendor, specTitle, specVersion, implVendor,
			/// implTitle, implVersion; for example, if only specVersion and implVersion are set,
			/// the result is prefix, name, then two separator-label-value groups.
			/// </summary>
			public override string toString()
			{
				string text = new StringBuilder().append(strings[3]).append(moduleName).toString();
				string text2 = strings[7];
				if (specVendor != null)
				{
					text = new StringBuilder().append(text).append(text2).append(strings[1]).append(specVendor)
						.toString();
				}
				if (specTitle != null)
				{
					text = new StringBuilder().append(text).append(text2).append(strings[6]).append(specTitle)
						.toString();
				}
				if (specVersion != null)
				{
					text = new StringBuilder().append(text).append(text2).append(strings[2]).append(specVersion)
						.toString();
				}
				if (implVendor != null)
				{
					text = new StringBuilder().append(text).append(text2).append(strings[0]).append(implVendor)
						.toString();
				}
				if (implTitle != null)
				{
					text = new StringBuilder().append(text).append(text2).append(strings[4]).append(implTitle)
						.toString();
				}
				if (implVersion != null)
				{
					text = new StringBuilder().append(text).append(text2).append(strings[5]).append(implVersion)
						.toString();
				}
				return text;
			}

			/// <summary>
			/// Uses the same field order and null skipping as toString, but wraps each present
			/// field as text, strings[12], label, text2, value, text3, puts the module name in a
			/// header, and closes the whole block with strings[9]; the implTitle label here is
			/// strings[13], while toString uses strings[4].
			/// </summary>
			public virtual string toStringAsHtml()
			{
				string text = strings[15];
				string text2 = strings[11];
				string text3 = strings[8];
				string text4 = strings[14];
				text4 = new StringBuilder().append(text4).append(strings[10]).append(moduleName)
					.append(strings[16])
					.toString();
				if (specVendor != null)
				{
					text4 = new StringBuilder().append(text4).append(text).append(strings[12]).append(strings[1])
						.append(text2)
						.append(specVendor)
						.append(text3)
						.toString();
				}
				if (specTitle != null)
				{
					text4 = new StringBuilder().append(text4).append(text).append(strings[12]).append(strings[6])
						.append(text2)
						.append(specTitle)
						.append(text3)
						.toString();
				}
				if (specVersion != null)
				{
					text4 = new StringBuilder().append(text4).append(text).append(strings[12]).append(strings[2])
						.append(text2)
						.append(specVersion)
						.append(text3)
						.toString();
				}
				if (implVendor != null)
				{
					text4 = new StringBuilder().append(text4).append(text).append(strings[12]).append(strings[0])
						.append(text2)
						.append(implVendor)
						.append(text3)
						.toString();
				}
				if (implTitle != null)
				{
					text4 = new StringBuilder().append(text4).append(text).append(strings[12]).append(strings[13])
						.append(text2)
						.append(implTitle)
						.append(text3)
						.toString();
				}
				if (implVersion != null)
				{
					text4 = new StringBuilder().append(text4).append(text).append(strings[12]).append(strings[5])
						.append(text2)
						.append(implVersion)
						.append(text3)
						.toString();
				}
				string result = new StringBuilder().append(text4).append(strings[9]).toString();
				return result;
			}

			public virtual string getModulName()
			{
				return moduleName;
			}

			public virtual string getSpecTitle()
			{
				return specTitle;
			}

			public virtual string getSpecVendor()
			{
				return specVendor;
			}

			public virtual string getSpecVersion()
			{
				return specVersion;
			}

			public virtual string getImpTitle()
			{
				return implTitle;
			}

			public virtual string getImpVendor()
			{
				return implVendor;
			}

			public virtual string getImpVersion()
			{
				return implVersion;
			}

			/// <summary>
			/// XORs each character with a key that cycles through five values by position, with i %
			/// 5 choosing the key; for example, position 7 gives 7 % 5 = 2 and key 10. The result
			/// is interned, so equal results share one instance.
			/// </summary>
			private static string decode(string text)
			{
				char[] chars = text.ToCharArray();
				for (int i = 0; i < chars.Length; i++)
				{
					int key;
					switch (i % 5)
					{
					case 0:
						key = 84;
						break;
					case 1:
						key = 89;
						break;
					case 2:
						key = 10;
						break;
					case 3:
						key = 40;
						break;
					default:
						key = 11;
						break;
					}
					chars[i] = (char)(chars[i] ^ key);
				}
				return String.instancehelper_intern(new string(chars));
			}

			static ModuleInfo()
			{
				strings = new string[]
				{
					decode("\u0015)zDb78~Ad:yZZd0,iMytc*"),
					decode("\u0007)oK+\u0004+eL~7<x\u00081t"),
					decode("\u0007)oK+\u0002<x[b;7*\u0012+"),
					decode("\u00196n]gt"),
					decode("\u0015)zDb78~Ad:y0"),
					decode("\u0015)zDb78~Ad:y\\My'0eF+ny"),
					decode("\u0007)oK+ny"),
					decode("^y*\u0008+ty"),
					decode("hv~L5hv~Z5"),
					decode("^e%\\j65o\u0016"),
					decode("h-x\u00167 =*Kd8*zIeij*\u0008+h04\u0014ij"),
					decode("hvh\u00167{-n\u00167 =4\u0008"),
					decode("h;4"),
					decode("\u0015)zDb78~Ad:y0\u0008"),
					decode("h-kJg1yhGy0<x\u0015;t.cL\u007F<d(\u0019;d|(\u0016"),
					decode("^e~Z5te~L+#0n\\cij:\u00167{-n\u0016+h-n\u0008|==~@6el:\u0008+"),
					decode("hvh\u00167{04\u0008+hv~L5hv~Z5"),
					decode("\u001D4zDn9<d\\j 0eF&\u0002<dLd&"),
					decode("\u0007)oKb20iI\u007F=6d\u0005]17nGy"),
					decode("\u0007)oKb20iI\u007F=6d\u0005]1+yAd:"),
					decode("\u001D4zDn9<d\\j 0eF&\u0002<x[b;7"),
					decode("\u001D4zDn9<d\\j 0eF&\00~Dn"),
					decode("\u0007)oKb20iI\u007F=6d\u0005_=-fM")
				};
			}
		}

		/// <summary>
		/// Receives warnings for path elements or classes that could not be read; listing and
		/// version lookup log these warnings and do not throw.
		/// </summary>
		private static Logger logger;

		/// <summary>
		/// Maps each path element to its ModuleInfo in a TreeMap ordered by
		/// CaseInsensitiveComparer, so every rendering lists modules in that order; listing the
		/// same path again replaces the earlier entry.
		/// </summary>
		private static Map modules;

		private static string[] strings;

		public static void EnsureLoaded()
		{
		}

		public static void listAllInClassPath(string[] pathElements)
		{
			listAllInClassPath(pathElements, false);
		}

		/// <summary>
		/// On the first element for which isSystemPath is true, the method returns and does not
		/// just skip that element: for [a.jar, system.jar, b.jar] with filterSun set, only a.jar is
		/// listed. A null array throws at Length.
		/// </summary>
		public static void listAllInClassPath(string[] pathElements, bool filterSun)
		{
			for (int i = 0; i < pathElements.Length; i++)
			{
				string text = pathElements[i];
				if (filterSun && isSystemPath(text))
				{
					return;
				}
				extendedListAllInClassPathForElement(text);
			}
		}

		/// <summary>
		/// Reads the system property named by strings[5]; if that property is unset or empty, no
		/// path counts as a system path, and otherwise a path counts if it contains the property
		/// value as a substring.
		/// </summary>
		private static bool isSystemPath(string str)
		{
			string property = java.lang.System.getProperty(strings[5]);
			if (property == null || String.instancehelper_equals(property, ""))
			{
				return false;
			}
			return str.Contains(property);
		}

		/// <summary>
		/// toModuleInfoWithPathElement already logs failures and returns null, so only readable
		/// jars reach the map; this catch covers failures raised later. An exception that
		/// ByteCodeHelper cannot map to a Java Exception is rethrown unchanged.
		/// </summary>
		private static void extendedListAllInClassPathForElement(string pathElement)
		{
			try
			{
				ModuleInfo moduleInfo = toModuleInfoWithPathElement(pathElement);
				if (moduleInfo != null)
				{
					modules.put(pathElement, moduleInfo);
				}
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				logger.warn(new StringBuilder().append(strings[8]).append(pathElement).append(strings[7])
					.append(Throwable.instancehelper_getMessage(ex2))
					.toString());
			}
		}

		/// <summary>
		/// Uses the manifest attribute named by strings[9] as the module name and falls back to the
		/// file name when that attribute is absent or blank after trim; for example, lib/foo.jar
		/// without it becomes foo.jar. Failures such as a missing file or a non-JAR file are
		/// logged, and the method returns null.
		/// </summary>
		public static ModuleInfo toModuleInfoWithPathElement(string pathElement)
		{
			try
			{
				File file = new File(pathElement);
				JarFile jarFile = new JarFile(file);
				Attributes mainAttributes = jarFile.getManifest().getMainAttributes();
				string text = mainAttributes.getValue(strings[9]);
				if (text == null || String.instancehelper_equals(String.instancehelper_trim(text), ""))
				{
					text = file.getName();
				}
				return new ModuleInfo(text, mainAttributes);
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				logger.warn(new StringBuilder().append(strings[8]).append(pathElement).append(strings[7])
					.append(Throwable.instancehelper_getMessage(ex2))
					.toString());
				return null;
			}
		}

		/// <summary>
		/// Reads the implementation version from the manifest of the class's package; a null
		/// version gives defaultValue, and a failure during lookup is logged and also gives
		/// defaultValue.
		/// </summary>
		private static string getVersionString(Class aClass, string defaultValue)
		{
			try
			{
				string implementationVersion = aClass.getPackage().getImplementationVersion();
				if (implementationVersion != null)
				{
					return implementationVersion;
				}
				return defaultValue;
			}
			catch (System.Exception ex)
			{
				Exception ex2 = ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				logger.warn(new StringBuilder().append(strings[19]).append(aClass).append(strings[7])
					.append(Throwable.instancehelper_getMessage(ex2))
					.toString());
				return defaultValue;
			}
		}

		/// <summary>
		/// The key must be present in modules; for an unknown key, get returns null and the call on
		/// it throws.
		/// </summary>
		private static string getInformationForModule(string str)
		{
			return ((ModuleInfo)modules.get(str)).toString();
		}

		/// <summary>
		/// Wraps each module's HTML in strings[1] and strings[0] and a newline, in map order; an
		/// empty map gives an empty string.
		/// </summary>
		public static string getModuleInformationBodyAsHtml()
		{
			string result = "";
			Iterator iterator = modules.keySet().iterator();
			while (iterator.hasNext())
			{
				string text = (string)iterator.next();
				string informationHtmlForModule = getInformationHtmlForModule(text);
				result = new StringBuilder().append(result).append(strings[1]).append(informationHtmlForModule)
					.append(strings[0])
					.append("\n")
					.toString();
			}
			return result;
		}

		private static string getInformationHtmlForModule(string str)
		{
			return ((ModuleInfo)modules.get(str)).toStringAsHtml();
		}

		/// <summary>
		/// Puts the module body between the opening strings[11] and the closing strings[10], so
		/// callers get one complete fragment.
		/// </summary>
		public static string getModuleInformationsAsHtml()
		{
			string text = strings[11];
			string moduleInformationBodyAsHtml = getModuleInformationBodyAsHtml();
			return new StringBuilder().append(text).append(moduleInformationBodyAsHtml).append(strings[10])
				.toString();
		}

		/// <summary>
		/// The content type is set before the text because setContentType installs a new editor kit
		/// and document, so text set earlier would be lost or parsed under the old type; the pane
		/// is transparent, read-only and 500 by 300 pixels preferred size.
		/// </summary>
		private static JEditorPane getOneJEditorPane(string text)
		{
			JEditorPane val = new JEditorPane();
			val.setOpaque(false);
			val.setContentType(strings[17]);
			val.setPreferredSize(new Dimension(500, 300));
			val.setText(text);
			val.setEditable(false);
			return val;
		}

		public static JEditorPane getAllModulInfosAsJEditorPane()
		{
			string moduleInformationsAsHtml = getModuleInformationsAsHtml();
			return getOneJEditorPane(moduleInformationsAsHtml);
		}

		private static string decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 65;
					break;
				case 1:
					key = 66;
					break;
				case 2:
					key = 101;
					break;
				case 3:
					key = 41;
					break;
				default:
					key = 49;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return String.instancehelper_intern(new string(chars));
		}

		/// <summary>
		/// Runs once, before the first use of any static member, so strings, logger and modules
		/// exist before any listing or rendering method runs.
		/// </summary>
		static About()
		{
			strings = new string[]
			{
				decode("^y~C88Kf8{_n8+Ge\u007F|Rl8;Wguvk"),
				decode("}6\u0017\u0017\r5&[#"),
				decode("} \u0017\u0017"),
				decode("}!\0GE$0[\u0015S(%[\u0015S\u007F\u0001\0[E($\u000CJP5+\nG\u0011\07\u0011A^3+\u0011P\u0011}m\u0007\u0017\rn \u000CN\u000F}m\u0006L_5'\u0017\u0017\r#0["),
				decode("\u0003j5L+1jL]"),
				decode("kmI\u0016;b"),
				decode("\u0015'\u0016]"),
				decode("a\u0007\u0017[^3x"),
				decode("\u0002#\u000BG^5b,GB1'\u0006]\u0011\u000B#\u0017\tw(.\0\u0013\u0011"),
				decode("^jF\u0011*$\u001d(B$!Nm\u0017(.4m|"),
				decode("}m\u0011HS-'[#"),
				decode("K~\u0011HS-'EK^3&\0[\u000Cqb\u0012@U5*X\u001E\u0001qb["),
				decode("^j"),
				decode("}!\0GE$0[\u0015S(%[\u0015S\u007F"),
				decode("^jF\u0011*$\u001d(B$!Nm\u0017r+/}mrxkC55~Yy"),
				decode("^j\u001a\u00114.-rJp'wQ\u0004/`"),
				decode("^jF\u0011r+/}mrxkC55\u0012Ck"),
				decode("^jF\u0011(*$6Dl&3Rywy"),
				decode("\0 \n\\E"),
				decode("\u0002#\u000BG^5b,GB1'\u0006]\u0011\u000C-\u0001\\]$b&EP21_")
			};
			logger = LoggerFactory.getLogger(ClassLiteral<About>.Value);
			modules = new TreeMap(new CaseInsensitiveComparer());
		}

		/// <summary>
		/// Reads the class path from the system property named by strings[15] and splits it on
		/// semicolons whatever the platform; when the property is missing or blank, the method only
		/// logs a warning and lists nothing.
		/// </summary>
		public static void listAllInDefualtClassPath()
		{
			string property = java.lang.System.getProperty(strings[15]);
			if (property == null || String.instancehelper_equals(String.instancehelper_trim(property), ""))
			{
				logger.warn(strings[16]);
			}
			else
			{
				listAllInClassPath(String.instancehelper_split(property, ";"));
			}
		}

		/// <summary>
		/// Falls back to strings[6] when the class's package carries no implementation version.
		/// </summary>
		public static string getVersionInfo(Class aClass)
		{
			return getVersionString(aClass, strings[6]);
		}

		/// <summary>
		/// Concatenates each module's toString followed by a newline, in map order; before any
		/// listing it returns an empty string.
		/// </summary>
		public static string getModuleInformations()
		{
			Iterator iterator = modules.keySet().iterator();
			string text = "";
			while (iterator.hasNext())
			{
				string text2 = (string)iterator.next();
				string informationForModule = getInformationForModule(text2);
				text = new StringBuilder().append(text).append(informationForModule)
					.append("\n")
					.toString();
			}
			return text;
		}

		/// <summary>
		/// Each comma in caName is replaced with strings[4] before the name goes between strings[3]
		/// and strings[2], and this header is placed in front of the module HTML.
		/// </summary>
		public static JEditorPane getAllModulInfosAsJEditorPaneWithAuthorityInfo(string caName)
		{
			caName = String.instancehelper_replaceAll(caName, ",", strings[4]);
			string text = new StringBuilder().append(strings[3]).append(caName).append(strings[2])
				.toString();
			text = new StringBuilder().append(text).append(getModuleInformationsAsHtml()).toString();
			return getOneJEditorPane(text);
		}

		/// <summary>
		/// Builds a header from the product name, a space and the package version of versionClass,
		/// then the caName block as in the one-argument overload, followed by the module HTML.
		/// </summary>
		public static JEditorPane getAllModulInfosAsJEditorPaneWithAuthorityInfo(string caName, string productName, Class versionClass)
		{
			string versionString = getVersionString(versionClass, strings[6]);
			caName = String.instancehelper_replaceAll(caName, ",", strings[4]);
			string text = new StringBuilder().append(strings[13]).append(productName).append(" ")
				.append(versionString)
				.append(strings[14])
				.toString();
			text = new StringBuilder().append(text).append(strings[12]).append(caName).append(strings[2])
				.toString();
			text = new StringBuilder().append(text).append(getModuleInformationsAsHtml()).toString();
			return getOneJEditorPane(text);
		}

		/// <summary>
		/// Wraps the module pane in a scroll pane and shows it in a modal information dialog titled
		/// strings[18]; aParent positions the dialog, and the call returns only after the user
		/// closes it.
		/// </summary>
		public static void tumModulBilgileriniDialogdaGoster(JComponent aParent)
		{
			JScrollPane val = new JScrollPane(getAllModulInfosAsJEditorPane());
			JOptionPane.showMessageDialog(aParent, val, strings[18], JOptionPane.INFORMATION_MESSAGE, null);
		}

		public About()
		{
		}
	}
}
