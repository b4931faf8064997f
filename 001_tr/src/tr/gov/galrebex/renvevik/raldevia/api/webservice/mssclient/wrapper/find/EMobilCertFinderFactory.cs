/*
 * Picks a certificate finder from an issuer name and keeps a shared counter on
 * KamuSmCertificateFinder up to date. The static constructor decodes four texts once and stores
 * them in Texts. getCertFinder checks the issuer name for three of these texts as substrings. It
 * uses the fourth as the exception message when none of them match. After a finder is chosen,
 * KamuSmCertificateFinder.InstanceCount goes up by one, but only while the shared flag
 * SignatureType.c is set.
 */
using System;
using System.Linq;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109


namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find
{
    public class EMobilCertFinderFactory : global::java.lang.Object
    {
        /// <summary>
        /// Filled by the static constructor before any method can run. Indexes 0 and 2 select
        /// EGuvenCertificateFinder, index 1 selects KamuSmCertificateFinder, and index 3 is the
        /// error message.
        /// </summary>
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
        private static string[] Texts;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeFactory()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMobilCertFinderFactory()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.Exception"
		})]
		public static global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find.ICertificateFinder getCertFinder(string certIssuerName)
		{
			// The counter is read before the finder is built, so the later write stores this
			// snapshot plus one instead of reading the field again.
			int count = global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find.KamuSmCertificateFinder.InstanceCount;
			global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find.ICertificateFinder finder;
			// Matching is by substring and checked in this order. A name that contains both an
			// EGuvenCertificateFinder text and the KamuSmCertificateFinder text therefore gets
			// EGuvenCertificateFinder.
			if (global::java.lang.String.instancehelper_contains(certIssuerName, global::java.lang.CharSequence.Cast(EMobilCertFinderFactory.Texts[0x2]))
				|| global::java.lang.String.instancehelper_contains(certIssuerName, global::java.lang.CharSequence.Cast(EMobilCertFinderFactory.Texts[0x0])))
			{
				finder = new global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find.EGuvenCertificateFinder();
			}
			else if (global::java.lang.String.instancehelper_contains(certIssuerName, global::java.lang.CharSequence.Cast(EMobilCertFinderFactory.Texts[0x1])))
			{
				finder = new global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find.KamuSmCertificateFinder();
			}
			else
			{
				// No text matched. The exception leaves the method before the flag check, so the
				// counter stays unchanged.
				throw new global::java.lang.Exception(EMobilCertFinderFactory.Texts[0x3]);
			}
			// This check runs for either finder type, not only when a KamuSmCertificateFinder was
			// chosen.
			if (global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType.c)
			{
				count++;
				global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.find.KamuSmCertificateFinder.InstanceCount = count;
			}
			return finder;
		}

		/// <summary>
		/// Reverses the mask on the stored texts. Each char is XORed with one of five keys picked
		/// by its index modulo 5, so index 7 uses key 0x56. The length does not change, and the
		/// result is interned.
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
					key = 0x59;
					break;
				case 0x1:
					key = 0x1b;
					break;
				case 0x2:
					key = 0x56;
					break;
				case 0x3:
					key = 0x60;
					break;
				default:
					key = 0x3f;
					break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(array));
		}

		/// <summary>
		/// Runs once before the class is first used, so Texts is filled before getCertFinder reads
		/// it.
		/// </summary>
		static EMobilCertFinderFactory()
		{
			string[] texts = new string[0x4];
			texts[0x0] = Decode("\u001Cw3\u000BK+t8\tTyY?\u000CX0;\u0011\u0015I<u:\tX0;\u0017Nlw");
			texts[0x1] = Decode("y6\u001Bk\u0002>m\u000B~H~l\u0004zUd1\u00025_~4AoJ>/\0yQ}!\ni\u0017");
			texts[0x2] = Decode("<6\u0011\u0015I<uv-P;r:");
			texts[0x3] = Decode("\u000Cu=\u000EP.uv-P;r:\u0005\u001F\u0010h%\u0015Z+");
			EMobilCertFinderFactory.Texts = texts;
		}
    }
}
