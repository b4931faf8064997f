/*
 * Models an XAdES element that holds an ordered list of CertID children, keeping that list in step
 * with the element's DOM children. A new instance starts empty and grows through addCertID, which
 * appends to the DOM and to the list together. The parsing constructor instead fills the list from
 * child elements already present in the DOM. Callers read the result through the count, the index
 * getter or a copied list. The local name comes from a name table that the static constructor
 * builds once through Unmask.
 */
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
	using XMLSignatureException = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException;
	using XmlUtil = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil;

	public class SigningCertificate : XAdESBaseElement
	{
		/// <summary>
		/// Holds the CertID wrappers in the order their elements sit under this element. Both
		/// constructors start it with capacity 1.
		/// </summary>
		[Signature("Ljava/util/ArrayList<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CertID;>;")]
		private global::java.util.ArrayList mCertIDs;

		/// <summary>
		/// The static constructor fills this table once. Entry 2 is the local name, and entries 1
		/// and 0 are the lookup arguments in the parsing constructor.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] sNames;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void PrimeSigningCertificate() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SigningCertificate(Context aBaglam) : base(aBaglam) {
			this.mCertIDs = new global::java.util.ArrayList(1);
			this.addLineBreak();
		}

		/// <summary>
		/// The DOM append and the list add happen together, so getCertIDCount and getCertID match
		/// the element's children. A null aCertID fails at getElement before anything changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addCertID(CertID aCertID) {
			((global::org.w3c.dom.Node)this.getElement()).appendChild((global::org.w3c.dom.Node)aCertID.getElement());
			this.addLineBreak();
			this.mCertIDs.add((object)aCertID);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CertID;>;")]
		public virtual global::java.util.List getCertIDListCopy() {
			// clone gives a new ArrayList holding the same CertID objects. Adding to or removing
			// from the copy leaves this element untouched, but changes made to a CertID are seen
			// through both.
			return (global::java.util.List)this.mCertIDs.clone();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
		})]
		public SigningCertificate(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext) {
			int sharedValue = XAdESBaseElement.SharedValue;
			this.mCertIDs = new global::java.util.ArrayList(1);
			// The search is given the first child of aElement rather than aElement itself, with
			// name-table entries 1 and 0 as its other arguments.
			global::org.w3c.dom.Element[] array = XmlUtil.selectNodes(((global::org.w3c.dom.Node)aElement).getFirstChild(), SigningCertificate.sNames[1], SigningCertificate.sNames[0]);
			int num = array.Length;
			int i = 0;
			do
			{
				if (i >= num)
				{
					break;
				}
				global::org.w3c.dom.Element aElement2 = array[i];
				// Parsed children are already in the DOM, so they are only wrapped and listed
				// here. They are not appended again and get no line break.
				CertID aElement3 = new CertID(aElement2, aContext);
				this.mCertIDs.add((object)aElement3);
				i++;
			}
			while (sharedValue == 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getCertIDCount() {
			return this.mCertIDs.size();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual CertID getCertID(int aIndex) {
			// Java ArrayList.get throws IndexOutOfBoundsException for an index below 0 or at or
			// above getCertIDCount.
			return (CertID)this.mCertIDs.get(aIndex);
		}

		public override string getLocalName() {
			return SigningCertificate.sNames[2];
		}

		/// <summary>
		/// Restores a stored name by XORing each char with a key picked by its position modulo 5,
		/// cycling 8, 51, 53, 17, 58. For example, index 7 gives 7 % 5 = 2 and key 53. The result
		/// is interned, so equal names share one string instance.
		/// </summary>
		private static string Unmask(string aText) {
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 8;
						break;
					case 1:
						key = 51;
						break;
					case 2:
						key = 53;
						break;
					case 3:
						key = 17;
						break;
					default:
						key = 58;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static SigningCertificate() {
			// Base statics are set up before the name table is built. sNames is assigned only
			// after all three entries are filled.
			XAdESBaseElement.EnsureBaseInitialized();
			string[] names = new string[3];
			names[0] = Unmask("KV\u000BGe");
			names[1] = Unmask("`GAa\0'\u001C@cS&VAbS&\\Gv\u00158\u0002\u000C!\t'E\u0004?\t&\u0001\u0016");
			names[2] = Unmask("[ZR\u007FSfTvtH|ZSxYiGP");
			SigningCertificate.sNames = names;
		}
	}
}
