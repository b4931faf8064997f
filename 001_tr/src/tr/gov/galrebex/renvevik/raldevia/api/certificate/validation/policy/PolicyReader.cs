/*
 * Builds a ValidationPolicy object graph from an XML policy document read from a file path, a
 * stream or a URI string. Each public entry point parses the document with a fresh builder that
 * has external entities turned off. It then walks the root's direct children and hands each
 * recognised section to a Read helper, which fills the finding, matching, save, validation-checker
 * or initial-settings parts. The helpers share ReadPolicyClasses, which turns each class element
 * into a PolicyClassInfo holding its name and a ParameterList of name/value pairs. Element and
 * attribute names come from static fields that the static constructor fills through Decode, so
 * every lookup depends on it having run.
 */
using java.io;
using java.lang;
using java.util;
using javax.xml.parsers;
using org.w3c.dom;
using org.slf4j;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.find;
using tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.save;


namespace tr.gov.galrebex.renvevik.raldevia.api.certificate.validation.policy
{
	/// <summary>
	/// Holder of static reading routines; the public constructor creates an instance with no fields
	/// of its own.
	/// </summary>
	public class PolicyReader : Object
	{
		/// <summary>
		/// Assigned last in the static constructor; used for a debug line before a file is opened
		/// and an error line when parsing fails.
		/// </summary>
		private static readonly Logger Log;

		private static readonly string ClassTag;

		private static readonly string ParameterTag;

		private static readonly string NameAttribute;

		private static readonly string ValueAttribute;

		private static readonly string SaveTag;

		private static readonly string ValidationTag;

		private static readonly string InitialSettingsTag;

		private static readonly string FindTag;

		private static readonly string MatchTag;

		private static readonly string TrustedCertificateTag;

		private static readonly string CertificateTag;

		private static readonly string CrlTag;

		private static readonly string OcspTag;

		private static readonly string CrossCertificateTag;

		private static readonly string DeltaCrlTag;

		private static readonly string IssuerCheckerTag;

		private static readonly string RevocationCheckerTag;

		private static readonly string CrlIssuerTag;

		private static readonly string CrlSelfTag;

		private static readonly string SelfCheckerTag;

		private static readonly string UserInitialPolicySetTag;

		private static readonly string InitialExplicitPolicyTag;

		private static readonly string InitialAnyPolicyInhibitTag;

		private static readonly string InitialPolicyMappingInhibitTag;

		private static readonly string DefaultStorePathTag;

		/// <summary>
		/// Passed to Java split, which treats it as a regular expression, so "p1  p2" with two
		/// spaces yields three entries, the middle one empty.
		/// </summary>
		private const string PolicySeparator = " ";

		/// <summary>
		/// Six slots: indexes 0 and 1 are used on parse failure, 2 by Main, 3 as the value that
		/// switches initial-setting flags on, 4 on a missing file and 5 in the debug line.
		/// </summary>
		private static readonly string[] Messages;

		/// <summary>
		/// Opens the named file and delegates to the stream overload. Only a FileNotFoundException
		/// from opening is handled here; it is rethrown with the file name appended and the
		/// original kept as cause. Parse errors arrive already wrapped by the stream overload.
		/// </summary>
		public static ValidationPolicy readValidationPolicy(string aPolicyFileName)
		{
			try
			{
				Log.debug(new StringBuilder().append(Messages[5]).append(aPolicyFileName).toString());
				var policyStream = new FileInputStream(aPolicyFileName);
				return readValidationPolicy((InputStream) policyStream);
			}
			catch (java.io.FileNotFoundException ex)
			{
				var message = new StringBuilder().append(Messages[4]).append(aPolicyFileName).toString();
				throw new RALDEVIAException(message, ex);
			}
		}

		/// <summary>
		/// Turns every class element among the given nodes into a PolicyClassInfo, in document
		/// order, and skips other nodes such as whitespace text. The loop stops at the first index
		/// where item returns null, which the DOM returns past the end of the list. An empty node
		/// list gives an empty result. For each parameter child, the first attribute is the key and
		/// the second the value, so a repeated key keeps the last value put into the HashMap. The
		/// class name is the value of the class element's first attribute.
		/// </summary>
		private static List ReadPolicyClasses(NodeList aa)
		{
			List list = new ArrayList();
			for (var num = 0; aa.item(num) != null; num++)
			{
				var item = aa.item(num);
				if (item.getNodeName() == ClassTag)
				{
					var childNodes = item.getChildNodes();
					var hashMap = new HashMap();
					if (childNodes != null)
					{
						for (var index = 0; index < childNodes.getLength(); index++)
						{
							if (childNodes.item(index).getNodeName() == ParameterTag)
							{
								var nodeValue = childNodes.item(index).getAttributes().item(0).getNodeValue();
								var nodeValue2 = childNodes.item(index).getAttributes().item(1).getNodeValue();
								hashMap.put(nodeValue, nodeValue2);
							}
						}
					}

					var policyClassInfo = new PolicyClassInfo(item.getAttributes().item(0).getNodeValue(),
						new ParameterList(hashMap));
					list.add(policyClassInfo);
				}
			}

			return list;
		}

		/// <summary>
		/// Like ReadPolicyClasses, but each class element may also hold find sections. Their class
		/// entries are gathered in order into one list for RevocationPolicyClassInfo, and several
		/// find sections are concatenated. Here the class name is looked up by the name attribute
		/// rather than by position.
		/// </summary>
		private static List ReadRevocationPolicyClasses(NodeList aa)
		{
			List list = new ArrayList();
			for (var num = 0; aa.item(num) != null; num++)
			{
				var item = aa.item(num);
				if (item.getNodeName() == ClassTag)
				{
					var childNodes = item.getChildNodes();
					var hashMap = new HashMap();
					List arrayList = new ArrayList();
					for (var index = 0; index < childNodes.getLength(); index++)
					{
						if (childNodes.item(index).getNodeName() == ParameterTag)
						{
							var nodeValue = childNodes.item(index).getAttributes().item(0).getNodeValue();
							var nodeValue2 = childNodes.item(index).getAttributes().item(1).getNodeValue();
							hashMap.put(nodeValue, nodeValue2);
						}
						else if (childNodes.item(index).getNodeName() == FindTag)
						{
							arrayList.addAll(ReadPolicyClasses(childNodes.item(index).getChildNodes()));
						}
					}

					var nodeValue3 = item.getAttributes().getNamedItem(NameAttribute).getNodeValue();
					var revocationPolicyClassInfo = new RevocationPolicyClassInfo(nodeValue3,
						new ParameterList(hashMap), arrayList);
					list.add(revocationPolicyClassInfo);
				}
			}

			return list;
		}

		/// <summary>
		/// Fills the certificate checker lists from the children of a certificate section inside
		/// validation. The trusted-certificate test is separate from the chain below, so every
		/// child is checked against it and then against the self, issuer and revocation names.
		/// Revocation checkers go through ReadRevocationPolicyClasses so that their nested finders
		/// are kept.
		/// </summary>
		private static void ReadCertificateCheckers(Node aa, ValidationPolicy ab)
		{
			var childNodes = aa.getChildNodes();
			for (var num = 0; num < childNodes.getLength(); num++)
			{
				var childNodes2 = childNodes.item(num).getChildNodes();
				if (childNodes.item(num).getNodeName() == TrustedCertificateTag)
				{
					ab.setTrustedCertificateCheckers(ReadPolicyClasses(childNodes2));
				}

				if (childNodes.item(num).getNodeName() == SelfCheckerTag)
				{
					ab.setCertificateSelfCheckers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == IssuerCheckerTag)
				{
					ab.setCertificateIssuerCheckers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == RevocationCheckerTag)
				{
					ab.setRevocationCheckers(ReadRevocationPolicyClasses(childNodes2));
				}
			}
		}

		/// <summary>
		/// Reads the CRL self and issuer checker lists from a CRL section; any other children are
		/// ignored.
		/// </summary>
		private static void ReadCrlCheckers(Node aa, ValidationPolicy ab)
		{
			var childNodes = aa.getChildNodes();
			for (var num = 0; num < childNodes.getLength(); num++)
			{
				var childNodes2 = childNodes.item(num).getChildNodes();
				if (childNodes.item(num).getNodeName() == CrlSelfTag)
				{
					ab.setCRLSelfCheckers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == CrlIssuerTag)
				{
					ab.setCRLIssuerCheckers(ReadPolicyClasses(childNodes2));
				}
			}
		}

		/// <summary>
		/// OCSP and delta CRL sections hold class elements directly, so their own children go
		/// straight to ReadPolicyClasses without an inner grouping level.
		/// </summary>
		private static void ReadOcspCheckers(Node aa, ValidationPolicy ab)
		{
			var childNodes = aa.getChildNodes();
			ab.setOCSPResponseCheckers(ReadPolicyClasses(childNodes));
		}

		private static void ReadDeltaCrlCheckers(Node aa, ValidationPolicy ab)
		{
			var childNodes = aa.getChildNodes();
			ab.setDeltaCRLCheckers(ReadPolicyClasses(childNodes));
		}

		/// <summary>
		/// A new factory and builder are made per call, with external general and parameter
		/// entities disabled and entity references not expanded.
		/// </summary>
		private static DocumentBuilder CreateDocumentBuilder()
		{
			var factory = DocumentBuilderFactory.newInstance();
			factory.setFeature("http://xml.org/sax/features/external-general-entities", false);
			factory.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
			factory.setExpandEntityReferences(false);
			return factory.newDocumentBuilder();
		}

		/// <summary>
		/// Parses the stream and walks only the direct children of the document's first child,
		/// which is treated as the root. The finding, matching and save objects are created before
		/// the loop and shared. Matching and save sections attach to the same FindingPolicy whether
		/// they come before or after the find section, but that FindingPolicy reaches the result
		/// only if a find section exists. A repeated section reads into the same object again.
		/// </summary>
		public static ValidationPolicy readValidationPolicy(InputStream aPolicyStream)
		{
			var validationPolicy = new ValidationPolicy();
			var findingPolicy = new FindingPolicy();
			var matchingPolicy = new MatchingPolicy();
			var savePolicy = new SavePolicy();
			try
			{
				var documentBuilder = CreateDocumentBuilder();
				var document = documentBuilder.parse(aPolicyStream);
				var childNodes = document.getChildNodes().item(0).getChildNodes();
				// Whitespace and comment nodes among the root's children match no tag name and
				// fall through every branch.
				for (var num = 0; num < childNodes.getLength(); num++)
				{
					var node = childNodes.item(num);
					if (node.getNodeName() == FindTag)
					{
						ReadFindingPolicy(node, findingPolicy);
						validationPolicy.setFindingPolicy(findingPolicy);
					}
					else if (node.getNodeName() == MatchTag)
					{
						ReadMatchingPolicy(node, matchingPolicy);
						findingPolicy.setMatchingPolicy(matchingPolicy);
					}
					else if (node.getNodeName() == SaveTag)
					{
						ReadSavePolicy(node, savePolicy);
						findingPolicy.setSavePolicy(savePolicy);
					}
					else if (node.getNodeName() == ValidationTag)
					{
						ReadValidationCheckers(node, validationPolicy);
					}
					else if (node.getNodeName() == InitialSettingsTag)
					{
						ReadInitialPolicySettings((Element) node, validationPolicy);
					}
				}
			}
			catch (System.Exception ex)
			{
				// Every exception from building, parsing or the readers lands here, for example a
				// parameter element with fewer than two attributes. It is logged, then rethrown as
				// RALDEVIAException carrying Messages[0] plus the original message, without the
				// original as cause.
				Log.error(Messages[1], ex);
				var message = new StringBuilder().append(Messages[0]).append(Throwable.instancehelper_getMessage(ex))
					.toString();
				throw new RALDEVIAException(message);
			}

			return validationPolicy;
		}

		/// <summary>
		/// Maps each child of a find section to a finder list by its tag name. Each class list is
		/// read from that child's own children, and unrecognised children are skipped.
		/// </summary>
		private static void ReadFindingPolicy(Node aa, FindingPolicy ab)
		{
			var childNodes = aa.getChildNodes();
			for (var num = 0; num < childNodes.getLength(); num++)
			{
				var childNodes2 = childNodes.item(num).getChildNodes();
				if (childNodes.item(num).getNodeName() == CertificateTag)
				{
					ab.setCertificateFinders(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == TrustedCertificateTag)
				{
					ab.setTrustedCertificateFinders(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == CrlTag)
				{
					ab.setCRLFinders(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == OcspTag)
				{
					ab.setOCSPResponseFinders(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == CrossCertificateTag)
				{
					ab.setCrossCertificateFinders(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == DeltaCrlTag)
				{
					ab.setDeltaCRLFinders(ReadPolicyClasses(childNodes2));
				}
			}
		}

		/// <summary>
		/// Same pattern as ReadFindingPolicy, but fills the matcher lists; there is no
		/// trusted-certificate entry here.
		/// </summary>
		private static void ReadMatchingPolicy(Node aa, MatchingPolicy ab)
		{
			var childNodes = aa.getChildNodes();
			for (var num = 0; num < childNodes.getLength(); num++)
			{
				var childNodes2 = childNodes.item(num).getChildNodes();
				if (childNodes.item(num).getNodeName() == CertificateTag)
				{
					ab.setCertificateMatchers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == CrlTag)
				{
					ab.setCRLMatchers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == CrossCertificateTag)
				{
					ab.setCrossCertificateMatchers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == DeltaCrlTag)
				{
					ab.setDeltaCRLMatchers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == OcspTag)
				{
					ab.setOCSPResponseMatchers(ReadPolicyClasses(childNodes2));
				}
			}
		}

		/// <summary>
		/// Only certificate, CRL and OCSP saver lists can be set from a save section; other
		/// children are skipped.
		/// </summary>
		private static void ReadSavePolicy(Node aa, SavePolicy ab)
		{
			var childNodes = aa.getChildNodes();
			for (var num = 0; num < childNodes.getLength(); num++)
			{
				var childNodes2 = childNodes.item(num).getChildNodes();
				if (childNodes.item(num).getNodeName() == CertificateTag)
				{
					ab.setCertificateSavers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == CrlTag)
				{
					ab.setCRLSavers(ReadPolicyClasses(childNodes2));
				}
				else if (childNodes.item(num).getNodeName() == OcspTag)
				{
					ab.setOCSPResponseSavers(ReadPolicyClasses(childNodes2));
				}
			}
		}

		/// <summary>
		/// Sends each child of the validation section to the checker reader for its kind, and all
		/// of them write into the same ValidationPolicy.
		/// </summary>
		private static void ReadValidationCheckers(Node aa, ValidationPolicy ab)
		{
			var childNodes = aa.getChildNodes();
			for (var num = 0; num < childNodes.getLength(); num++)
			{
				var item = childNodes.item(num);
				if (item.getNodeName() == CertificateTag)
				{
					ReadCertificateCheckers(item, ab);
				}
				else if (item.getNodeName() == CrlTag)
				{
					ReadCrlCheckers(item, ab);
				}
				else if (item.getNodeName() == OcspTag)
				{
					ReadOcspCheckers(item, ab);
				}
				else if (item.getNodeName() == DeltaCrlTag)
				{
					ReadDeltaCrlCheckers(item, ab);
				}
			}
		}

		/// <summary>
		/// Each setting is found by searching all descendants with getElementsByTagName, and only
		/// the first match of each name is used. A missing element leaves that setting untouched on
		/// the policy. Each value is read from the value attribute.
		/// </summary>
		internal static void ReadInitialPolicySettings(Element aa, ValidationPolicy ab)
		{
			var element = (Element) aa.getElementsByTagName(UserInitialPolicySetTag).item(0);
			if (element != null)
			{
				var attribute = element.getAttribute(ValueAttribute);
				// Splits the value into the user initial policy set, so "p1 p2" gives a list of
				// two entries; Java split drops trailing empty strings.
				ab.setUserInitialPolicySet(Arrays.asList(String.instancehelper_split(attribute, PolicySeparator)));
			}

			var element2 = (Element) aa.getElementsByTagName(DefaultStorePathTag).item(0);
			if (element2 != null)
			{
				var attribute2 = element2.getAttribute(ValueAttribute);
				ab.setDefaultStorePath(attribute2);
			}

			var element3 = (Element) aa.getElementsByTagName(InitialExplicitPolicyTag).item(0);
			if (element3 != null)
			{
				var attribute3 = element3.getAttribute(ValueAttribute);
				// The flag becomes true only when the value equals Messages[3] ignoring case; any
				// other value sets it false.
				ab.setInitialExplicitPolicy(String.instancehelper_equalsIgnoreCase(attribute3, Messages[3]));
			}

			var element4 = (Element) aa.getElementsByTagName(InitialAnyPolicyInhibitTag).item(0);
			if (element4 != null)
			{
				var attribute4 = element4.getAttribute(ValueAttribute);
				// Same case-insensitive test as the explicit-policy flag, also used for the
				// mapping-inhibit flag below.
				ab.setInitialAnyPolicyInhibit(String.instancehelper_equalsIgnoreCase(attribute4, Messages[3]));
			}

			var element5 = (Element) aa.getElementsByTagName(InitialPolicyMappingInhibitTag).item(0);
			if (element5 != null)
			{
				var attribute5 = element5.getAttribute(ValueAttribute);
				ab.setInitialPolicyMappingInhibit(String.instancehelper_equalsIgnoreCase(attribute5, Messages[3]));
			}
		}

		public PolicyReader()
		{
		}

		/// <summary>
		/// Same flow as the stream overload, except that the builder parses the document at the
		/// given URI string. Section handling and error wrapping are identical.
		/// </summary>
		public static ValidationPolicy readValidationPolicyFromURL(string aPolicyURL)
		{
			var validationPolicy = new ValidationPolicy();
			var findingPolicy = new FindingPolicy();
			var matchingPolicy = new MatchingPolicy();
			var savePolicy = new SavePolicy();
			try
			{
				var documentBuilder = CreateDocumentBuilder();
				var document = documentBuilder.parse(aPolicyURL);
				var childNodes = document.getChildNodes().item(0).getChildNodes();
				for (var num = 0; num < childNodes.getLength(); num++)
				{
					var node = childNodes.item(num);
					if (node.getNodeName() == FindTag)
					{
						ReadFindingPolicy(node, findingPolicy);
						validationPolicy.setFindingPolicy(findingPolicy);
					}
					else if (node.getNodeName() == MatchTag)
					{
						ReadMatchingPolicy(node, matchingPolicy);
						findingPolicy.setMatchingPolicy(matchingPolicy);
					}
					else if (node.getNodeName() == SaveTag)
					{
						ReadSavePolicy(node, savePolicy);
						findingPolicy.setSavePolicy(savePolicy);
					}
					else if (node.getNodeName() == ValidationTag)
					{
						ReadValidationCheckers(node, validationPolicy);
					}
					else if (node.getNodeName() == InitialSettingsTag)
					{
						ReadInitialPolicySettings((Element) node, validationPolicy);
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.error(Messages[1], ex);
				var message = new StringBuilder().append(Messages[0]).append(Throwable.instancehelper_getMessage(ex))
					.toString();
				throw new RALDEVIAException(message);
			}

			return validationPolicy;
		}

		/// <summary>
		/// Reads the policy at the path held in Messages[2] and discards the result; a failure
		/// surfaces as RALDEVIAException.
		/// </summary>
		public static void Main(string[] args)
		{
			readValidationPolicy(Messages[2]);
		}

		/// <summary>
		/// XORs each character with one of five key values chosen by index modulo 5, so the key
		/// pattern repeats every five characters. For example, index 7 gives 7 % 5 = 2, which
		/// selects key 60. Running the routine twice on a string returns the input. The result is
		/// interned, so equal results share one instance.
		/// </summary>
		private static string Decode(string encoded)
		{
			var chars = encoded.ToCharArray();
			for (var index = 0; index < chars.Length; index++)
			{
				int key;
				switch (index % 5)
				{
					case 0:
						key = 11;
						break;
					case 1:
						key = 115;
						break;
					case 2:
						key = 60;
						break;
					case 3:
						key = 108;
						break;
					default:
						key = 52;
						break;
				}

				chars[index] = (char) (chars[index] ^ key);
			}

			return string.Intern(new string(chars));
		}

		/// <summary>
		/// Runs before any static member is used, so every tag name and message is in place when
		/// the readers compare node names. The logger is assigned last.
		/// </summary>
		static PolicyReader()
		{
			MatchTag = Decode("f\u0012H\u000F\\");
			CrlIssuerTag = Decode("");
			TrustedCertificateTag = Decode("");
			ClassTag = Decode("h\u001F]\u001FG");
			CertificateTag = Decode("");
			InitialSettingsTag = Decode("");
			NameAttribute = Decode("e\u0012Q\t");
			CrossCertificateTag = Decode("h\u0001S\u001FG");
			CrlSelfTag = Decode("");
			CrlTag = Decode("h\u0001P");
			InitialAnyPolicyInhibitTag = Decode("");
			ValidationTag = Decode("");
			DeltaCrlTag = Decode("");
			SaveTag = Decode("x\u0012J\t");
			ParameterTag = Decode("{\u0012N\rY");
			SelfCheckerTag = Decode("x\u0016P\n");
			RevocationCheckerTag = Decode("");
			InitialPolicyMappingInhibitTag = Decode("");
			IssuerCheckerTag = Decode("b\0O\u0019Qy");
			FindTag = Decode("m\u001AR\u0008");
			InitialExplicitPolicyTag = Decode("");
			ValueAttribute = Decode("}\u0012P\u0019Q");
			UserInitialPolicySetTag = Decode("");
			OcspTag = Decode("d\u0010O\u001C");
			DefaultStorePathTag = Decode("");
			Messages = new string[6];
			Messages[0] = Decode("");
			Messages[1] = Decode("");
			Messages[2] = Decode("");
			Messages[3] = Decode("_!i)");
			Messages[4] = Decode("");
			Messages[5] = Decode("");
			Log = LoggerFactory.getLogger(ikvm.@internal.ClassLiteral<PolicyReader>.Value);
		}
	}
}
