/*
 * Wraps a PDF dictionary and lazily parses three of its arrays of embedded streams into lists of
 * certificates, CRLs and OCSP responses. Each getter builds its list on its first call and caches
 * it. If the dictionary or the array is missing, the getter caches an empty list. Parse failures
 * are wrapped in SignatureRuntimeException. The constructor only stores the dictionary, so all
 * parsing waits until a getter or toString is called. toString calls all three getters and renders
 * a text summary from a static label table built at class load.
 */
using System;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.pades.core
{
	public class DocSecurityStore : java.lang.Object
	{
		/// <summary>
		/// Dictionary passed to the constructor; it may be null, in which case every getter returns
		/// an empty list.
		/// </summary>
		private com.itextpdf.text.pdf.PdfDictionary securityStore;

		/// <summary>
		/// Caches for the three parsed lists, where null means not built yet. Each getter fills its
		/// own cache once and then returns that same instance, so changes a caller makes to a
		/// returned list are seen by later calls.
		/// </summary>
		[global::IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		private java.util.List certificates;

		[global::IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		private java.util.List crls;

		[global::IKVM.Attributes.Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
		private java.util.List ocspResponses;

		/// <summary>
		/// When true, every loop in this class stops after its first element. The getters then
		/// parse at most one entry, and toString lists at most one item of each kind. Each method
		/// reads the flag once, on entry.
		/// </summary>
		public static bool LoopGuard;

		/// <summary>
		/// Text pieces used by toStringInternal, filled once by the static constructor.
		/// </summary>
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string[] labels;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Noop()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string toStringInternal()
		{
			int num = (LoopGuard ? 1 : 0);
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder(labels[1]);
			// Calling the getters here forces parsing, so a malformed stream makes toString throw
			// SignatureRuntimeException instead of returning partial text.
			java.util.Iterator iterator = getCertificates().iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate eCertificate = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate)iterator.next();
				// Writes one line per certificate: subject, issuer, then the serial number in hex.
				stringBuilder.append(labels[3]).append(eCertificate.getSubject().stringValue()).append(new java.lang.StringBuilder().append(labels[6]).append(eCertificate.getIssuer().stringValue()).append(" ").toString()).append(labels[0]).append(eCertificate.getSerialNumberHex()).append("\n");
				if (num != 0)
				{
					break;
				}
			}
			iterator = getCRLs().iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL eCRL = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL)iterator.next();
				// Each CRL line shows its issuer and its thisUpdate time.
				stringBuilder.append(labels[5]).append(eCRL.getIssuer().stringValue()).append(labels[4]).append((object)eCRL.getThisUpdate().getTime()).append("\n");
				if (num != 0)
				{
					break;
				}
			}
			iterator = getOCSPResponses().iterator();
			while (iterator.hasNext())
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse eOCSPResponse = (global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse)iterator.next();
				global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.ESingleResponse singleResponse = eOCSPResponse.getSingleResponse();
				// The subject comes from the first certificate inside the basic response. The time
				// and serial number come from the single response.
				stringBuilder.append(labels[7]).append(eOCSPResponse.getBasicOCSPResponse().getCertificate(0).getSubject().stringValue()).append(labels[4]).append((object)singleResponse.getThisUpdate().getTime()).append(labels[0]).append((object)singleResponse.getCertID().getSerialNumber()).append("\n");
				if (num != 0)
				{
					break;
				}
			}
			// With all three lists empty, the result is just labels[1] followed by labels[2].
			return stringBuilder.append(labels[2]).toString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/ocsp/EOCSPResponse;>;")]
		public virtual java.util.List getOCSPResponses()
		{
			int num = (LoopGuard ? 1 : 0);
			// A cached list is returned as is, even if it is empty or only partly filled.
			if (ocspResponses != null)
			{
				return ocspResponses;
			}
			// The list is stored before parsing. If an entry below throws, the entries added so
			// far stay cached, and later calls return them without retrying.
			ocspResponses = new java.util.ArrayList();
			if (securityStore == null)
			{
				return ocspResponses;
			}
			// A missing key gives an empty list, which is cached like any other result.
			global::com.itextpdf.text.pdf.PdfArray pdfArray = securityStore.getAsArray(global::com.itextpdf.text.pdf.PdfName.gwn);
			if (pdfArray == null)
			{
				return ocspResponses;
			}
			int num2 = 0;
			while (num2 < pdfArray.size())
			{
				try
				{
					global::com.itextpdf.text.pdf.PRStream pRStream = (global::com.itextpdf.text.pdf.PRStream)pdfArray.getAsStream(num2);
					byte[] streamBytes = global::com.itextpdf.text.pdf.PdfReader.getStreamBytes(pRStream);
					global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse eOCSPResponse = new global::tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse(streamBytes);
					// Only responses whose status is 0 are kept; any others are dropped without an
					// error.
					if (eOCSPResponse.getResponseStatus() == 0)
					{
						ocspResponses.add((object)eOCSPResponse);
					}
				}
				catch (global::System.Exception ex)
				{
					// Exceptions that map to java.lang.Exception are wrapped in
					// SignatureRuntimeException, which ends the loop. Anything else is rethrown
					// unchanged.
					java.lang.Exception cause = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (cause == null)
					{
						throw;
					}
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(cause);
				}
				num2++;
				if (num != 0)
				{
					break;
				}
			}
			return ocspResponses;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;>;")]
		public virtual java.util.List getCertificates()
		{
			int num = (LoopGuard ? 1 : 0);
			if (certificates != null)
			{
				return certificates;
			}
			certificates = new java.util.ArrayList();
			if (securityStore == null)
			{
				return certificates;
			}
			// Each element is read as a stream, and its raw bytes are parsed as one certificate.
			// Unlike the OCSP getter, nothing is filtered out.
			global::com.itextpdf.text.pdf.PdfArray pdfArray = securityStore.getAsArray(global::com.itextpdf.text.pdf.PdfName.gir);
			if (pdfArray == null)
			{
				return certificates;
			}
			int num2 = 0;
			while (num2 < pdfArray.size())
			{
				try
				{
					global::com.itextpdf.text.pdf.PRStream pRStream = (global::com.itextpdf.text.pdf.PRStream)pdfArray.getAsStream(num2);
					global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate eCertificate = new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate(new java.io.ByteArrayInputStream(global::com.itextpdf.text.pdf.PdfReader.getStreamBytes(pRStream)));
					certificates.add((object)eCertificate);
				}
				catch (global::System.Exception ex)
				{
					java.lang.Exception cause = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (cause == null)
					{
						throw;
					}
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(cause);
				}
				num2++;
				if (num != 0)
				{
					break;
				}
			}
			return certificates;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		public virtual java.util.List getCRLs()
		{
			int num = (LoopGuard ? 1 : 0);
			if (crls != null)
			{
				return crls;
			}
			crls = new java.util.ArrayList();
			if (securityStore == null)
			{
				return crls;
			}
			// Follows the same pattern as getCertificates, except that each stream is parsed as a
			// CRL.
			global::com.itextpdf.text.pdf.PdfArray pdfArray = securityStore.getAsArray(global::com.itextpdf.text.pdf.PdfName.gko);
			if (pdfArray == null)
			{
				return crls;
			}
			int num2 = 0;
			while (num2 < pdfArray.size())
			{
				try
				{
					global::com.itextpdf.text.pdf.PRStream pRStream = (global::com.itextpdf.text.pdf.PRStream)pdfArray.getAsStream(num2);
					global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL eCRL = new global::tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECRL(new java.io.ByteArrayInputStream(global::com.itextpdf.text.pdf.PdfReader.getStreamBytes(pRStream)));
					crls.add((object)eCRL);
				}
				catch (global::System.Exception ex)
				{
					java.lang.Exception cause = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (cause == null)
					{
						throw;
					}
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(cause);
				}
				num2++;
				if (num != 0)
				{
					break;
				}
			}
			return crls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DocSecurityStore(com.itextpdf.text.pdf.PdfDictionary dss)
		{
			// Only stores the reference; parsing is deferred to the getters.
			this.securityStore = dss;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return toStringInternal();
		}

		/// <summary>
		/// Builds each label by XORing every character with a key chosen by its position modulo
		/// five, then interns the resulting string.
		/// </summary>
		private static string Decode(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				int key;
				switch (i % 5)
				{
				case 0:
					key = 127;
					break;
				case 1:
					key = 104;
					break;
				case 2:
					key = 7;
					break;
				case 3:
					key = 30;
					break;
				default:
					key = 60;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}

		static DocSecurityStore()
		{
			// Runs once at class load, before any instance method can read labels.
			string[] strings = new string[8];
			strings[0] = Decode("_R'mY\r\u0001fr\u001C");
			strings[1] = Decode(";;T>G_b");
			strings[2] = Decode("\u0002b");
			strings[3] = Decode("v+blH\u0016\u000En}]\u000B\r=>");
			strings[4] = Decode("_('");
			strings[5] = Decode("v+UR\u0006_");
			strings[6] = Decode("_B-4\u001C");
			strings[7] = Decode("v'DMlEH");
			labels = strings;
		}
	}
}
