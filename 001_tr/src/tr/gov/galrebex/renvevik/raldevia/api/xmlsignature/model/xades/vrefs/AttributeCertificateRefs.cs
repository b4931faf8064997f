/*
 * A certificate-references property element for attribute certificates that inherits all reference
 * handling from CompleteCertificateRefs and differs only in the local name it reports. It can wrap
 * an existing DOM element or be created from a context alone. Its local name is decoded once by
 * the static constructor.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	public class AttributeCertificateRefs : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.CompleteCertificateRefs
	{
		private static readonly string localName;

		static AttributeCertificateRefs()
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.AttributeCertificateRefs.localName = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.AttributeCertificateRefs.Decode(">80#\r\u001D904'\u001A>08\u0002\u0016/%%\u0001-)\"\"");
		}

		/// <summary>
		/// XORs character i with the mask at i % 5 in the cycle 127, 76, 68, 81, 100, so index 6
		/// uses 76, and interns the result.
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
					mask = 127;
					break;
				case 1:
					mask = 76;
					break;
				case 2:
					mask = 68;
					break;
				case 3:
					mask = 81;
					break;
				default:
					mask = 100;
					break;
				}
				chars[i] = (char)(chars[i] ^ mask);
			}
			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Empty; calling it runs the static constructor, so localName is ready when it returns.
		/// </summary>
		public static void EnsureInitialized5()
		{
		}

		public AttributeCertificateRefs(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aElement, aContext)
		{
		}

		/// <summary>
		/// Overrides the inherited name, so any code that asks this element for its local name gets
		/// the value decoded in the static constructor.
		/// </summary>
		public override string getLocalName()
		{
			return global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs.AttributeCertificateRefs.localName;
		}

		public AttributeCertificateRefs(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aContext)
		{
		}
	}
}
