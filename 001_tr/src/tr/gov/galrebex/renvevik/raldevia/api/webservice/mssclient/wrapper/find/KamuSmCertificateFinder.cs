/*
 * Fetches a certificate's bytes from a URL made by placing the serial number between a decoded
 * prefix and a decoded suffix, read through EBaglantiUtil.urldenVeriOku. The static constructor
 * decodes both URL parts once. find reads the public InstanceCount counter, which
 * EMobilCertFinderFactory raises. While that counter is nonzero, each call flips the shared flag
 * SignatureType.c after the download returns.
 */
using System;
using System.Text;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find
{
	public class KamuSmCertificateFinder : global::java.lang.Object, ICertificateFinder
	{
		private static string UrlPrefix;
		/// <summary>
		/// Public and written by EMobilCertFinderFactory.getCertFinder. It starts at zero, so find
		/// leaves the flag alone until the factory has raised it.
		/// </summary>
		public static int InstanceCount;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string UrlSuffix;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeFinder()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KamuSmCertificateFinder()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual byte[] find(string certSerial)
		{
			int count = KamuSmCertificateFinder.InstanceCount;
			// The serial is inserted as given, with no encoding. A null serial would be appended
			// by StringBuilder as the text null.
			string text = new global::java.lang.StringBuilder().append(KamuSmCertificateFinder.UrlPrefix)
				.append(certSerial)
				.append(KamuSmCertificateFinder.UrlSuffix)
				.toString();
			byte[] result = global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.util.EBaglantiUtil.urldenVeriOku(text);
			// The flip happens only after urldenVeriOku returns, so if that call throws, the flag
			// keeps its value. Two calls made while the count is nonzero bring the flag back to
			// where it started.
			if (count != 0)
				global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType.c = !global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType.c;
			return result;
		}

		/// <summary>
		/// Same XOR scheme as the factory's Decode, but with its own five keys. For example, index
		/// 3 uses 0x1b.
		/// </summary>
		private static string Decode(string s)
		{
			char[] array = global::java.lang.String.instancehelper_toCharArray(s);
			for (int i = 0x0; i < array.Length; i++)
			{
				int key;
				switch (i % 0x5)
				{
				case 0x0:
					key = 0x11;
					break;
				case 0x1:
					key = 0x42;
					break;
				case 0x2:
					key = 0x6f;
					break;
				case 0x3:
					key = 0x1b;
					break;
				default:
					key = 0x38;
					break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(array));
		}

		/// <summary>
		/// Runs before find can be called for the first time, so both URL parts are set before any
		/// URL is built.
		/// </summary>
		static KamuSmCertificateFinder()
		{
			KamuSmCertificateFinder.UrlSuffix = Decode("?!\ni");
			KamuSmCertificateFinder.UrlPrefix = Decode("y6\u001Bk\u0002>m\u000B~H~l\u0004zUd1\u00025_~4AoJ>/\0yQ}!\ni\u0017");
		}
	}
}
