/*
 * Abstract base for children of X509Data. It fixes getNamespace to one string shared by all
 * subclasses. Subclasses choose between a constructor that builds a new element from a context and
 * one that wraps an existing DOM element. Their static constructors call InitDataElementStatics so
 * that this type's statics are ready first.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509
{
	public abstract class X509DataElement : BaseElement
	{
		public static int InstanceCount;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string namespaceName;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::System.Runtime.CompilerServices.SpecialName]
public static void InitDataElementStatics()
		{}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected internal X509DataElement(Context aContext) : base(aContext)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
protected internal X509DataElement(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
		}

		public override string getNamespace()
		{
			return namespaceName;
		}

		/// <summary>
		/// XOR with five keys that cycle by index; for example, index 7 gives 7 % 5 = 2 and key 11.
		/// </summary>
		private static string Decode(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 93;
						break;
					case 1:
						key = 27;
						break;
					case 2:
						key = 11;
						break;
					case 3:
						key = 85;
						break;
					default:
						key = 59;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

static X509DataElement()
		{
			BaseElement.InitializeStatics();
			namespaceName = Decode("5o\u007F%\u0001r4|\"Lsl8{T/|$g\u000Bm+$e\u0002rcf9_.rlv");
		}
	}
}
