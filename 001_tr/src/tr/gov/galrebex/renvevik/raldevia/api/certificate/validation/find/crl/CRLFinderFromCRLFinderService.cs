/*
 * Collects the CRLs for a certificate by asking a CRL finder service for CRL addresses, then
 * downloading and parsing each address. The lookup uses inherited state: mParentSystem supplies
 * the base validation time and the past-info switch, mParameters an optional timeout, and
 * getCRLServiceAddress the service URL. Failures are logged instead of thrown, so callers always
 * receive a list, possibly empty. The static constructor fills the string table before any method
 * reads it.
 */
using System;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.service;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl {

	public class CRLFinderFromCRLFinderService : CRLFinder{
		private static Logger logger = LoggerFactory.getLogger(typeof(tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find.crl.CRLFinderFromCRLFinderService));
		/// <summary>
		/// Filled once by the static constructor: index 0 is a parameter name, indices 1 to 3 are
		/// log message prefixes, and index 4 replaces spaces in CRL file names.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string[] strings;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CRLFinderFromCRLFinderService() : base() {
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		[IKVM.Attributes.Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECertificate;)Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asn/x509/ECRL;>;")]
		protected internal override global::java.util.List _findCRL(ECertificate aCertificate){
			// Returned even after a failure, so the caller gets the CRLs gathered so far rather
			// than an exception.
			global::java.util.ArrayList crls = new global::java.util.ArrayList();
			aCertificate.getCRLIssuer();
			global::java.util.Calendar baseValidationTime = mParentSystem.getBaseValidationTime();
			string cRLServiceAddress = getCRLServiceAddress();
			try{
				string timeout;
				CrlFinderClient crlFinderClient;
				// The text is integer-divided by 1000, so "2500" gives 2. Non-numeric text throws
				// NumberFormatException, which the general handler below logs, and an empty list
				// is returned.
				if ((timeout = mParameters.getParameterAsString(strings[0])) != null){
					crlFinderClient = new CrlFinderClient(new global::java.net.URL(cRLServiceAddress), global::java.lang.Integer.parseInt(timeout) / 1000);
				}
				else{
					crlFinderClient = new CrlFinderClient(new global::java.net.URL(cRLServiceAddress));
				}
				// Addresses after the base time come first. Addresses before it are appended only
				// when past revocation info is allowed.
				global::java.util.List addresses = crlFinderClient.silSorgulaTarihindenSonraki(aCertificate.getCRLIssuer(), baseValidationTime);
				if (!mParentSystem.isDoNotUsePastRevocationInfo()){
					global::java.util.List pastAddresses = crlFinderClient.silSorgulaTarihindenOnceki(aCertificate.getCRLIssuer(), baseValidationTime);
					addresses.addAll(pastAddresses);
				}
				global::java.util.Iterator iterator = addresses.iterator();
				while (iterator.hasNext()){
					string crlAddress = (string)iterator.next();
					try{
						// Only the part after the last slash is rewritten. With no slash,
						// lastSlash is -1, so the whole string becomes the file name and the
						// prefix is empty.
						int lastSlash = crlAddress.LastIndexOf('/');
						string fileName = crlAddress.Substring(lastSlash + 1);
						string encodedFileName = fileName.Replace(" ", strings[4]);
						global::java.net.URL url = new global::java.net.URL(crlAddress.Substring(0, lastSlash + 1) + encodedFileName);
						global::java.net.URLConnection connection = url.openConnection();
						// Applied before getInputStream so that the timeout governs the download.
						setTimeOut(connection);
						global::java.io.InputStream stream = connection.getInputStream();
						ECRL crl = new ECRL(stream);
						crls.add(crl);
					}
					catch (global::java.io.IOException e){
						// A failed address is logged and skipped, and the loop continues with the
						// next one.
						logger.error(strings[3] + crlAddress, e);
					}
				}
			}
			catch (global::java.net.MalformedURLException e){
				// A bad service address ends the whole lookup, leaving the list empty.
				logger.error(strings[2] + cRLServiceAddress, e);
			}
			catch (Exception exception){
				// Only exceptions that map to java.lang.Exception are logged. Any other exception
				// is rethrown unchanged.
				Exception mapped = global::ikvm.runtime.Util.mapException(exception);
				if (!(mapped is global::java.lang.Exception)){
					throw;
				}
				logger.error(strings[1] + cRLServiceAddress, mapped);
			}
			return crls;
		}
		/// <summary>
		/// XORs each character with a key picked by its position mod 5, then interns the result.
		/// Applying the same XOR twice restores the input.
		/// </summary>
		private static string Decode(string encoded){
			char[] chars = encoded.ToCharArray();
			for (int i = 0; i < chars.Length; i++){
				int key;
				switch (i % 5){
				case 0:
					key = 98;
					break;
				case 1:
					key = 31;
					break;
				case 2:
					key = 33;
					break;
				case 3:
					key = 69;
					break;
				default:
					key = 18;
					break;
				}
				chars[i] = (char)(chars[i] ^ key);
			}
			return string.Intern(new string(chars));
		}
		/// <summary>
		/// Runs before any use of strings.
		/// </summary>
		static CRLFinderFromCRLFinderService(){
			strings = new string[] {
				Decode("\u0016vL }\u0017k"),
				Decode("!~Oe|\rk\u00014g\u0007mXeq\u0010s\u0001#`\rr\u00016w\u0010iH&wB~Ue"),
				Decode("/~M#}\u0010rD!27Mmes\u0006{S a\u0011?G*`B|S)2\u0011zS3{\u0001z\u0001$v\u0006mD6aX?"),
				Decode("!~Oe|\rk\u00017w\u0003{\u0001\u0006@.?G7}\u000F?U-wB~E!`\u0007lR\u007F2"),
				Decode("G-\u0011")
			};
		}
	}
}
