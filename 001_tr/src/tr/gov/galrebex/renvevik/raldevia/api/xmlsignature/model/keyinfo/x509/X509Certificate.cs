/*
 * Wraps an X.509 certificate inside X509Data and keeps three views together: the raw bytes, the
 * parsed ECertificate and the Base64 text of the element. A certificate can come from an existing
 * element, from raw bytes or from an ECertificate object, and setCertificateBytes replaces all
 * three views at once. Parsing failures are logged and rethrown as XMLSignatureException. Message
 * keys and the local name come from the texts array, which the static constructor fills.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.c14n.core.utils;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using I18n = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.I18n;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.x509
{
	public class X509Certificate : X509DataElement
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::org.slf4j.Logger logger;

		/// <summary>
		/// Raw bytes as read from or written to the element text; getCertificateBytes hands out
		/// this same array.
		/// </summary>
		private byte[] mCertificateBytes;

		private ECertificate mCertificate;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] texts;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::System.Runtime.CompilerServices.SpecialName]
public static void InitCertificateStatics()
		{}

		public virtual byte[] getCertificateBytes()
		{
			return mCertificateBytes;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public X509Certificate(Context aBaglam, ECertificate aCertificate) : base(aBaglam)
		{
			mCertificate = aCertificate;
			mCertificateBytes = aCertificate.getEncoded();
			XmlUtil.setBase64EncodedText(mElement, mCertificateBytes);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
public X509Certificate(global::org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			mCertificateBytes = XmlUtil.getBase64DecodedText(mElement);
			try
			{
				ECertificate.InitializeStatics();
				mCertificate = new ECertificate(mCertificateBytes);
			}
			catch (global::System.Exception ex)
			{
				// An exception that cannot be mapped to java.lang.Exception yields null and is
				// rethrown unchanged. A mapped one is logged and wrapped, with the element's tag
				// name as a message argument.
				global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				logger.error(texts[4], mapped);
				throw new XMLSignatureException(mapped, texts[1], new object[] { aElement.getTagName(), I18n.translate(texts[2]) });
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[global::IKVM.Attributes.Throws(new string[] {"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
public X509Certificate(Context aBaglam, byte[] aCertificateBytes) : base(aBaglam)
		{
			mCertificateBytes = aCertificateBytes;
			// The Base64 text is written before parsing, so if parsing fails the element already
			// holds the bytes when the exception is thrown.
			XmlUtil.setBase64EncodedText(mElement, aCertificateBytes);
			try
			{
				ECertificate.InitializeStatics();
				mCertificate = new ECertificate(mCertificateBytes);
			}
			catch (global::System.Exception ex)
			{
				global::java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null)
				{
					throw;
				}
				logger.error(texts[4], mapped);
				// No element tag is known on this path, so a fixed text takes its place among the
				// message arguments.
				throw new XMLSignatureException(mapped, texts[1], new object[] { texts[3], I18n.translate(texts[2]) });
			}
		}

		/// <summary>
		/// Every constructor that returns normally has set this field.
		/// </summary>
		public virtual ECertificate getCertificate()
		{
			return mCertificate;
		}

		/// <summary>
		/// Takes an ECertificate and derives the bytes from its encoding. It updates the object
		/// first, then the element text, and then the byte field.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public virtual void setCertificateBytes(ECertificate aCertificate)
		{
			mCertificate = aCertificate;
			byte[] certificateBytes = aCertificate.getEncoded();
			XmlUtil.setBase64EncodedText(mElement, certificateBytes);
			mCertificateBytes = certificateBytes;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override string toString()
		{
			return mCertificate.toString();
		}

		public override string getLocalName()
		{
			return texts[0];
		}

		/// <summary>
		/// Uses the same position-keyed XOR as the other elements, with its own five keys; index 3
		/// of any string uses key 51.
		/// </summary>
		private static string Decode(string aText)
		{
			char[] chars = aText.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
					case 0:
						key = 60;
						break;
					case 1:
						key = 111;
						break;
					case 2:
						key = 98;
						break;
					case 3:
						key = 51;
						break;
					default:
						key = 40;
						break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

static X509Certificate()
		{
			X509DataElement.InitDataElementStatics();
			// Base statics are initialised first, and texts is filled before the logger is
			// created.
			string[] array = new string[5];
			array[0] = Decode("dZR\nkY\u001D\u0016ZNU\u000C\u0003GM");
			array[1] = Decode("Y\u001D\u0010\\ZOA\u0001RFH+\u0007PGX\n");
			array[2] = Decode("");
			array[3] = Decode("^\u0016\u0016Vsa");
			array[4] = Decode("");
			texts = array;
			logger = org.slf4j.LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<X509Certificate>.Value);
		}
	}
}
