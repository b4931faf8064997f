/*
 * Defines a fixed set of 34 configuration tag constants as a Java-style enum built on the IKVM
 * java.lang.Enum base, where each constant carries an enum name, an ordinal and a separate tag
 * string read through getTagName. The static constructor runs in three steps. It first turns a
 * table of encoded strings into plain text through Decode and KeyAt, then builds every constant
 * from two entries of that table, then gathers the constants in ordinal order into allValues.
 * values and valueOf give Java-style lookup over that set, while the upper-case static properties
 * hand the same instances to .NET callers. The nested __Enum repeats the names in the same order,
 * so its numeric values line up with the ordinals.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration {
	/// <summary>
	/// The Modifiers and Signature attributes record the Java-side view of this type for the IKVM
	/// runtime, so they must stay consistent with the fields and constructor below.
	/// </summary>
	[Serializable]
	[Signature("Ljava/lang/Enum<Ltr/gov/galrebex/renvevik/raldevia/api/infra/ocsp/configuration/OcspConfigTags;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class OcspConfigTags : java.lang.Enum {
		#region Fields
		/// <summary>
		/// Each of these fields is assigned exactly once, in the static constructor, and is read
		/// back through the matching upper-case property further down.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags RootTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags ConfigTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags ConfigNameTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SignCertsTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SignCertTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags EncrCertTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags PreferredSignAlgTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SupportedSignAlgsTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SupportedSignAlgTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SignersTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags ResponsibleCAsTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags DbProviderTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags UserNameTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags PasswordTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags ViewNameTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SignCheckTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags HmacTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags DbPropertiesTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags IsRaldevia20Tag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags CrlProviderTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags CrlAddressPathTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags PeriodTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags ResponsibleCaTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags NameTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags CaCertificateTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags StatusProvidersTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SignerTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags DecryptorTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags KeyLabelTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SlotNoTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags CardTypeTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags PinTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags SessionPoolTag;
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		internal static OcspConfigTags UrlTag;
		
		/// <summary>
		/// Set only by the constructor and returned by getTagName; it comes from a different texts
		/// slot than the enum name passed to the base class, so name() and getTagName() are
		/// separate values.
		/// </summary>
		private string tagName;
		
		/// <summary>
		/// Kept private and in ordinal order, with index 0 holding RootTag and index 33 holding
		/// UrlTag; callers only ever receive copies of it through values.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static OcspConfigTags[] allValues;
		
		public static int Count;
		
		/// <summary>
		/// Filled once with decoded strings. The constants below pick their name and tag by index,
		/// and those indices do not follow table order, so inserting or removing an entry shifts
		/// the text that every later index points to.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;
		#endregion
		
		#region Methods
		/// <summary>
		/// The order of the steps matters: texts must exist before any constant reads from it, and
		/// allValues must be built after every field is assigned, or it would capture nulls.
		/// </summary>
		static OcspConfigTags()
		{
			// Each entry goes through Decode at type initialization, so the array holds plain
			// text, not the encoded form written here.
			texts = new string[]{
				Decode("JL:,xCL/"),
				Decode("EK32vW@'%k"),
				Decode("t{\u000F"),
				Decode("id\u0002\u0003Rdp"),
				Decode("RE,4wN"),
				Decode(""),
				Decode("TZ&2w@D&"),
				Decode("NJ00jHN-#qDJ("),
				Decode("RL03pNG3/vM"),
				Decode("R]\"4lRY1/oHM&2j"),
				Decode("Q@-"),
				Decode(""),
				Decode("bf\r\u0006Pf|\u0011\u0001Mhf\r"),
				Decode("NJ00zNG%)~"),
				Decode("T[/"),
				Decode("BH %kU@%)z@]&"),
				Decode("el\0\u0012@q}\u000C\u0012"),
				Decode("B[/!}E[&3jQH7("),
				Decode(""),
				Decode("BH1$mXY&"),
				Decode("R@$.|SZ"),
				Decode(""),
				Decode("bf\r\u0006Pf$\r\u0001Td"),
				Decode(""),
				Decode("B[/0kN_*$|S"),
				Decode("QH03nN['"),
				Decode(""),
				Decode("NJ00jHN-#|S]"),
				Decode("Q[&&|S[&$jHN-!uF"),
				Decode("R@$.|S"),
				Decode(""),
				Decode(""),
				Decode(""),
				Decode("ID\"#"),
				Decode(""),
				Decode(""),
				Decode("SL00vOZ*\"uDJ\"3"),
				Decode("oh\u000E\u0005"),
				Decode("HZ&3`@;S"),
				Decode(""),
				Decode(""),
				Decode("NJ00zNG%)~OH.%"),
				Decode("OH.%"),
				Decode("QL1)vE"),
				Decode(""),
				Decode("W@&7w@D&"),
				Decode(""),
				Decode("r`\u0004\u000E\\sz"),
				Decode("NJ00|OJ1#|S]"),
				Decode("ql\u0011\tVe"),
				Decode("q`\r"),
				Decode("jl\u001A\u000CXcl\u000F"),
				Decode(""),
				Decode(""),
				Decode("EK32vQL14pDZ"),
				Decode("r`\u0004\u000E\\s"),
				Decode("NJ00zNG%)~SF,4"),
				Decode("hzN\u0005JxhNR\t"),
				Decode("SL00vOZ*\"uDJ\""),
				Decode("NJ00jHN-#|S]0"),
				Decode("R\\30vS]&$jHN-!uF"),
				Decode("bh\0\u0005Ku`\u0005\tZ`}\u0006"),
				Decode("re\u000C\u0014Wn"),
				Decode("EL 2`Q],2"),
				Decode(""),
				Decode(""),
				Decode(""),
				Decode("R\\30vS]&$jHN-!uF")
			};
			// Each call takes the enum name from one texts slot, the ordinal as a literal, and the
			// tag string from another slot; the ordinal must equal the constant's position in
			// allValues and in __Enum.
			RootTag = new OcspConfigTags(texts[56], 0, texts[64]);
			ConfigTag = new OcspConfigTags(texts[13], 1, texts[12]);
			ConfigNameTag = new OcspConfigTags(texts[41], 2, texts[22]);
			SignCertsTag = new OcspConfigTags(texts[59], 3, texts[31]);
			SignCertTag = new OcspConfigTags(texts[27], 4, texts[65]);
			EncrCertTag = new OcspConfigTags(texts[48], 5, texts[21]);
			PreferredSignAlgTag = new OcspConfigTags(texts[28], 6, texts[32]);
			SupportedSignAlgsTag = new OcspConfigTags(texts[60], 7, texts[11]);
			SupportedSignAlgTag = new OcspConfigTags(texts[67], 8, texts[30]);
			SignersTag = new OcspConfigTags(texts[20], 9, texts[47]);
			ResponsibleCAsTag = new OcspConfigTags(texts[36], 10, texts[18]);
			DbProviderTag = new OcspConfigTags(texts[1], 11, texts[44]);
			UserNameTag = new OcspConfigTags(texts[6], 12, texts[40]);
			PasswordTag = new OcspConfigTags(texts[25], 13, texts[34]);
			ViewNameTag = new OcspConfigTags(texts[45], 14, texts[5]);
			SignCheckTag = new OcspConfigTags(texts[7], 15, texts[26]);
			HmacTag = new OcspConfigTags(texts[33], 16, texts[3]);
			DbPropertiesTag = new OcspConfigTags(texts[54], 17, texts[53]);
			IsRaldevia20Tag = new OcspConfigTags(texts[38], 18, texts[57]);
			CrlProviderTag = new OcspConfigTags(texts[24], 19, texts[39]);
			CrlAddressPathTag = new OcspConfigTags(texts[17], 20, texts[35]);
			PeriodTag = new OcspConfigTags(texts[43], 21, texts[49]);
			ResponsibleCaTag = new OcspConfigTags(texts[58], 22, texts[66]);
			NameTag = new OcspConfigTags(texts[42], 23, texts[37]);
			CaCertificateTag = new OcspConfigTags(texts[15], 24, texts[61]);
			StatusProvidersTag = new OcspConfigTags(texts[9], 25, texts[23]);
			SignerTag = new OcspConfigTags(texts[29], 26, texts[55]);
			DecryptorTag = new OcspConfigTags(texts[63], 27, texts[16]);
			KeyLabelTag = new OcspConfigTags(texts[0], 28, texts[51]);
			SlotNoTag = new OcspConfigTags(texts[4], 29, texts[62]);
			CardTypeTag = new OcspConfigTags(texts[19], 30, texts[46]);
			PinTag = new OcspConfigTags(texts[10], 31, texts[50]);
			SessionPoolTag = new OcspConfigTags(texts[8], 32, texts[52]);
			UrlTag = new OcspConfigTags(texts[14], 33, texts[2]);
			// The order of this list defines the order returned by values(), and it matches the
			// ordinals 0 to 33 given above.
			allValues = new OcspConfigTags[]{ RootTag, ConfigTag, ConfigNameTag, SignCertsTag, SignCertTag, EncrCertTag, PreferredSignAlgTag, SupportedSignAlgsTag, SupportedSignAlgTag, SignersTag, ResponsibleCAsTag, DbProviderTag, UserNameTag, PasswordTag, ViewNameTag, SignCheckTag, HmacTag, DbPropertiesTag, IsRaldevia20Tag, CrlProviderTag, CrlAddressPathTag, PeriodTag, ResponsibleCaTag, NameTag, CaCertificateTag, StatusProvidersTag, SignerTag, DecryptorTag, KeyLabelTag, SlotNoTag, CardTypeTag, PinTag, SessionPoolTag, UrlTag };
		}
		
		/// <summary>
		/// Reverses the encoding by XOR-ing each character with a key chosen from its position; XOR
		/// is its own inverse, so the same routine also produces the encoded form, and the output
		/// always has the same length as the input.
		/// </summary>
		private static string Decode(string text)
		{
			// Works on a copied char array because .NET strings are immutable.
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// For example, the character at position 7 is XOR-ed with KeyAt(7), which is 99
				// because 7 % 5 is 2, and the character at position 10 uses key 1. All keys are
				// below 128, so only the low seven bits of a character can change.
				chars[i] = (char)(chars[i] ^ KeyAt(i));
			}
			// Interning returns the pooled instance, so every decoded string shares its reference
			// with any equal interned string, including equal literals elsewhere in the program.
			return string.Intern(new string(chars));
		}
		
		/// <summary>
		/// Returns the XOR key for a character position, cycling through five fixed values.
		/// </summary>
		private static int KeyAt(int index)
		{
			// Decode only passes indices of zero or more, so the remainder is 0 to 4 and the
			// default branch serves remainder 4. Position 5 starts the cycle again with key 1.
			switch (index % 5)
			{
				case 0:
					return 1;
				case 1:
					return 9;
				case 2:
					return 99;
				case 3:
					return 96;
				default:
					return 57;
			}
		}
		
		/// <summary>
		/// The body is empty on purpose. The class has an explicit static constructor, so the first
		/// call to any static member, this one included, makes that constructor run; calling this
		/// method forces every constant to be built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeStatics()
		{
		}
		
		/// <summary>
		/// Java-style accessor for all constants in ordinal order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OcspConfigTags[] values()
		{
			// Clone makes a shallow copy, a new array holding the same constant instances, so a
			// caller that reorders or overwrites its array does not change what later calls
			// return.
			return (OcspConfigTags[])allValues.Clone();
		}
		
		/// <summary>
		/// Private, so the static constructor is the only place that creates instances. The base
		/// constructor stores the name and ordinal that java.lang.Enum later uses for name(),
		/// ordinal() and comparisons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;)V")]
		private OcspConfigTags(string name, int ordinal, string tagName) : base(name, ordinal)
		{
			this.tagName = tagName;
		}
		
		/// <summary>
		/// Java-style lookup of a constant by its enum name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OcspConfigTags valueOf(string name)
		{
			// Delegates to java.lang.Enum.valueOf, which matches against the name each constant
			// was built with, the first constructor argument, not against the getTagName value. It
			// throws IllegalArgumentException when no constant has that name and
			// NullPointerException when name is null.
			return (OcspConfigTags)java.lang.Enum.valueOf(ClassLiteral<OcspConfigTags>.Value, name);
		}
		
		/// <summary>
		/// Returns the tag string given at construction, which is separate from the enum name.
		/// </summary>
		public string getTagName()
		{
			return tagName;
		}
		#endregion
		#region Attributes
		/// <summary>
		/// Each property returns the same shared instance as its field. HideFromJava keeps the
		/// getters out of the Java view, so Java-side code reaches the constants through the fields
		/// while .NET code uses these upper-case names.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags OCSPCONFIGROOT
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.RootTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags OCSPCONFIG
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.ConfigTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags OCSPCONFIGNAME
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.ConfigNameTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags OCSPSIGNCERTS
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SignCertsTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags OCSPSIGNCERT
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SignCertTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags OCSPENCRCERT
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.EncrCertTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags PREFERREDSIGNALG
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.PreferredSignAlgTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags SUPPORTEDSIGNALGS
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SupportedSignAlgsTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags SUPPORTEDSIGNALG
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SupportedSignAlgTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags SIGNERS
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SignersTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags RESPONSIBLECAS
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.ResponsibleCAsTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags DBPROVIDER
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.DbProviderTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags USERNAME
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.UserNameTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags PASSWORD
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.PasswordTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags VIEWNAME
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.ViewNameTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags OCSPSIGNCHECK
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SignCheckTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags HMAC
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.HmacTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags DBPROPERTIES
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.DbPropertiesTag;
			}
		}
		
		/// <summary>
		/// The property name ISESYA20 and the field name IsRaldevia20Tag differ, so a search for
		/// one will not find the other, but both refer to the same constant with ordinal 18.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags ISESYA20
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.IsRaldevia20Tag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags CRLPROVIDER
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.CrlProviderTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags CRLADDRESSPATH
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.CrlAddressPathTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags PERIOD
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.PeriodTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags RESPONSIBLECA
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.ResponsibleCaTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags NAME
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.NameTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags CACERTIFICATE
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.CaCertificateTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags STATUSPROVIDERS
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.StatusProvidersTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags SIGNER
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SignerTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags DECRYPTOR
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.DecryptorTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags KEYLABEL
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.KeyLabelTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags SLOTNO
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SlotNoTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags CARDTYPE
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.CardTypeTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags PIN
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.PinTag;
			}
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags SESSIONPOOL
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.SessionPoolTag;
			}
		}
		
		/// <summary>
		/// The last constant, ordinal 33; any constant added after it needs a new field, a
		/// constructor call with ordinal 34, an entry in allValues, a property and an __Enum
		/// member, all in the same position.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static OcspConfigTags URL
		{
			[HideFromJava]
			get
			{
				return OcspConfigTags.UrlTag;
			}
		}
		#endregion
		
		/// <summary>
		/// C# enum members number from zero in declaration order, so each value here equals the
		/// ordinal of the constant with the same name; casting an ordinal to __Enum works only
		/// while both lists keep the same order and length.
		/// </summary>
		[HideFromJava]
		[Serializable]
		public enum __Enum
		{
			OCSPCONFIGROOT,			OCSPCONFIG,			OCSPCONFIGNAME,			OCSPSIGNCERTS,			OCSPSIGNCERT,			OCSPENCRCERT,			PREFERREDSIGNALG,			SUPPORTEDSIGNALGS,			SUPPORTEDSIGNALG,			SIGNERS,			RESPONSIBLECAS,			DBPROVIDER,			USERNAME,			PASSWORD,			VIEWNAME,			OCSPSIGNCHECK,			HMAC,			DBPROPERTIES,			ISESYA20,			CRLPROVIDER,			CRLADDRESSPATH,			PERIOD,			RESPONSIBLECA,			NAME,			CACERTIFICATE,			STATUSPROVIDERS,			SIGNER,			DECRYPTOR,			KEYLABEL,			SLOTNO,			CARDTYPE,			PIN,			SESSIONPOOL,			URL
		}
	}
}
