namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.config
{
	/// <summary>
	/// One card type entry of the smart-card config file: the card type's name, its PKCS#11
	/// library name (one for any platform, or one per architecture) and the ATRs of its cards.
	/// </summary>
	public class CardTypeConfig : java.lang.Object
	{
		private readonly string name;
		private readonly string libName;
		private readonly string firstArchitectureLibName;
		private readonly string secondArchitectureLibName;
		private readonly java.util.List atrs;

		public CardTypeConfig(string name, string libName, string firstArchitectureLibName, string secondArchitectureLibName, java.util.List atrs)
		{
			this.name = name;
			this.libName = libName;
			this.firstArchitectureLibName = firstArchitectureLibName;
			this.secondArchitectureLibName = secondArchitectureLibName;
			this.atrs = atrs;
		}

		public virtual string getName() { return name; }

		public virtual string getLibName() { return libName; }

		public virtual string getFirstArchitectureLibName() { return firstArchitectureLibName; }

		public virtual string getSecondArchitectureLibName() { return secondArchitectureLibName; }

		/// <summary>The ATRs as hex strings.</summary>
		public virtual java.util.List getATRs() { return atrs; }

		public override string toString()
		{
			return name + " " + libName;
		}
	}
}
