/*
 * Decides whether a reference URI has one of two pointer forms and turns it into a DOMDocument
 * over a node of the context: either the whole context document, or an element looked up by id in
 * the context's id registry. isResolvable and resolve share the same private tests. resolve throws
 * an IOException with a translated message when the id is not registered or when the URI matches
 * neither form. Every pattern string comes from the static constructor, which decodes its literals
 * once, before any method can use them.
 */
using ikvm.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
	public class XPointerResolver : global::java.lang.Object, IResolver
	{
		/// <summary>Field log          </summary>
		private static global::org.slf4j.Logger log;

		/// <summary>
		/// Required start of an id pointer; its length is cached in prefixLength.
		/// </summary>
		private static string prefix;

		/// <summary>
		/// Decoded strings by index: 0 is the id pointer suffix, 4 the whole-document form, 5 the
		/// debug text prefix, 1 and 2 message keys, and 3 the sample used by main.
		/// </summary>
		private static string[] strings;

		/// <summary>Field LENGTH_XPOINTER_PREFIX          </summary>
		private static int prefixLength;

		public static void Placeholder()
		{
		}

		private static bool isWholeDocumentPointer(string d)
		{
			if (d.Equals(strings[4]))
			{
				return true;
			}
			return false;
		}

		private static bool isIdPointer(string d)
		{
			if (d.StartsWith(prefix, global::System.StringComparison.Ordinal) && d.EndsWith(strings[0], global::System.StringComparison.Ordinal))
			{
				// Cuts off the prefix and the last two characters, which the two-character suffix
				// occupies, leaving the quoted id.
				string e = d.Substring(prefixLength, d.Length - 2 - prefixLength);
				int f = e.Length - 1;
				// The id must be wrapped in matching double or single quotes; mixed quotes fail.
				if ((e[0] == '"' && e[f] == '"') || (e[0] == '\'' && e[f] == '\''))
				{
					if (log.isDebugEnabled())
					{
						log.debug(new global::java.lang.StringBuilder().append(strings[5]).append(e.Substring(1, f - 1)).toString());
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Repeats the parsing done by isIdPointer but returns null on failure, so resolve calls it
		/// only after isIdPointer has passed.
		/// </summary>
		private static string getIdValue(string d)
		{
			if (d.StartsWith(prefix, global::System.StringComparison.Ordinal) && d.EndsWith(strings[0], global::System.StringComparison.Ordinal))
			{
				string e = d.Substring(prefixLength, d.Length - 2 - prefixLength);
				int f = e.Length - 1;
				if ((e[0] == '"' && e[f] == '"') || (e[0] == '\'' && e[f] == '\''))
				{
					// Strips the quotes: for the inner text "x1", f is 3 and Substring(1, 2) gives
					// x1.
					return e.Substring(1, f - 1);
				}
			}
			return null;
		}

		public XPointerResolver()
		{
		}

		/*
		* @inheritDoc
		*/
		public virtual bool isResolvable(string aURI, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aBaglam)
		{
			// Null or empty URIs are rejected here because the pattern tests would call methods on
			// a null string.
			if (aURI == null || aURI.Equals(""))
			{
				return false;
			}
			if (isWholeDocumentPointer(aURI) || isIdPointer(aURI))
			{
				return true;
			}
			return false;
		}

		/*
		* @inheritDoc
		*/
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolve(string aUri, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext)
		{
			string d = aUri;
			if (isWholeDocumentPointer(d))
			{
				return new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DOMDocument((global::org.w3c.dom.Node)aContext.getDocument(), aContext.getBaseURIStr(), true);
			}
			if (isIdPointer(d))
			{
				string g = getIdValue(d);
				// An id that is not in the registry gives null, which is reported as an
				// IOException naming the URI.
				global::org.w3c.dom.Element h = aContext.getIdRegistry().get(g);
				if (h == null)
				{
					string o = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(strings[2], new object[] { aUri });
					throw new global::java.io.IOException(o);
				}
				string j = aContext.getBaseURIStr();
				string l;
				// The document URI is the base URI with the pointer appended, or the pointer alone
				// when no base is set.
				if (j != null && j.Length > 0)
				{
					l = j + aUri;
				}
				else
				{
					l = aUri;
				}
				return new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.DOMDocument((global::org.w3c.dom.Node)h, l, true);
			}
			// Reached only when neither form matches, which are the same URIs that isResolvable
			// rejects.
			string t = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(strings[1], new object[] { aUri });
			throw new global::java.io.IOException(t);
		}

		public static void main(string[] args)
		{
			// Prints whether the stored sample string is recognized as an id pointer.
			global::java.lang.System.@out.println(isIdPointer(strings[3]));
		}

		private static string decrypt(string value)
		{
			// XORs each character with a key that cycles through 13, 54, 80, 110 and 113 by
			// position, so the length is kept, then interns the result.
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 13;
						break;
					case 1:
						key = 54;
						break;
					case 2:
						key = 80;
						break;
					case 3:
						key = 110;
						break;
					default:
						key = 113;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static XPointerResolver()
		{
			// prefix must be decoded before prefixLength is taken from it.
			string[] values = new string[6];
			prefix = decrypt(".N \u0001\u0018cB5\u001CYdRx");
			values[0] = decrypt("$\u001F");
			values[1] = decrypt("");
			values[2] = decrypt("");
			values[3] = decrypt(".N \u0001\u0018cB5\u001CYdRxI\u001Eo\\5\r\u0005 \u0005wGX");
			values[4] = decrypt("");
			values[5] = decrypt("DRm");
			strings = values;
			log = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<XPointerResolver>.Value);
			prefixLength = prefix.Length;
		}
	}
}
