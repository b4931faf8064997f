/*
 * Gives a generic Any element a fixed namespace and local name, leaving its content handling to
 * Any. Two constructors pass straight to Any: one wraps an existing DOM element and the other
 * starts from a context alone. Both names come from a two-entry table that the static constructor
 * builds once through Unmask. UnsignedDataObjectProperties creates these wrappers while parsing
 * and accepts them in addProperty.
 */
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	using Any = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.Any;
	using XMLSignatureException = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException;

	public class UnsignedDataObjectProperty : Any
	{
		/// <summary>
		/// Entry 0 is the namespace and entry 1 is the local name. The static constructor assigns
		/// the table after both entries are set.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] sNames;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void PrimeUnsignedDataObjectProperty() { }

		/// <summary>
		/// Keeps the passed element as it is, with no parsing beyond what Any does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public UnsignedDataObjectProperty(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext) {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnsignedDataObjectProperty(Context aContext) : base(aContext) {
		}

		/// <summary>
		/// Both name getters return fixed table entries and never read the wrapped element.
		/// </summary>
		public override string getNamespace() {
			return UnsignedDataObjectProperty.sNames[0];
		}

		public override string getLocalName() {
			return UnsignedDataObjectProperty.sNames[1];
		}

		/// <summary>
		/// XORs each char with a key picked by position modulo 5, cycling 26, 27, 20, 114, 88. For
		/// example, index 3 gives 3 % 5 = 3 and key 114. Results are interned.
		/// </summary>
		private static string Unmask(string aText) {
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 26;
						break;
					case 1:
						key = 27;
						break;
					case 2:
						key = 20;
						break;
					case 3:
						key = 114;
						break;
					default:
						key = 88;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static UnsignedDataObjectProperty() {
			// Any's static setup runs before this type's name table is built and stored.
			Any.InitializeStatics();
			string[] names = new string[2];
			names[0] = Unmask("ro`\u0002b54a\014~`\u000114tf\u0015w**-Bk5m%\\k4)7");
			names[1] = Unmask("Oug\u001B?t~p69nz[\u00102\u007Fx`\"*ukq\0,c");
			UnsignedDataObjectProperty.sNames = names;
		}
	}
}
