/*
 * An unsigned signature property element that holds attribute certificates. It reuses
 * CertificateValuesType for all content handling and only supplies its own local name. It can be
 * built from an array of attribute certificates or read from an existing DOM element. The local
 * name is produced once by the static constructor through Decode.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	public class AttrAuthoritiesCertValues : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.CertificateValuesType, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.UnsignedSignaturePropertyElement
	{
		private static readonly string localName;

		static AttrAuthoritiesCertValues()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.AttrAuthoritiesCertValues.localName = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.AttrAuthoritiesCertValues.Decode("Jf\u0010;S~f\u000C&`bf\r,aHw\u0016=Dj~\u0011,a");
		}

		/// <summary>
		/// XORs character i with the mask at i % 5 in the cycle 11, 18, 100, 73, 18, so indexes 1
		/// and 4 share mask 18, and interns the result.
		/// </summary>
		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 11;
					break;
				case 1:
					mask = 18;
					break;
				case 2:
					mask = 100;
					break;
				case 3:
					mask = 73;
					break;
				default:
					mask = 18;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Empty; calling it runs the static constructor, so localName is set once it returns.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Builds a new element from the given certificates, leaving all work to the
		/// CertificateValuesType constructor.
		/// </summary>
		public AttrAuthoritiesCertValues(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext, global::tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate[] aCertificates) : base(aContext, aCertificates)
		{
		}

		/// <summary>
		/// Wraps an existing element; any parsing is left to the base constructor.
		/// </summary>
		public AttrAuthoritiesCertValues(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aElement, aContext)
		{
		}

		public override string getLocalName()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.AttrAuthoritiesCertValues.localName;
		}
	}
}
