/*
 * Represents the signature policy hash element. It reuses all digest algorithm and value handling
 * from DigestAlgAndValue and only supplies its own local name, which the static constructor
 * computes once through Decode.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy
{
	public class SignaturePolicyHash:DigestAlgAndValue
	{
		private static readonly string LocalName;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void RunStaticInit()
		{
		}
		/// <summary>
		/// Creates a new element in the given context; all content handling comes from the base
		/// class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignaturePolicyHash(Context aContext):base(aContext)
		{
		}
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignaturePolicyHash(org.w3c.dom.Element aElement, Context aContext):base(aElement, aContext)
		{
		}
		public override string getLocalName()
		{
			return LocalName;
		}
		static SignaturePolicyHash()
		{
			LocalName = Decode("");
		}
		/// <summary>
		/// Uses the same scheme as in SPUserNotice with different keys; index 6, for example, maps
		/// to case 1 and key 90.
		/// </summary>
		private static string Decode(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 7;
					break;
				case 1:
					mask = 90;
					break;
				case 2:
					mask = 116;
					break;
				case 3:
					mask = 42;
					break;
				default:
					mask = 122;
					break;
				}
				chars[i] = (char) (chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}
	}
}
