using System.Collections.Generic;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.config;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	/// <summary>
	/// The kinds of card and HSM the library drives through PKCS#11. Each has a name, the name of
	/// its PKCS#11 library (loaded from the library path, lib&lt;name&gt;.so or &lt;name&gt;.dll),
	/// the card template that shapes its key and certificate objects, and the ATRs its cards
	/// answer with. The smart-card config file can change library names and add ATRs
	/// (applyCardTypeConfig).
	/// </summary>
	[global::System.Serializable]
	public sealed class CardType : java.lang.Enum
	{
		public static readonly CardType UNKNOWN = new CardType("UNKNOWN", 0, null);
		public static readonly CardType SAFENET = new CardType("SAFENET", 1, "eTPKCS11");
		public static readonly CardType ALADDIN = new CardType("ALADDIN", 2, "eTPKCS11");
		public static readonly CardType CARDOS = new CardType("CARDOS", 3, "siecap11");
		public static readonly CardType GEMPLUS = new CardType("GEMPLUS", 4, "gclib");
		public static readonly CardType SAFESIGN = new CardType("SAFESIGN", 5, "aetpkss1");
		public static readonly CardType DATAKEY = new CardType("DATAKEY", 6, "dkck201");
		public static readonly CardType NCIPHER = new CardType("NCIPHER", 7, "cknfast");
		public static readonly CardType UTIMACO_R2 = new CardType("UTIMACO_R2", 8, "cs_pkcs11_R2");
		public static readonly CardType ACS = new CardType("ACS", 9, "acospkcs11");
		public static readonly CardType KEYCORP = new CardType("KEYCORP", 10, "keycorp");
		public static readonly CardType TKART = new CardType("TKART", 11, "tkart");
		public static readonly CardType SEFIROT = new CardType("SEFIROT", 12, "sefirot");
		public static readonly CardType ATIKKG = new CardType("ATIKKG", 13, "atikkg");
		public static readonly CardType ATIKHSM = new CardType("ATIKHSM", 14, "atikhsm");

		private static readonly CardType[] Values =
		{
			UNKNOWN, SAFENET, ALADDIN, CARDOS, GEMPLUS, SAFESIGN, DATAKEY, NCIPHER, UTIMACO_R2, ACS, KEYCORP, TKART, SEFIROT, ATIKKG, ATIKHSM
		};

		private string libName;
		private readonly List<string> atrs = new List<string>();
		private ICardTemplate cardTemplate;

		private CardType(string name, int ordinal, string libName) : base(name, ordinal)
		{
			this.libName = libName;
		}

		public string getName()
		{
			return name();
		}

		public string getLibName()
		{
			return libName;
		}

		/// <summary>The template of this type, made on first use (DefaultCardTemplate for types without their own).</summary>
		public ICardTemplate getCardTemplate()
		{
			lock (atrs)
			{
				if (cardTemplate == null)
					cardTemplate = CreateTemplate();
				return cardTemplate;
			}
		}

		private ICardTemplate CreateTemplate()
		{
			if (this == ALADDIN) return new AladdinTemplate();
			if (this == CARDOS) return new CardosTemplate();
			if (this == SAFESIGN) return new SafeSignTemplate();
			if (this == NCIPHER) return new NCipherTemplate();
			if (this == UTIMACO_R2) return new UtimacoTemplateR2();
			if (this == ACS) return new AcsTemplate();
			if (this == TKART) return new TKartTemplate();
			if (this == ATIKKG) return new AtikKGTemplate();
			if (this == ATIKHSM) return new ATIKHSMTemplate();
			return new DefaultCardTemplate(this);
		}

		public static CardType[] getCardTypes()
		{
			return (CardType[])Values.Clone();
		}

		public static CardType[] values()
		{
			return getCardTypes();
		}

		/// <summary>The type with this name (case ignored), or UNKNOWN.</summary>
		public static CardType getCardTypeFromName(string aName)
		{
			if (aName != null)
			{
				foreach (CardType type in Values)
				{
					if (string.Equals(type.name(), aName.Trim(), global::System.StringComparison.OrdinalIgnoreCase))
						return type;
				}
			}
			return UNKNOWN;
		}

		/// <summary>
		/// The type whose configured ATRs include this one (hex, case and spaces ignored), or
		/// UNKNOWN. The application the card is used for does not change the answer.
		/// </summary>
		public static CardType getCardTypeFromATR(string aATR, Application aApplication)
		{
			string atr = NormalizeAtr(aATR);
			if (atr.Length > 0)
			{
				foreach (CardType type in Values)
				{
					lock (type.atrs)
					{
						if (type.atrs.Contains(atr))
							return type;
					}
				}
			}
			return UNKNOWN;
		}

		private static string NormalizeAtr(string atr)
		{
			return atr == null ? "" : atr.Replace(" ", "").Replace(":", "").Trim().ToUpperInvariant();
		}

		/// <summary>
		/// Applies the config file's entries: an entry naming a known type sets its library name
		/// (the one for any platform, else the one for this process's architecture, the second
		/// being 64-bit) and adds its ATRs. Entries with unknown names are skipped.
		/// </summary>
		public static void applyCardTypeConfig(java.util.List aConfigs)
		{
			if (aConfigs == null)
				return;
			java.util.Iterator iterator = aConfigs.iterator();
			while (iterator.hasNext())
			{
				CardTypeConfig config = (CardTypeConfig)iterator.next();
				CardType type = getCardTypeFromName(config.getName());
				if (type == UNKNOWN && !string.Equals(config.getName(), UNKNOWN.name(), global::System.StringComparison.OrdinalIgnoreCase))
					continue;
				string lib = config.getLibName();
				if (string.IsNullOrEmpty(lib))
				{
					lib = global::System.Environment.Is64BitProcess
						? (config.getSecondArchitectureLibName() ?? config.getFirstArchitectureLibName())
						: (config.getFirstArchitectureLibName() ?? config.getSecondArchitectureLibName());
				}
				if (!string.IsNullOrEmpty(lib))
					type.libName = lib;
				java.util.List atrList = config.getATRs();
				if (atrList == null)
					continue;
				java.util.Iterator atrIterator = atrList.iterator();
				lock (type.atrs)
				{
					while (atrIterator.hasNext())
					{
						string atr = NormalizeAtr((string)atrIterator.next());
						if (atr.Length > 0 && !type.atrs.Contains(atr))
							type.atrs.Add(atr);
					}
				}
			}
		}
	}
}
