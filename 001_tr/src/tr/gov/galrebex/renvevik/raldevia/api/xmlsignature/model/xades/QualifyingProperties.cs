/*
 * Models an XML element that groups a signed and an unsigned property set belonging to one
 * XMLSignature, and gives access to both. The first constructor parses an existing DOM element and
 * builds the child objects for whichever child elements it finds. The second builds a fresh
 * element with a namespace declaration, a target attribute pointing at the signature id, and an
 * empty signed group. Both register this object with the signature before anything else. Unsigned
 * properties can be added later on demand, and every element name, attribute name and namespace
 * used comes from the sStrings table filled by the static constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	public class QualifyingProperties : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.XAdESBaseElement
	{
		/// <summary>
		/// Null after parsing if the element has no matching child; always set by the building
		/// constructor.
		/// </summary>
		private global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedProperties mSignedProperties;
		/// <summary>
		/// Stays null until a matching child is parsed or createOrGetUnsignedProperties runs.
		/// </summary>
		private global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties mUnsignedProperties;
		/// <summary>
		/// Changed only by setTarget, which the parsing constructor never calls, so getTarget
		/// returns null for a parsed element.
		/// </summary>
		private string mTarget;
		/// <summary>
		/// Kept so that createOrGetUnsignedProperties can hand the signature to a lazily created
		/// unsigned group.
		/// </summary>
		private global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature mSignature;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] sStrings;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureLoaded()
		{
		}

		/// <summary>
		/// Parses an existing element. Registration happens first, so the signature already refers
		/// to this object while the child groups are constructed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public QualifyingProperties(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature) : base(aElement, aContext)
		{
			aSignature.setQualifyingProperties(this);
			string text = ((global::org.w3c.dom.Node)aElement).getPrefix();
			// Stores the prefix the parsed document actually uses for this namespace in the shared
			// prefix map. The DOM returns null here for an unprefixed element.
			aContext.getConfig().getNsPrefixMap().setPrefix(sStrings[3], text);
			// A missing child leaves the field null instead of failing.
			global::org.w3c.dom.Element element = this.selectChildElement(sStrings[3], sStrings[5]);
			if (element != null)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedProperties.EnsureLoaded();
				this.mSignedProperties = new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedProperties(element, this.mContext);
			}
			global::org.w3c.dom.Element element2 = this.selectChildElement(sStrings[3], sStrings[4]);
			if (element2 != null)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties.InitializeType();
				this.mUnsignedProperties = new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties(element2, this.mContext, aSignature);
			}
			// Assigned last, so the child constructors receive the signature through the argument,
			// not through this field.
			this.mSignature = aSignature;
		}

		/// <summary>
		/// Builds a new element rather than parsing one.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QualifyingProperties(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignature aSignature, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aContext)
		{
			aSignature.setQualifyingProperties(this);
			string prefix = aContext.getConfig().getNsPrefixMap().getPrefix(sStrings[3]);
			// Declares the namespace on the new element. The qualified name is sStrings[1]
			// followed by the configured prefix, and the value is the namespace itself.
			this.mElement.setAttributeNS(sStrings[2], new global::java.lang.StringBuilder().append(sStrings[1]).append(global::java.lang.String.instancehelper_intern(prefix)).toString(), sStrings[3]);
			// For a signature id of "S1" the target becomes "#S1".
			this.setTarget(new global::java.lang.StringBuilder().append("#").append(aSignature.getId()).toString());
			this.mSignedProperties = new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedProperties(aContext);
			// The line breaks around the signed child mean a later unsigned child is appended
			// after it, followed by its own break.
			this.addLineBreak();
			((global::org.w3c.dom.Node)this.mElement).appendChild((global::org.w3c.dom.Node)this.mSignedProperties.getElement());
			this.addLineBreak();
			this.mSignature = aSignature;
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedProperties getSignedProperties()
		{
			return this.mSignedProperties;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedSignatureProperties getSignedSignatureProperties()
		{
			// Returns null when no signed group exists, instead of failing.
			if (this.mSignedProperties != null)
			{
				return this.mSignedProperties.getSignedSignatureProperties();
			}
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setTarget(string aTarget)
		{
			// Writes an attribute with no namespace and updates the cached value, so the two stay
			// in step only when changes go through here.
			this.mElement.setAttributeNS(null, sStrings[6], aTarget);
			this.mTarget = aTarget;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignatureProperties getUnsignedSignatureProperties()
		{
			if (this.mUnsignedProperties != null)
			{
				return this.mUnsignedProperties.getUnsignedSignatureProperties();
			}
			return null;
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties getUnsignedProperties()
		{
			return this.mUnsignedProperties;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties createOrGetUnsignedProperties()
		{
			// A repeat call returns the same instance without appending a second child.
			if (this.mUnsignedProperties == null)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties.InitializeType();
				this.mUnsignedProperties = new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedProperties(this.mContext, this.mSignature);
				((global::org.w3c.dom.Node)this.mElement).appendChild((global::org.w3c.dom.Node)this.mUnsignedProperties.getElement());
				this.addLineBreak();
			}
			return this.mUnsignedProperties;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.SignedDataObjectProperties getSignedDataObjectProperties()
		{
			if (this.mSignedProperties != null)
			{
				return this.mSignedProperties.getSignedDataObjectProperties();
			}
			return null;
		}

		public virtual string getTarget()
		{
			return this.mTarget;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedDataObjectProperties getUnsignedDataObjectProperties()
		{
			if (this.mUnsignedProperties != null)
			{
				return this.mUnsignedProperties.getUnsignedDataObjectProperties();
			}
			return null;
		}

		public override string getLocalName()
		{
			return sStrings[0];
		}

		/// <summary>
		/// XORs each character with one of five keys chosen by position modulo 5. For example,
		/// index 7 gives 7 % 5 = 2 and uses key 73.
		/// </summary>
		private static string DecodeString(string aText)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(aText);
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 64;
					break;
				case 1:
					key = 96;
					break;
				case 2:
					key = 73;
					break;
				case 3:
					key = 64;
					break;
				default:
					key = 102;
					break;
				}
				// XOR with the same key is its own inverse, so applying this loop twice gives back
				// the input.
				chars[i] = (char)(chars[i] ^ key);
			}
			// Interning makes equal results share one string instance.
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}

		static QualifyingProperties()
		{
			// Initializes the base class before this table is built.
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.XAdESBaseElement.EnsureBaseInitialized();
			string[] array = new string[7];
			array[0] = DecodeString("");
			array[1] = DecodeString("8\r%.\u0015z");
			array[2] = DecodeString("(\u0014=0\\oO>7\u0011n\u0017zn\t2\u0007frVpPf8\u000B,\u000E:o");
			array[3] = DecodeString("(\u0014=0\\oO<2\u000Fn\u0005=3\u000Fn\u000F;'IpQppUo\u0016xnUnRj");
			array[4] = DecodeString("");
			array[5] = DecodeString("");
			array[6] = DecodeString("");
			// The table is published only after all seven entries are filled.
			sStrings = array;
		}
	}
}
