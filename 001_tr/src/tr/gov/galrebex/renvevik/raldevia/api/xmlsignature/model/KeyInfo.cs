/*
 * Models the KeyInfo part of an XML signature: it wraps a DOM element, turns its child elements
 * into typed KeyInfoElement objects, and gets a certificate or public key out of them. Parsing is
 * lazy. The first call to get or getElementCount runs resolveElements once, which passes each
 * child to the static resolve factory and replaces a RetrievalMethod with what it resolves to.
 * resolvePublicKey builds on resolveCertificate and falls back to a KeyValue. add is the building
 * path: it appends to both the cached list and the DOM. A static string table, filled before any
 * instance exists, supplies element names and message texts.
 */
using System;
using System.Runtime.CompilerServices;
using org.slf4j;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	
	public class KeyInfo : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement
	{
		/// <summary>
		/// Shared by all instances and used only to write a debug line for each child that
		/// resolveElements keeps.
		/// </summary>
		private static global::org.slf4j.Logger logger;
		
		/// <summary>
		/// Parsed or added children, in the order they were parsed or added; reads go through get
		/// and getElementCount so that parsing has happened first.
		/// </summary>
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/keyinfo/KeyInfoElement;>;")]
		private global::java.util.List mKeyInfoElements;
		
		/// <summary>
		/// Stays false until the first read of the children, then true for good, so resolveElements
		/// runs at most once per instance.
		/// </summary>
		private bool mResolved;
		
		/// <summary>
		/// Lookup table filled by the static constructor; entries are used as element local names,
		/// log prefixes and message keys.
		/// </summary>
		private static string[] Strings;
		
		/// <summary>
		/// Parsing constructor: it only stores the element and context and reads no children yet;
		/// that waits for the first get or getElementCount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public KeyInfo(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aElement, aContext) {
			this.mKeyInfoElements = new global::java.util.ArrayList(1);
			this.mResolved = false;
		}
		
		
		/// <summary>
		/// Building constructor for a new KeyInfo: it starts with an empty list and calls
		/// addLineBreak, as add does after each child.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyInfo(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aBaglam) : base(aBaglam) {
			this.mKeyInfoElements = new global::java.util.ArrayList(1);
			this.mResolved = false;
			this.addLineBreak();
		}
		
		/// <summary>
		/// Searches the children in list order and returns the first certificate it finds: either
		/// the first X509Certificate inside an X509Data, or the bytes of a RetrievalMethod. It
		/// returns null when no child yields one, including when there are no children.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate resolveCertificate() {
			// getElementCount is called on every pass, but it parses only on the first call, so
			// the loop costs no repeated parsing.
			for (int index = 0; index < this.getElementCount(); index++)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement keyInfoElement = this.get(index);
				try {
					if (keyInfoElement is global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.X509Data)
					{
						global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.X509Data x509Data = (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.X509Data)(object)keyInfoElement;
						// An X509Data without an X509Certificate entry is skipped, and the search
						// goes on to the next KeyInfo child.
						for (int i = 0; i < x509Data.getElementCount(); i++)
						{
							global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509.X509DataElement x509DataElement = x509Data.get(i);
							if (x509DataElement is global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509.X509Certificate)
							{
								global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509.X509Certificate x509Certificate = (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509.X509Certificate)(object)x509DataElement;
								return new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(x509Certificate.getCertificateBytes());
							}
						}
					}
					else if (keyInfoElement is global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.RetrievalMethod)
					{
						return new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(((global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.RetrievalMethod)(object)keyInfoElement).getRawX509());
					}
				} catch (global::System.Exception ex) when (global::ikvm.runtime.Util.mapException(ex) is global::java.lang.Exception) {
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException(KeyInfo.Strings[8]);
				}
			}
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public virtual int getElementCount() {
			if (!this.mResolved)
			{
				this.resolveElements();
			}
			return this.mKeyInfoElements.size();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement get(int aIndex) {
			if (!this.mResolved)
			{
				this.resolveElements();
			}
			return (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement)this.mKeyInfoElements.get(aIndex);
		}
		
		/// <summary>
		/// The certificate path is tried first. For example, if a KeyValue comes before an
		/// X509Data, the key still comes from the X509Data's certificate. The method returns null
		/// only when there is neither a certificate nor a KeyValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public virtual global::java.security.PublicKey resolvePublicKey() {
			global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate eCertificate = this.resolveCertificate();
			if (eCertificate != null)
			{
				// If a certificate was found but its key cannot be decoded, this throws and does
				// not fall back to a KeyValue.
				try {
					return global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.KeyUtil.decodePublicKey(eCertificate.getSubjectPublicKeyInfo());
				} catch (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException ex) {
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException(ex, KeyInfo.Strings[11], new object[]
					{
						eCertificate.getSubjectPublicKeyInfo(),
						global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.c14n.core.utils.I18n.translate(KeyInfo.Strings[10])
					});
				}
			}
			// Fallback: the first KeyValue child in list order supplies the key.
			for (int i = 0; i < this.getElementCount(); i++)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement keyInfoElement = this.get(i);
				if (keyInfoElement is global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyValue)
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyValue keyValue = (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyValue)(object)keyInfoElement;
					return keyValue.getValue().getPublicKey();
				}
			}
			return null;
		}

		/// <summary>
		/// Keeps the cached list and the DOM in step: the child object goes into the list and its
		/// element is appended under this element, followed by a line break.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void add(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement aElement) {
			this.mKeyInfoElements.add((object)aElement);
			((global::org.w3c.dom.Node)this.mElement).appendChild((global::org.w3c.dom.Node)((global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement)(object)aElement).getElement());
			this.addLineBreak();
		}

		/// <summary>
		/// Factory that maps a child's local name to its KeyInfoElement type, checking names in the
		/// order shown. An unknown name gives null, which resolveElements skips. getLocalName must
		/// not return null here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement resolve(global::org.w3c.dom.Element aElement, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aBaglam) {
			string localName = ((global::org.w3c.dom.Node)aElement).getLocalName();
			if (localName.Equals(KeyInfo.Strings[6]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyName(aElement, aBaglam);
			}
			if (localName.Equals(KeyInfo.Strings[5]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyValue(aElement, aBaglam);
			}
			if (localName.Equals(KeyInfo.Strings[3]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.RetrievalMethod(aElement, aBaglam);
			}
			if (localName.Equals(KeyInfo.Strings[1]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.X509Data(aElement, aBaglam);
			}
			if (localName.Equals(KeyInfo.Strings[0]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.PGPData(aElement, aBaglam);
			}
			if (localName.Equals(KeyInfo.Strings[2]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.SPKIData(aElement, aBaglam);
			}
			if (localName.Equals(KeyInfo.Strings[4]))
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.MgmtData(aElement, aBaglam);
			}
			return null;
		}

		/// <summary>
		/// The flag is set before parsing starts. If a child's constructor or
		/// RetrievalMethod.resolve throws partway through, the list keeps the children parsed so
		/// far, and later calls do not parse again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
		private void resolveElements() {
			this.mResolved = true;
			// Only element children are taken, so text such as line breaks between children is
			// ignored.
			global::java.util.List list = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectChildElements(this.mElement);
			global::java.util.Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				global::org.w3c.dom.Element element = (global::org.w3c.dom.Element)iterator.next();
				global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyInfoElement keyInfoElement = KeyInfo.resolve(element, this.mContext);
				if (keyInfoElement == null)
				{
					continue;
				}
				// A RetrievalMethod is stored as the element it resolves to, not as itself.
				// Callers therefore see the element it points at.
				if (keyInfoElement is global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.RetrievalMethod)
				{
					global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.RetrievalMethod retrievalMethod = (global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.RetrievalMethod)(object)keyInfoElement;
					keyInfoElement = retrievalMethod.resolve();
				}
				this.mKeyInfoElements.add((object)keyInfoElement);
				if (KeyInfo.logger.isDebugEnabled())
				{
					KeyInfo.logger.debug(new global::java.lang.StringBuilder().append(KeyInfo.Strings[9]).append((object)keyInfoElement).toString());
				}
			}
		}
		
		/// <summary>
		/// Local name of this element, taken from the string table.
		/// </summary>
		public override string getLocalName() {
			return KeyInfo.Strings[7];
		}

		/// <summary>
		/// Restores a table entry. Each character is XORed with a key that depends on its position
		/// mod 5; for example, positions 2 and 7 both use the third key. The result is interned.
		/// </summary>
		private static string Decode(string value) {
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 76;
						break;
					case 1:
						key = 45;
						break;
					case 2:
						key = 71;
						break;
					case 3:
						key = 121;
						break;
					default:
						key = 65;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// The table is filled before the logger is created; each entry goes through Decode once,
		/// when the class is first used.
		/// </summary>
		static KeyInfo()
		{
			KeyInfo.Strings = new string[]
			{
				KeyInfo.Decode("\u001Cj\u0017= 8L"),
				KeyInfo.Decode(""),
				KeyInfo.Decode("\u001F}\u000C0\u0005-Y&"),
				KeyInfo.Decode("\u001EH3\u000B()[&\u0015\u000C)Y/\u0016%"),
				KeyInfo.Decode("\u0001J*\r\u0005-Y&"),
				KeyInfo.Decode("\u0007H>/  X\""),
				KeyInfo.Decode("\u0007H>7 !H"),
				KeyInfo.Decode("\u0007H>0/*B"),
				KeyInfo.Decode(""),
				KeyInfo.Decode("\u0007H>Y(\"K(Y$ H*\u001C/8\u0017g"),
				KeyInfo.Decode("<X%\u0015(/f\"\0"),
				KeyInfo.Decode(")_5\u00163?\u0003$\u0018/8i\"\u001A.(H")
			};
			KeyInfo.logger = LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<KeyInfo>.Value);
		}
	}
}
