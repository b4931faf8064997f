/*
 * Lists five chip manufacturers, each carrying a name string, and picks the one whose string
 * appears inside a Version's name. The static constructor builds the instances and allValues,
 * whose order decides which manufacturer wins when several match.
 */
using System;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.dataStructures
{
	[Serializable]
	public sealed class Manufacturer : java.lang.Enum
	{
		internal static Manufacturer NxpManufacturer;

		internal static Manufacturer InfManufacturer;

		internal static Manufacturer YitalManufacturer;

		internal static Manufacturer HhnecManufacturer;

		internal static Manufacturer SmicManufacturer;

		protected internal string mValue;

		private static Manufacturer[] allValues;

		public static Manufacturer NXP
		{
			get { return NxpManufacturer; }
		}

		public static Manufacturer INF
		{
			get { return InfManufacturer; }
		}

		public static Manufacturer YITAL
		{
			get { return YitalManufacturer; }
		}

		public static Manufacturer HHNEC
		{
			get { return HhnecManufacturer; }
		}

		public static Manufacturer SMIC
		{
			get { return SmicManufacturer; }
		}

		/// <summary>
		/// Checks manufacturers in declaration order with an ordinal, case-sensitive substring test
		/// on vers.name() and returns the first hit or null. A name holding both "NXP" and "INF"
		/// yields NXP, and a null vers throws at the first call to name().
		/// </summary>
		public static Manufacturer getManufacturer(Version vers)
		{
			foreach (Manufacturer manufacturer in values())
			{
				if (vers.name().Contains(manufacturer.getValue()))
				{
					return manufacturer;
				}
			}
			return null;
		}

		public static Manufacturer[] values()
		{
			return (Manufacturer[])allValues.Clone();
		}

		public string getValue()
		{
			return mValue;
		}

		private Manufacturer(string name, int ordinal, string mValue)
			: base(name, ordinal)
		{
			this.mValue = mValue;
			GC.KeepAlive(this);
		}

		public static Manufacturer valueOf(string name)
		{
			return (Manufacturer)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<Manufacturer>.Value, name);
		}

		static Manufacturer()
		{
			// Each stored string equals the enum name, so getValue() and name() return the same
			// text here.
			NxpManufacturer = new Manufacturer("NXP", 0, "NXP");
			InfManufacturer = new Manufacturer("INF", 1, "INF");
			YitalManufacturer = new Manufacturer("YITAL", 2, "YITAL");
			HhnecManufacturer = new Manufacturer("HHNEC", 3, "HHNEC");
			SmicManufacturer = new Manufacturer("SMIC", 4, "SMIC");
			allValues = new Manufacturer[]
			{
				NxpManufacturer,
				InfManufacturer,
				YitalManufacturer,
				HhnecManufacturer,
				SmicManufacturer
			};
		}
	}
}
