/*
 * Resolves same-document references of the form "#id" by looking up the part after the hash in the
 * context's id registry and wrapping the element it finds as a DOMDocument. isResolvable checks
 * the form and the registry entry, and resolve repeats the lookup and reports any failure as an
 * IOException.
 */
using System.Runtime.CompilerServices;
using global::java.io;
using global::org.slf4j;
using global::org.w3c.dom;
using global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
	public class IdResolver : global::java.lang.Object, IResolver
	{
		private static Logger logger;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdResolver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isResolvable(string aURI, Context aContext)
		{
			if (aURI == null || aURI.Length == 0)
			{
				return false;
			}
			// For example, "#obj1" is resolvable only if the registry holds "obj1", and a URI that
			// also starts with texts[1] is refused without any lookup.
			return aURI.StartsWith("#", global::System.StringComparison.Ordinal)
				&& !aURI.StartsWith(texts[1], global::System.StringComparison.Ordinal)
				&& aContext.getIdRegistry().get(aURI.Substring(1)) != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolve(string aURI, Context aContext)
		{
			try
			{
				// The first character is dropped without checking that it is "#", so callers
				// should test isResolvable first.
				Element val = aContext.getIdRegistry().get(aURI.Substring(1));
				if (val == null)
				{
					string text = I18n.translate(texts[0], new object[1] { aURI });
					throw new IOException(text);
				}
				return new DOMDocument(val, aURI);
			}
			catch (global::System.Exception ex)
			{
				// The IOException thrown just above also lands here, so a missing id is logged and
				// then rethrown as a new IOException with the same message, while exceptions that
				// map to no Java exception propagate unchanged.
				global::java.lang.Exception mapped = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				logger.error(I18n.translate(texts[0], new object[1] { aURI }), mapped);
				string text2 = I18n.translate(texts[0], new object[1] { aURI });
				throw new IOException(text2);
			}
		}

		/// <summary>
		/// XORs each character with a five-value key, chosen by position modulo five, and interns
		/// the result.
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
					key = 38;
					break;
				case 1:
					key = 26;
					break;
				case 2:
					key = 124;
					break;
				case 3:
					key = 25;
					break;
				default:
					key = 61;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static IdResolver()
		{
			texts = new string[2]
			{
				Decode(""),
				Decode("")
			};
			logger = LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<IdResolver>.Value);
		}
	}
}
