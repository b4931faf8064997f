namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
	public partial class LicenseInfo
	{
		/// <summary>
		/// The licensed products. Each constant carries the numeric id under which the licence
		/// file lists the product's attributes (LicenseInfo.getUrunAtt looks them up by that id).
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Enum)]
		public sealed partial class Urunler : global::java.lang.Enum
		{
			private static string[] LookupStrings;

			public static readonly Urunler Product00;
			public static readonly Urunler Product01;
			public static readonly Urunler Product02;
			public static readonly Urunler Product03;
			public static readonly Urunler Product04;
			public static readonly Urunler Product05;
			public static readonly Urunler Product06;
			public static readonly Urunler Product07;
			public static readonly Urunler Product08;
			public static readonly Urunler Product09;
			public static readonly Urunler Product10;
			public static readonly Urunler Product11;
			public static readonly Urunler Product12;
			public static readonly Urunler Product13;
			public static readonly Urunler Product14;
			public static readonly Urunler Product15;
			public static readonly Urunler Product16;
			public static readonly Urunler Product17;
			public static readonly Urunler Product18;
			public static readonly Urunler Product19;
			public static readonly Urunler Product20;

			/// <summary>All constants in ordinal order.</summary>
			private static readonly Urunler[] Products;

			private readonly int id;

			private Urunler(string name, int ordinal, int id)
				: base(name, ordinal)
			{
				this.id = id;
			}

			public int getID()
			{
				return id;
			}

			public static Urunler[] values()
			{
				return (Urunler[])Products.Clone();
			}

			public static Urunler valueOf(string name)
			{
				return (Urunler)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<Urunler>.Value, name);
			}

			/// <summary>The product with this licence id, or null when there is none.</summary>
			public static Urunler getUrun(int id)
			{
				foreach (Urunler urun in Products)
				{
					if (urun.id == id)
					{
						return urun;
					}
				}
				return null;
			}
		}
	}
}
