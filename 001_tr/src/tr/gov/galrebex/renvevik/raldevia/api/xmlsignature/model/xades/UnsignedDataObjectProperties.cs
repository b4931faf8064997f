/*
 * Models an XAdES container that lists UnsignedDataObjectProperty children and mirrors them in its
 * DOM element. The context constructor starts empty, and addProperty then lists each property,
 * appends its element and adds a line break. The parsing constructor selects the matching children
 * of an existing element and wraps them in document order using the base's context. Namespace,
 * child lookup names and local name all come from one three-entry table that the static
 * constructor builds through Unmask.
 */
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	using XMLSignatureException = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException;

	public class UnsignedDataObjectProperties : XAdESBaseElement
	{
		/// <summary>
		/// Kept in the same order as the property elements under mElement, for both the parsed and
		/// the added properties.
		/// </summary>
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/UnsignedDataObjectProperty;>;")]
		private global::java.util.List mProperties;

		/// <summary>
		/// Entry 0 is the namespace, entry 1 is the second child lookup argument and entry 2 is the
		/// local name.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] sNames;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void PrimeUnsignedDataObjectProperties() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnsignedDataObjectProperties(Context aContext) : base(aContext) {
			this.mProperties = new global::java.util.ArrayList();
			this.addLineBreak();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public UnsignedDataObjectProperties(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext) {
			int sharedValue = XAdESBaseElement.SharedValue;
			this.mProperties = new global::java.util.ArrayList();
			// sNames[0] serves both as this element's namespace and as the first selectChildren
			// argument, with sNames[1] as the second.
			global::org.w3c.dom.Element[] array = this.selectChildren(UnsignedDataObjectProperties.sNames[0], UnsignedDataObjectProperties.sNames[1]);
			int num = array.Length;
			int i = 0;
			do
			{
				if (i >= num)
				{
					break;
				}
				global::org.w3c.dom.Element element = array[i];
				// Calling the empty Prime method touches the UnsignedDataObjectProperty type, so
				// its static constructor and name table run before the instance is built.
				UnsignedDataObjectProperty.PrimeUnsignedDataObjectProperty();
				// Each child is wrapped with this.mContext, the context the base constructor kept,
				// rather than the aContext argument directly.
				this.mProperties.add((object)new UnsignedDataObjectProperty(element, this.mContext));
				i++;
			}
			while (sharedValue == 0);
		}

		/// <summary>
		/// The property is listed, then its element is appended and followed by a line break, so
		/// the list order matches the DOM child order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addProperty(UnsignedDataObjectProperty aUsdop) {
			this.mProperties.add((object)aUsdop);
			((global::org.w3c.dom.Node)this.mElement).appendChild((global::org.w3c.dom.Node)aUsdop.getElement());
			this.addLineBreak();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getPropertyCount() {
			return this.mProperties.size();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual UnsignedDataObjectProperty getProperty(int aIndex) {
			// Java List.get throws IndexOutOfBoundsException when aIndex is negative or not below
			// getPropertyCount.
			return (UnsignedDataObjectProperty)this.mProperties.get(aIndex);
		}

		/// <summary>
		/// The same entry is also the first argument of the child lookup when parsing.
		/// </summary>
		public override string getNamespace() {
			return UnsignedDataObjectProperties.sNames[0];
		}

		public override string getLocalName() {
			return UnsignedDataObjectProperties.sNames[2];
		}

		/// <summary>
		/// XORs each char with a key chosen by position modulo 5, cycling 37, 88, 53, 114, 87. For
		/// example, index 9 gives 9 % 5 = 4 and key 87. The result is interned so repeated names
		/// share one instance.
		/// </summary>
		private static string Unmask(string aText) {
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 37;
						break;
					case 1:
						key = 88;
						break;
					case 2:
						key = 53;
						break;
					case 3:
						key = 114;
						break;
					default:
						key = 87;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static UnsignedDataObjectProperties() {
			// Base statics are initialised first, and the table is published to sNames only once
			// all three entries are set.
			XAdESBaseElement.EnsureBaseInitialized();
			string[] names = new string[3];
			names[0] = Unmask("M,A\u0002m\nw@\0>\u000B=A\u0001>\u000B7G\u0015x\u0015i\u000CBd\n.\u0004\\d\u000Bj\u0016");
			names[1] = Unmask("p6F\u001B0K=Q66Q9z\u0010=@;A\"%J(P\0#\\");
			names[2] = Unmask("p6F\u001B0K=Q66Q9z\u0010=@;A\"%J(P\0#L=F");
			UnsignedDataObjectProperties.sNames = names;
		}
	}
}
