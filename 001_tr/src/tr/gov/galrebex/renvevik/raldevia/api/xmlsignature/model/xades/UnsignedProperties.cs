/*
 * Models an unsigned-properties element of an XAdES signature, holding an optional
 * signature-properties child and an optional data-object-properties child. The first constructor
 * reads whichever of those children already exist in a DOM element. The second builds a new
 * element that always holds a fresh signature-properties child set between line breaks. The
 * data-object child is added later, on demand, through createOrGetUnsignedDataObjectProperties.
 * Element names come from a static table that Decode fills once in the static constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public class UnsignedProperties : XAdESBaseElement
	{
		/// <summary>
		/// Null when a read element has no matching child; the building constructor always sets it.
		/// </summary>
		private UnsignedSignatureProperties mUnsignedSignatureProperties;
		private UnsignedDataObjectProperties mUnsignedDataObjectProperties;
		private static readonly string[] strings;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeType()
		{
		}
		
		public virtual UnsignedSignatureProperties getUnsignedSignatureProperties()
		{
			return mUnsignedSignatureProperties;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public UnsignedProperties(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature) : base(aElement, aContext)
		{
			// If no child matches the strings[2] and strings[1] pair, the field stays null and
			// getUnsignedSignatureProperties returns null.
			global::org.w3c.dom.Element element = selectChildElement(strings[2], strings[1]);
			if (element != null)
			{
				mUnsignedSignatureProperties = new UnsignedSignatureProperties(element, mContext, aSignature);
			}
			// Uses the same first argument as the lookup above, but with a literal local name; if
			// nothing matches, the field stays null until createOrGetUnsignedDataObjectProperties
			// is called.
			global::org.w3c.dom.Element element2 = selectChildElement(strings[2], "UnsignedDataObjectProperties");
			if (element2 != null)
			{
				mUnsignedDataObjectProperties = new UnsignedDataObjectProperties(element2, mContext);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UnsignedProperties(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature) : base(aContext)
		{
			// The resulting layout is line break, child, line break, so the element is never left
			// empty.
			mUnsignedSignatureProperties = new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties(aContext, aSignature);
			addLineBreak();
			((global::org.w3c.dom.Node)mElement).appendChild((global::org.w3c.dom.Node)mUnsignedSignatureProperties.getElement());
			addLineBreak();
		}
		
		public virtual UnsignedDataObjectProperties getUnsignedDataObjectProperties()
		{
			return mUnsignedDataObjectProperties;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual UnsignedDataObjectProperties createOrGetUnsignedDataObjectProperties()
		{
			// The data-object part is created and appended at most once; later calls return the
			// same instance, or the one the reading constructor found.
			if (mUnsignedDataObjectProperties == null)
			{
				// appendChild places it after any existing children, so it follows a
				// signature-properties child built by the second constructor.
				mUnsignedDataObjectProperties = new UnsignedDataObjectProperties(mContext);
				((global::org.w3c.dom.Node)mElement).appendChild((global::org.w3c.dom.Node)mUnsignedDataObjectProperties.getElement());
				addLineBreak();
			}
			return mUnsignedDataObjectProperties;
		}

		public override string getLocalName()
		{
			return strings[0];
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			// Each char is XORed with a key chosen by its index mod 5, cycling through 94, 24, 67,
			// 28 and 109; for example, index 7 gives 7 % 5 = 2, so the key is 67.
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 94;
					break;
				case 1:
					key = 24;
					break;
				case 2:
					key = 67;
					break;
				case 3:
					key = 28;
					break;
				default:
					key = 109;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning returns one shared instance for equal text.
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs before the class is first used, so the table is filled before any constructor or
		/// getLocalName reads it.
		/// </summary>
		static UnsignedProperties()
		{
			strings = new string[3];
			strings[0] = Decode("\u000Bv0u\n0}'L\u001F1h&n\u00197}0");
			strings[1] = Decode("\u000Bv0u\n0}'O\u00049v\"h\u0018,}\u0013n\u0002.}1h\u0004;k");
			strings[2] = Decode("6l7lWq76n\u0004p}7o\u0004pw1{Bn)z,^qnr2^p*`");
		}
	}
}
