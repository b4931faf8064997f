/*
 * Serves registered URLs from local files so that references can be resolved without fetching
 * them. register stores a RegisteredResource for each URL, holding a file path and an optional
 * MIME type. isResolvable needs an exact key match, and resolve opens the file as a stream and
 * returns it as a StreamingDocument, guessing the MIME type when none was registered.
 */
using System.Runtime.CompilerServices;
using global::java.io;
using global::java.net;
using global::java.util;
using global::org.slf4j;
using global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
	public class OfflineResolver : global::java.lang.Object, IResolver
	{
		private static Logger logger;

		/// <summary>
		/// Keyed by the exact URL string, so registering the same URL again replaces the earlier
		/// entry.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/resol" +
			"ver/RegisteredResource;>;")]
		private Map registered;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitStatics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void register(string aURL, string aFileUrl, string aMIMEType)
		{
			// The aFileUrl argument is stored as the resource's file path, which resolve opens
			// directly with FileInputStream.
			registered.put(aURL, new RegisteredResource(this, aURL, aFileUrl, aMIMEType));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OfflineResolver()
		{
			registered = new HashMap(1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OfflineResolver(string aURL, string aFileUrl, string aMIMEType)
		{
			registered = new HashMap(1);
			register(aURL, aFileUrl, aMIMEType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isResolvable(string aURI, Context aBaglam)
		{
			// The lookup compares whole strings, so a URL that differs in case or by a trailing
			// slash is not resolvable.
			int num = (registered.containsKey(aURI) ? 1 : 0);
			if (logger.isDebugEnabled())
			{
				logger.debug(new global::java.lang.StringBuilder().append(texts[2]).append(num == 0 ? texts[3] : texts[4]).append(texts[1]).append(aURI).toString());
			}
			return num != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolve(string aURI, Context aBaglam)
		{
			RegisteredResource resource = (RegisteredResource)registered.get(aURI);
			if (resource == null)
			{
				string text = new global::java.lang.StringBuilder().append(texts[0]).append(aURI).toString();
				throw new IOException(text);
			}
			// The stream is opened before the MIME fallback, and the returned document takes it
			// over. A missing file fails here with FileNotFoundException, which is an IOException.
			FileInputStream fileInputStream = new FileInputStream(resource.FilePath);
			string text2 = resource.MimeType;
			// The MIME type comes from the registered value first, then from a guess based on the
			// URI's name, for example its extension, and last from a guess based on the stream's
			// content.
			if (resource.MimeType == null)
			{
				text2 = URLConnection.guessContentTypeFromName(aURI);
				if (text2 == null)
				{
					text2 = URLConnection.guessContentTypeFromStream(fileInputStream);
				}
			}
			return new StreamingDocument(fileInputStream, resource.Url, text2, null);
		}

		private static string Decode(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 123;
					break;
				case 1:
					key = 101;
					break;
				case 2:
					key = 123;
					break;
				case 3:
					key = 68;
					break;
				default:
					key = 35;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static OfflineResolver()
		{
			texts = new string[5]
			{
				Decode(".\u000b\u0010*L\u000c\u000b[+E\u001d\t\u0012*F[\0\u00150Q\u0002_["),
				Decode(""),
				Decode("2E"),
				Decode(""),
				Decode("")
			};
			logger = LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<OfflineResolver>.Value);
		}
	}

	/// <summary>
	/// Holds one registration: the URL it answers for, the local file path, and a MIME type that
	/// may be null to ask resolve to guess it.
	/// </summary>
	internal class RegisteredResource : global::java.lang.Object
	{
		internal string Url;

		internal string MimeType;

		internal string FilePath;

		[Modifiers(Modifiers.Final)]
		internal OfflineResolver Owner;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RegisteredResource(OfflineResolver owner, string url, string filePath, string mimeType)
		{
			Owner = owner;
			Url = url;
			FilePath = filePath;
			MimeType = mimeType;
		}
	}
}
