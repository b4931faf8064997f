/*
 * Two XML-signature model types, both derived from EncapsulatedPKIData, wrap an OCSP response or a
 * certificate as encapsulated PKI data. Each can be read from a DOM element, with parsing left to
 * the base constructor, or built from an in-memory object: the encoding is set to rfa first, then
 * the object's encoded bytes are stored with setValue. Static constructors run the base class's
 * static initialiser before building their strings by unmasking literals. Only the OCSP type
 * overrides setEncoding, rejecting every encoding except rfa.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;




#pragma warning disable 1591

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	public class EncapsulatedOCSPValue : EncapsulatedPKIData
	{
		/// <summary>
		/// Index 0 is the local name returned by getLocalName; indexes 1 and 2 are passed to
		/// I18n.translate when setEncoding rejects an encoding.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] z;

		static EncapsulatedOCSPValue()
		{
			// Forces the base class's static initialisation to finish before this class fills its
			// own static array.
			RuntimeHelpers.RunClassConstructor(typeof(EncapsulatedPKIData).TypeHandle);
			string[] array = new string[3];
			array[0] = Unmask(";e.8\"\r~!8&\u001Bo\u0002\u001A\u0001.],5'\u001B");
			array[1] = Unmask("1H\u001E\t");
			array[2] = Unmask("\u001Dd?<|\u0013d)<>Pb#/3\u0012b)\u001C<\u001Dj=*'\u0012j9<6;e.66\u0017e*");
			z = array;
		}

		/// <summary>
		/// XORs each character with one of five values chosen by its index mod 5, so indexes 2 and
		/// 7 share a value; the result is interned, so equal strings share one instance.
		/// </summary>
		private static string Unmask(string text)
		{
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 126;
					break;
				case 1:
					mask = 11;
					break;
				case 2:
					mask = 77;
					break;
				case 3:
					mask = 89;
					break;
				default:
					mask = 82;
					break;
				}
				chars[i] = (char)(ushort)(chars[i] ^ mask);
			}
			return global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}

		public static void InitializeStrings()
		{
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public EncapsulatedOCSPValue(org.w3c.dom.Element aElement, Context aContext)
			: base(aElement, aContext)
		{
		}

		public EncapsulatedOCSPValue(Context aContext, tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse aOCSPResponse)
			: base(aContext)
		{
			// Encoding is fixed before the value is stored, and any value other than rfa would
			// throw here.
			setEncoding(PKIEncodingType.rfa);
			setValue(aOCSPResponse.getEncoded());
		}

		public override void setEncoding(PKIEncodingType aEncoding)
		{
			if (aEncoding != PKIEncodingType.rfa)
			{
				// The message is z[2] translated with the translated z[1] as its single argument.
				string text = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[2], new object[1] { tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n.translate(z[1], new object[0]) });
				throw new global::java.lang.RuntimeException(text);
			}
			// Passes rfa explicitly rather than aEncoding, although the check above already
			// guarantees they match.
			base.setEncoding(PKIEncodingType.rfa);
		}

		public override string getLocalName()
		{
			return z[0];
		}
	}
	public class EncapsulatedX509Certificate : EncapsulatedPKIData
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string z;

		/// <summary>
		/// Builds its single static string with the same position-mod-5 XOR scheme, using a
		/// different set of five values.
		/// </summary>
		static EncapsulatedX509Certificate()
		{
			RuntimeHelpers.RunClassConstructor(typeof(EncapsulatedPKIData).TypeHandle);
			string text = "";
			char[] chars = global::java.lang.String.instancehelper_toCharArray(text);
			for (int i = 0; i < chars.Length; i++)
			{
				int mask;
				switch (i % 5)
				{
				case 0:
					mask = 103;
					break;
				case 1:
					mask = 122;
					break;
				case 2:
					mask = 119;
					break;
				case 3:
					mask = 74;
					break;
				default:
					mask = 22;
					break;
				}
				chars[i] = (char)(ushort)(chars[i] ^ mask);
			}
			z = global::java.lang.String.instancehelper_intern(global::java.lang.String.newhelper(chars));
		}

		public EncapsulatedX509Certificate(Context aContext, tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate aCertificate)
			: base(aContext)
		{
			setEncoding(PKIEncodingType.rfa);
			setValue(aCertificate.getEncoded());
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public EncapsulatedX509Certificate(Context aContext, tr.gov.galrebex.renvevik.raldevia.asn.attrcert.AttributeCertificate aCertificate)
			: base(aContext)
		{
			setEncoding(PKIEncodingType.rfa);
			// setEncoding runs first, and AsnUtil.encode is then given the inherited mEncoding
			// field; encode failures are declared as XMLSignatureException.
			setValue(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.AsnUtil.encode(aCertificate, mEncoding));
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public EncapsulatedX509Certificate(org.w3c.dom.Element aElement, Context aContext)
			: base(aElement, aContext)
		{
		}

		public override string getLocalName()
		{
			return z;
		}

		public static void InitializeLocalName()
		{
		}
	}
}
