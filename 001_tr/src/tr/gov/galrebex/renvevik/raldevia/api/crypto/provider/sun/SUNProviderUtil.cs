/*
 * Builds provider-specific names for signature, key-pair, MAC, password-based and cipher
 * algorithms from the library's algorithm objects. The static constructor fills a text table and
 * two lookup maps, one for base cipher names and one for padding names, by passing stored literals
 * through Reveal. The public methods then read this shared, initialize-once state and join the
 * pieces with string concatenation. getPBEName builds on getTransformName, taking the cipher part
 * before its first slash.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using ikvm.lang;

#pragma warning disable 109


namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun
{
	public class SUNProviderUtil : global::java.lang.Object
	{
		/// <summary>
		/// Keyed by the uppercased first segment of a cipher name; several keys can map to one
		/// value.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private static global::java.util.Map algorithmNames;
		
		[Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
		private static global::java.util.Map paddingNames;
		
		public static bool SwapFlag;
		
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] texts;
		
		/// <summary>
		/// Applied cyclically by Reveal: character i uses TextMask[i % 5], so index 5 uses 63
		/// again.
		/// </summary>
		private static readonly int[] TextMask = { 63, 94, 105, 62, 84 };
		
		static SUNProviderUtil()
		{
			texts = new string[8];
			texts[0] = Reveal("H7\u001DV");
			texts[1] = Reveal("q\u0011'{");
			texts[2] = Reveal("{\r(");
			texts[3] = Reveal("z\u001D");
			texts[4] = Reveal("m\r(");
			texts[5] = Reveal("j0\u001AK$O1\u001BJ1[~\u0006NtY1\u001B\u001E5L'\u0004S1K,\0]t^2\u000E\u0004t");
			texts[6] = Reveal("~0\r");
			texts[7] = Reveal("o\u001C,i=K6");
			algorithmNames = new global::java.util.HashMap();
			paddingNames = new global::java.util.HashMap();
			algorithmNames.put((object) Reveal("~\u001B:\u000Ff\u0007"), (object) Reveal("~\u001B:"));
			algorithmNames.put((object) Reveal("~\u001B:\u000Fm\r"), (object) Reveal("~\u001B:"));
			algorithmNames.put((object) Reveal("~\u001B:\u000Ca\t"), (object) Reveal("~\u001B:"));
			algorithmNames.put((object) Reveal("\u000C\u001A,m"), (object) Reveal("{\u001B:[0Z"));
			// texts is filled before this line because texts[4] serves here as both key and value.
			algorithmNames.put((object) texts[4], (object) texts[4]);
			algorithmNames.put((object) Reveal("m\u001D["), (object) Reveal("m\u001D["));
			paddingNames.put((object) Reveal("o\u0015*me"), (object) Reveal("o\u0015*meo?\rZ=Q9"));
			paddingNames.put((object) Reveal("o\u0015*ma"), (object) Reveal("o\u0015*mao?\rZ=Q9"));
			paddingNames.put((object) Reveal("o\u0015*mc"), (object) Reveal("o\u0015*mao?\rZ=Q9"));
			paddingNames.put((object) "", (object) Reveal("q19_0[7\u0007Y"));
		}
		
		/// <summary>
		/// Each character is XORed with the repeating mask. The result is interned, so equal
		/// outputs share one string instance.
		/// </summary>
		private static string Reveal(string value)
		{
			char[] chars = value.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = (char) (chars[i] ^ TextMask[i % TextMask.Length]);
			}
			return string.Intern(new string(chars));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SUNProviderUtil()
		{
		}
		
		/// <summary>
		/// The digest name loses its hyphens, so a digest called "SHA-256" contributes "SHA256".
		/// texts[1] is used when there is no digest. Then texts[0] and the asymmetric algorithm
		/// name follow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getSignatureName(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.SignatureAlg aSignatureAlg)
		{
			string text;
			if (aSignatureAlg.getDigestAlg() != null)
			{
				text = aSignatureAlg.getDigestAlg().getName().Replace("-", "");
			}
			else
			{
				text = texts[1];
			}
			return new global::java.lang.StringBuilder().append(text).append(texts[0]).append(aSignatureAlg.getAsymmetricAlg().getName()).toString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException" })]
		public static string getKeyPairGenName(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.AsymmetricAlg aAsymmetricAlg)
		{
			// A null argument, or an ordinal that maps to anything other than 1, 2 or 3, falls
			// through to the exception. Its message ends in the argument, or in "null" when the
			// argument is null.
			if ((object) aAsymmetricAlg != null)
			{
				switch (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.provider.sun.AsymmetricAlgOrdinals.OrdinalMap[aAsymmetricAlg.ordinal()])
				{
				case 1:
					return texts[4];
				case 2:
					return texts[2];
				case 3:
					return texts[3];
				}
			}
			throw new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException(new global::java.lang.StringBuilder().append(texts[5]).append((object) aAsymmetricAlg).toString());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getMACName(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.MACAlg aMACAlg)
		{
			// The uppercased name is cut before its first '-' (char 45). For example, a name
			// "hmac-sha1" with digest "SHA-1" yields "HMAC" + "SHA1" = "HMACSHA1".
			string text = global::java.lang.String.instancehelper_toUpperCase(aMACAlg.getName());
			string text2 = global::java.lang.String.instancehelper_substring(text, 0, global::java.lang.String.instancehelper_indexOf(text, 45));
			string text3 = aMACAlg.getDigestAlg().getName().Replace("-", "");
			string text4 = new global::java.lang.StringBuilder().append(text2).append(text3).toString();
			return text4;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getPBEName(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.PBEAlg aPbeAlg)
		{
			string cipherName = global::java.lang.String.instancehelper_split(getTransformName(aPbeAlg.getCipherAlg()), "/")[0];
			string digestName = aPbeAlg.getDigestAlg().getName().Replace("-", "");
			// The order is texts[7], then the digest, then texts[6], then the cipher base name.
			string text = new global::java.lang.StringBuilder().append(texts[7]).append(digestName).append(texts[6]).append(cipherName).toString();
			return text;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getTransformName(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aCipherAlg)
		{
			// Uppercasing with Locale.US keeps map lookups independent of the default locale. The
			// name is expected as algorithm/mode/padding.
			string[] array = global::java.lang.String.instancehelper_split(global::java.lang.String.instancehelper_toUpperCase(aCipherAlg.getName(), global::java.util.Locale.US), "/");
			// Map.get returns null for an unknown key, and StringBuilder appends that as "null".
			string text = (string) algorithmNames.get((object) array[0]);
			// The mode segment passes through unchanged. Only the algorithm and padding segments
			// are translated, so "a/cbc/b" becomes algorithmNames["A"] + "/CBC/" +
			// paddingNames["B"].
			string text2 = array[1];
			string text3 = (string) paddingNames.get((object) array[2]);
			string text4 = new global::java.lang.StringBuilder().append(text).append('/').append(text2).append('/').append(text3).toString();
			return text4;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getCipherName(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.CipherAlg aCipherAlg)
		{
			string[] array = global::java.lang.String.instancehelper_split(global::java.lang.String.instancehelper_toUpperCase(aCipherAlg.getName(), global::java.util.Locale.US), "/");
			// Only the base algorithm is translated. The result is null when it has no mapping.
			return (string) algorithmNames.get((object) array[0]);
		}
		
		/// <summary>
		/// It has an empty body. Because the type declares an explicit static constructor, calling
		/// this ensures the tables have been built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}
	}
}
