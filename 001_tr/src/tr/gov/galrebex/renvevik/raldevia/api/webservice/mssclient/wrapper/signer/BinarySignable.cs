/*
 * Holds a value to be signed for a signing request, along with its display text, signature type
 * and hash URI, and reports a fixed MIME type and encoding. The static constructor decodes the two
 * fixed strings once into Texts. The constructor also reads the shared flag TextSignable.d. When
 * that flag is set, it flips SignatureType.c, the same flag the certificate finder classes read
 * and write.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 109

namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer
{
	public class BinarySignable : global::java.lang.Object, ISignable
	{
		private string valueToBeSigned;
		private string valueToBeDisplayed;
		private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType signatureType;
		/// <summary>
		/// The constructor does not set this, so it stays null until setHashURI is called.
		/// </summary>
		private string hashUri;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] Texts;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeBinary()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BinarySignable(string aBase64EncodedHashVal, string aDataToBeDisplayed, global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType aSignatureType)
		{
			// The flag is read before any field is assigned, and the flip happens after all of
			// them are set.
			bool toggle = global::tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer.TextSignable.d;
			// Defaults to SignatureType.qfe so that a null argument still leaves a type in place.
			// Any non-null argument replaces it.
			this.signatureType = global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType.qfe;
			// Stored without checking that it is non-null or valid Base64.
			this.valueToBeSigned = aBase64EncodedHashVal;
			this.valueToBeDisplayed = aDataToBeDisplayed;
			if ((object)aSignatureType != null)
			{
				this.signatureType = aSignatureType;
			}
			if (toggle)
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType.c = !global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType.c;
			}
		}

		public virtual string getValueToBeDisplayed()
		{
			return this.valueToBeDisplayed;
		}

		public virtual string getValueToBeSigned()
		{
			return this.valueToBeSigned;
		}

		/// <summary>
		/// Returns the same interned instance from Texts index 1 on every call.
		/// </summary>
		public virtual string getEncoding()
		{
			return BinarySignable.Texts[0x1];
		}

		public virtual string getMimeType()
		{
			return BinarySignable.Texts[0x0];
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType getSignatureType()
		{
			return this.signatureType;
		}

		/// <summary>
		/// Returns null unless setHashURI was called first.
		/// </summary>
		public virtual string getHashURI()
		{
			return this.hashUri;
		}

		public virtual void setHashURI(string hashURI)
		{
			this.hashUri = hashURI;
		}

		/// <summary>
		/// Reverses each char with one of five keys that cycle by index modulo 5, so index 6 uses
		/// 0x2. The output keeps the input length and is interned.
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
					key = 0x30;
					break;
				case 0x1:
					key = 0x2;
					break;
				case 0x2:
					key = 0x40;
					break;
				case 0x3:
					key = 0x32;
					break;
				default:
					key = 0x1;
					break;
				}
				array[i] = (char)(array[i] ^ key);
			}
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(array));
		}

		/// <summary>
		/// Fills Texts before any getter reads it, because the runtime runs this before the class
		/// is first used.
		/// </summary>
		static BinarySignable()
		{
			string[] texts = new string[0x2];
			texts[0x0] = Decode("Qr0^hSc4[n^-/QuUvmAuBg!_");
			texts[0x1] = Decode("rc3W7\u0004");
			BinarySignable.Texts = texts;
		}
	}
}
