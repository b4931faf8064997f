/*
 * Builds a signature policy identifier element, or reads one back from an existing DOM element.
 * Two constructors build one SignaturePolicyId child, from an OID or from a signature attribute
 * object. A third appends a given SignaturePolicyId or, when it is null, an implied marker
 * instead, and the fourth parses an existing element. Child and element names come from the static
 * names table, which the static constructor fills through Decode.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy
{
	public class SignaturePolicyIdentifier : XAdESBaseElement
	{
		/// <summary>
		/// Null when the element was read without an id child or was built with a null id.
		/// </summary>
		private SignaturePolicyId mSignaturePolicyId;

		/// <summary>
		/// Never set by the OID and attribute constructors, so it stays false there; only the
		/// reading and SignaturePolicyId constructors assign it.
		/// </summary>
		private bool mSignaturePolicyImplied;

		public static bool Initialized;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static string[] names;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignaturePolicyIdentifier(Context aContext, int[] aOID, string aDescription, string aPolicyURI)
			: base(aContext)
		{
			PolicyId.EnsurePolicyInitialized();
			// PolicyId gets the OID wrapped in an Identifier plus the description; its last
			// argument is left null.
			PolicyId policyId = new PolicyId(aContext, new Identifier(aContext, aOID), aDescription, null);
			java.util.List list = null;
			// Without a URI no list is made and null is passed on; with one, a fixed-size
			// single-element list holds one URI-only qualifier.
			if (aPolicyURI != null)
			{
				SignaturePolicyQualifier[] array = new SignaturePolicyQualifier[1];
				SignaturePolicyQualifier.EnsureInitialized();
				array[0] = new SignaturePolicyQualifier(mContext, aPolicyURI, null);
				list = java.util.Arrays.asList(array);
			}
			mSignaturePolicyId = new SignaturePolicyId(aContext, policyId, null, null, list);
			mElement.appendChild(mSignaturePolicyId.getElement());
			addLineBreak();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignaturePolicyIdentifier(org.w3c.dom.Element aElement, Context aContext)
			: base(aElement, aContext)
		{
			// Either child may be missing, and if neither is found the id stays null and implied
			// stays false, so callers must check both accessors.
			global::org.w3c.dom.Element element = selectChildElement(names[0], names[3]);
			if (element != null)
			{
				mSignaturePolicyId = new SignaturePolicyId(element, mContext);
			}
			mSignaturePolicyImplied = selectChildElement(names[0], names[1]) != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignaturePolicyIdentifier(Context context, tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.SignaturePolicyIdentifier spi)
			: base(context)
		{
			// Only the value of the attribute's policy id is copied; no description is set here.
			Identifier identifier = new Identifier(context, spi.getPolicyId().getValue());
			PolicyId policyId = new PolicyId(context, identifier, null, null);
			// Unlike the OID constructor, this list is never null. It is empty when the attribute
			// has neither a URI nor a notice, and when both exist the URI qualifier comes first,
			// each in its own qualifier.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			if (spi.getPolicyURI() != null)
			{
				java.util.ArrayList arrayList2 = arrayList;
				SignaturePolicyQualifier.EnsureInitialized();
				((java.util.List)arrayList2).add(new SignaturePolicyQualifier(mContext, spi.getPolicyURI(), null));
			}
			if (spi.getUserNotice() != null)
			{
				SPUserNotice.RunStaticInit();
				// The notice gets a null second argument and a one-item list holding the
				// attribute's notice text.
				SPUserNotice sPUserNotice = new SPUserNotice(context, null, java.util.Arrays.asList(new string[1] { spi.getUserNotice() }));
				java.util.ArrayList arrayList3 = arrayList;
				SignaturePolicyQualifier.EnsureInitialized();
				((java.util.List)arrayList3).add(new SignaturePolicyQualifier(mContext, null, sPUserNotice));
			}
			// The digest algorithm is resolved from its name and passed with the digest value and
			// the qualifier list.
			mSignaturePolicyId = new SignaturePolicyId(context, policyId, null, DigestMethod.resolveFromName(spi.getDigestAlg()), spi.getDigestValue(), (java.util.List)arrayList);
			mElement.appendChild(mSignaturePolicyId.getElement());
			addLineBreak();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignaturePolicyIdentifier(Context aContext, SignaturePolicyId aPolicyId)
			: base(aContext)
		{
			// Line breaks surround whichever child is written: the given id, or for a null id the
			// marker element named by names[0] and names[1], never both.
			addLineBreak();
			mSignaturePolicyId = aPolicyId;
			mSignaturePolicyImplied = aPolicyId == null;
			if (mSignaturePolicyId != null)
			{
				mElement.appendChild(mSignaturePolicyId.getElement());
			}
			if (mSignaturePolicyImplied)
			{
				insertElement(names[0], names[1]);
			}
			addLineBreak();
		}

		public virtual SignaturePolicyId getSignaturePolicyId()
		{
			return mSignaturePolicyId;
		}

		public virtual bool isSignaturePolicyImplied()
		{
			return mSignaturePolicyImplied;
		}

		public override string getLocalName()
		{
			return names[2];
		}

		/// <summary>
		/// Each character is XORed with one of five fixed keys chosen by index mod 5, so index 7
		/// uses the case 2 key. The result is interned so equal names share one instance.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = '3';
						break;
					case 1:
						key = '\u0002';
						break;
					case 2:
						key = 'Q';
						break;
					case 3:
						key = '2';
						break;
					default:
						key = 'i';
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static SignaturePolicyIdentifier()
		{
			// Base initialization runs before the table is filled; getLocalName and the
			// constructors then index it at 0 to 3.
			XAdESBaseElement.EnsureBaseInitialized();
			string[] array = new string[4];
			array[0] = Decode("[v%BS\u001c-$@\0\u001dg%A\0\u001dm#UF\u00033h\u0002Z\u001ct`\u001cZ\u001d0r");
			array[1] = Decode("`k6\\\u0008Gw#W9\\n8Q\u0010zo!^\0Vf");
			array[2] = Decode("`k6\\\u0008Gw#W9\\n8Q\u0010zf4\\\u001dZd8W\u001b");
			array[3] = Decode("`k6\\\u0008Gw#W9\\n8Q\u0010zf");
			names = array;
		}
	}
}
