/*
 * Models an unsigned XAdES signature property that groups a CertificateValues and a
 * RevocationValues element. One constructor builds a new DOM element, adds an attribute that binds
 * the configured prefix to the element's namespace, and appends both children between line breaks.
 * The other wraps an existing element, reading the sStrings[0] attribute into mURI and wrapping
 * whichever children it finds. Every attribute name, namespace and local name comes from sStrings,
 * which the static constructor fills before any instance exists.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	[ImplementsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement"})]
	public class TimeStampValidationData : XAdESBaseElement, UnsignedSignaturePropertyElement
	{
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] sStrings;
		private CertificateValues mCertificateValues;
		private RevocationValues mRevocationValues;
		private string mURI;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void Warmup()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TimeStampValidationData(Context aContext, CertificateValues aCertificateValues, RevocationValues aRevocationValues) : 
				base(aContext)
		{
			string prefix = mContext.getConfig().getNsPrefixMap().getPrefix(getNamespace());
			// The attribute name joins sStrings[6] with the prefix, and its value is
			// getNamespace(), so the prefix must already be mapped in the config.
			mElement.setAttributeNS(sStrings[7], new java.lang.StringBuilder().append(sStrings[6]).append(java.lang.String.instancehelper_intern(prefix)).toString(), getNamespace());
			mCertificateValues = aCertificateValues;
			mRevocationValues = aRevocationValues;
			addLineBreak();
			((org.w3c.dom.Node) mElement).appendChild((org.w3c.dom.Node) aCertificateValues.getElement());
			addLineBreak();
			((org.w3c.dom.Node) mElement).appendChild((org.w3c.dom.Node) aRevocationValues.getElement());
			addLineBreak();
		}
		
		public virtual CertificateValues getCertificateValues() => mCertificateValues;
		
		public virtual RevocationValues getRevocationValues() => mRevocationValues;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public TimeStampValidationData(org.w3c.dom.Element aElement, Context aContext) : 
				base(aElement, aContext)
		{
			mURI = getAttribute(aElement, sStrings[0]);
			// Both children are looked up in the sStrings[2] namespace; a missing child leaves its
			// field null rather than failing.
			org.w3c.dom.Element certificateValuesElement = selectChildElement(sStrings[2], sStrings[3]);
			org.w3c.dom.Element revocationValuesElement = selectChildElement(sStrings[2], sStrings[1]);
			if ((object) certificateValuesElement != null)
			{
				mCertificateValues = new CertificateValues(certificateValuesElement, aContext);
			}
			if ((object) revocationValuesElement != null)
			{
				mRevocationValues = new RevocationValues(revocationValuesElement, aContext);
			}
		}
		
		public virtual string getURI() => mURI;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setURI(string aURI)
		{
			mURI = aURI;
			// Writes the attribute with no namespace so the DOM stays in step with mURI.
			mElement.setAttributeNS(null, sStrings[0], aURI);
		}
		
		public override string getNamespace() => sStrings[4];
		
		public override string getLocalName() => sStrings[5];
		
		private static string Unscramble(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				int mask;
				// The mask cycles through five values by position, so index 7 uses 7 % 5 = 2 and
				// gets 47.
				switch (index % 5)
				{
				case 0:
					mask = 100;
					break;
				case 1:
					mask = 109;
					break;
				case 2:
					mask = 47;
					break;
				case 3:
					mask = 49;
					break;
				default:
					mask = 44;
					break;
				}
				chars[index] = (char)(chars[index] ^ mask);
			}
			// Interning lets equal results share one string instance.
			return string.Intern(new string(chars));
		}

		static TimeStampValidationData()
		{
			// The base class is initialized first, before this table is built.
			XAdESBaseElement.EnsureBaseInitialized();
			sStrings = new string[]
			{
				Unscramble("1?f"),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble(""),
				Unscramble("\u001C\0C__^"),
				Unscramble("")
			};
		}
	}
}
