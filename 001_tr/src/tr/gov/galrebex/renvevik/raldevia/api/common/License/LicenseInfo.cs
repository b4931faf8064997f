/*
 * Loads a PKCS#7-signed license, checks that its first signer's certificate equals a certificate
 * built from the string table, and parses the signed XML content into license-wide fields and
 * per-product attribute tables. getInstance creates the single instance lazily. The private
 * constructor validates the signature, parses the content, reads the license fields and products,
 * then runs the checksum, expiry and per-product checks, so a bad license fails on the first
 * getInstance call. Per-product start and end dates fall back to the license-wide dates when a
 * product has no date of its own.
 */
using System;

using java.io;
using java.security.cert;
using java.text;
using java.util;
using javax.xml.parsers;
using org.w3c.dom;
using sun.security.pkcs;

using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.common.License
{
    public partial class LicenseInfo
    {
        /// <summary>
        /// Each tag field is assigned once in the constructor from a StringTable entry; the methods
        /// shown index StringTable directly with the same positions.
        /// </summary>
        private readonly String ProductIdTag;
        private readonly String ContentTag;
        private readonly String StartDateParentTag;
        private readonly String DateFormatPattern;
        private readonly String StartDateKey;
        private readonly String EndDateKey;
        private readonly String ProductListTag;
        private readonly String LicenseeNameTag;
        private readonly String LicenseeIdTag;
        private readonly String ProductNameTag;
        private readonly String ProductVersionTag;
        private readonly String ProductCodeTag;
        private readonly String ProductTypeTag;
        private readonly String SerialTag;
        private readonly String IssuerTag;
        private readonly String ValidityTag;
        private readonly String LimitTag;
        private readonly String ModuleTag;
        private readonly String ControlTag;
        private readonly String CustomerTag;
        private readonly String CountTag;
        private readonly String ChannelTag;
        private readonly String RegionTag;
        private readonly String FeatureTag;
        private readonly String ServerTag;

        /// <summary>
        /// Created under a lock on the LicenseInfo type in getInstance and then reused by every
        /// caller.
        /// </summary>
        private static LicenseInfo SharedInstance;

        /// <summary>
        /// Maps an Integer product ID to a Hashtable of attribute name to string value; lookups box
        /// the int with Integer.valueOf so keys match by value.
        /// </summary>
        private Hashtable attributesByProduct;
        private int Revision;
        private byte[] contentBytes;
        private String institutionName;
        private String authorizedPerson;
        private String email;
        private String phoneNumber;
        private String address;
        private String fax;
        private Date startDate;
        private Date endDate;
        /// <summary>
        /// Holds the PKCS#7 content bytes from ValidateCertificate only until the constructor has
        /// parsed them, then is set to null.
        /// </summary>
        private byte[] signedData;
        private static String[] StringTable;

		/// <summary>
		/// If the constructor throws, SharedInstance stays null, so the next call tries the whole
		/// load and validation again.
		/// </summary>
		public static LicenseInfo getInstance() {
			lock (typeof(LicenseInfo)) {
				if (SharedInstance == null) {
					SharedInstance = new LicenseInfo();
				}
			}

			return SharedInstance;
		}
		
		public virtual void checkLD(LicenseInfo.Urunler urun) {
            checkLD(urun.getID());
		}

        /// <summary>
        /// Returns true only when the product's attribute named by StringTable[11] has a value
        /// equal to that same string, ignoring case. A missing attribute gives null and false, and
        /// an unknown product throws from getUrunAtt.
        /// </summary>
        public virtual bool isTL(LicenseInfo.Urunler urun)
        {
            String value = getUrunAtt(urun.getID(), StringTable[11]);
            if (value != null && String.Compare(StringTable[11], value, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A missing attribute reaches parseLong as null and throws, as does non-numeric text;
        /// either exception is rethrown wrapped in LicenseException.
        /// </summary>
        public virtual long getUrunLongAtt(int urunID, String controlName)
        {
            String aa = getUrunAtt(urunID, controlName);
            try
            {
                return java.lang.Long.parseLong(aa);
            }
	        catch (Exception n)
	        {
                throw new LicenseException(n);
	        }
        }
		
		/// <summary>
		/// An unknown product ID throws LicenseException, while a known product without the named
		/// attribute returns null.
		/// </summary>
		public virtual String getUrunAtt(int urunID, String controlName) {
            Hashtable list = (Hashtable)attributesByProduct.get(java.lang.Integer.valueOf(urunID));
			
			if (list != null) {
                return (String)list.get(controlName);
			}
			throw new LicenseException(StringTable[60]);
		}
		
		/// <summary>
		/// Both bounds are exclusive: if the current time equals the start or the end exactly,
		/// after or before is false and the check throws.
		/// </summary>
		public virtual void checkLD(int urunID) { 
            Date today = new Date();
            Date start = GetStartDate(urunID);
            Date end = GetEndDate(urunID);
            if (!today.after(start) || !today.before(end))
                throw new LicenseException(StringTable[8]);
		}

        /// <summary>
        /// Uses the product's own start date under key StringTable[0], parsed with pattern
        /// StringTable[2]. If that key is absent it returns the license-wide startDate, and text
        /// that does not parse throws LicenseException.
        /// </summary>
        private Date GetStartDate(int urunID)
        {
            Hashtable attributes = (Hashtable)attributesByProduct.get(java.lang.Integer.valueOf(urunID));
            if (attributes == null)
            {
                throw new LicenseException(StringTable[1] + Urunler.getUrun(urunID) + StringTable[4]);
            }
            String dateString = (String)attributes.get(StringTable[0]);
            if (dateString != null)
            {
                SimpleDateFormat df = new SimpleDateFormat(StringTable[2]);
                try
                {
                    return df.parse(dateString);
                }
                catch (ParseException)
                {
                    throw new LicenseException(StringTable[3]);
                }
            }
            return startDate;
        }

        /// <summary>
        /// Mirrors GetStartDate, reading key StringTable[7] and falling back to the license-wide
        /// endDate.
        /// </summary>
        private Date GetEndDate(int urunID)
        {
            Hashtable attributes = (Hashtable)attributesByProduct.get(java.lang.Integer.valueOf(urunID));
            if (attributes == null)
            {
                throw new LicenseException(StringTable[1] + Urunler.getUrun(urunID) + StringTable[4]);
            }
            String dateString = (String)attributes.get(StringTable[7]);
            if (dateString != null)
            {
                SimpleDateFormat df = new SimpleDateFormat(StringTable[2]);
                try
                {
                    return df.parse(dateString);
                }
                catch (ParseException)
                {
                    throw new LicenseException(StringTable[3]);
                }
            }
            return endDate;
        }

        private LicenseInfo() {
            ProductIdTag = StringTable[20];
            ContentTag = StringTable[17];
            StartDateParentTag = StringTable[15];
            DateFormatPattern = StringTable[2];
            StartDateKey = StringTable[0];
            EndDateKey = StringTable[7];
            ProductListTag = StringTable[16];
            LicenseeNameTag = StringTable[18];
            LicenseeIdTag = StringTable[22];
            ProductNameTag = StringTable[13];
            ProductVersionTag = StringTable[21];
            ProductCodeTag = StringTable[19];
            ProductTypeTag = StringTable[14];
            SerialTag = StringTable[52];
            IssuerTag = StringTable[48];
            ValidityTag = StringTable[59];
            LimitTag = StringTable[51];
            ModuleTag = StringTable[49];
            ControlTag = StringTable[11];
            CustomerTag = StringTable[47];
            CountTag = StringTable[55];
            ChannelTag = StringTable[58];
            RegionTag = StringTable[56];
            FeatureTag = StringTable[50];
            ServerTag = StringTable[34];

            // Must run before parsing because it is what fills signedData with the verified
            // content.
            if (ValidateCertificate() == false) {
                throw new LicenseException(StringTable[54]);
            }

            try {
                ByteArrayInputStream inputStream = new ByteArrayInputStream(signedData);
                DocumentBuilderFactory dbFactory = DocumentBuilderFactory.newInstance();
                // Turns off resolution of external general and parameter entities for the signed
                // XML.
                dbFactory.setFeature("http://xml.org/sax/features/external-general-entities", false);
                dbFactory.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
                DocumentBuilder dBuilder = dbFactory.newDocumentBuilder();
                Document doc = dBuilder.parse(inputStream);
                doc.getDocumentElement().normalize();
                inputStream.close();
                // Once parsed, the raw content is dropped and only the DOM-derived fields are
                // kept.
                signedData = null;
                // The first child of the document is taken as the license root, and its children
                // are searched for every field.
                Node node = doc.getChildNodes().item(0);
                NodeList nodeList = node.getChildNodes();
                attributesByProduct = new Hashtable();
                // ReadLicenseFields runs before LoadProducts, so the license-wide dates exist as
                // fallbacks before any product date is checked.
                ReadLicenseFields(nodeList);
                LoadProducts(nodeList);
                VerifyChecksum();
                CheckExpiryDate();
                // Each loaded product must pass the date-window check and checkIsItJava; one
                // failing product aborts construction of the whole instance.
                Iterator productIds = attributesByProduct.keySet().iterator();
                while (productIds.hasNext()) {
                    java.lang.Integer urunID = (java.lang.Integer)productIds.next();
                    checkLD(urunID.intValue());
                    checkIsItJava(urunID.intValue());
                }
            } catch (ParseException) {
                throw new LicenseException(StringTable[53]);
            } catch (ParserConfigurationException) {
                throw new LicenseException(StringTable[53]);
            } catch (org.xml.sax.SAXException) {
                throw new LicenseException(StringTable[53]);
            } catch (IOException) {
                throw new LicenseException(StringTable[57]);
            }
        }

        /// <summary>
        /// Finds the license bytes by trying three sources in order: LoadKeyMaterial, then a Base64
        /// system property named by StringTable[26], then a file whose path comes from property
        /// StringTable[24] or defaults to StringTable[27]. Any failure while reading is rethrown as
        /// LicenseException with the original message.
        /// </summary>
        private bool ValidateCertificate()
        {
            String certificateText = StringTable[25];
            byte[] licenseBytes;
            try
            {
                licenseBytes = LoadKeyMaterial();
                if (licenseBytes == null)
                {
                    String encoded = java.lang.System.getProperty(StringTable[26]);
                    if (encoded != null)
                    {
                        licenseBytes = Base64.decode(encoded);
                    }
                }
                if (licenseBytes == null)
                {
                    String path = java.lang.System.getProperty(StringTable[24]);
                    if (path == null)
                    {
                        path = StringTable[27];
                    }
                    File file = new File(path);
                    FileInputStream fileStream = new FileInputStream(file);
                    // The file length is cast to int, so the buffer is sized from the file's
                    // reported length before reading.
                    int length = (int)file.length();
                    licenseBytes = new byte[length];
                    fileStream.read(licenseBytes);
                    fileStream.close();
                }
                if (licenseBytes == null)
                {
                    throw new LicenseException(StringTable[29]);
                }
            }
            catch (Exception e)
            {
                throw new LicenseException(e.Message);
            }

            try
            {
                // verify checks the signature over the content and returns its signers; an empty
                // or null result means the signature is rejected and false is returned.
                PKCS7 pkcs7 = new PKCS7(licenseBytes);
                SignerInfo[] signers = pkcs7.verify();
                if (signers == null || signers.Length == 0)
                {
                    return false;
                }
                // The expected certificate is built from the text in StringTable[25], encoded with
                // charset StringTable[28], using certificate type StringTable[23].
                ByteArrayInputStream certificateStream = new ByteArrayInputStream(java.lang.String.instancehelper_getBytes(certificateText, StringTable[28]));
                CertificateFactory factory = CertificateFactory.getInstance(StringTable[23]);
                X509Certificate certificate = (X509Certificate)factory.generateCertificate(certificateStream);
                // Only the first signer is compared; on equality the signed content is stored for
                // the constructor to parse.
                if (signers[0].getCertificate(pkcs7).Equals(certificate))
                {
                    signedData = pkcs7.getContentInfo().getContentBytes();
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                throw new LicenseException(e.Message);
            }
        }

        /// <summary>
        /// Reads the license-wide values from the root's children. Revision is parsed with
        /// parseInt, so a missing or non-numeric value throws NumberFormatException, which is not
        /// among the exceptions the constructor converts.
        /// </summary>
        private void ReadLicenseFields(NodeList nodeList)
        {
            Revision = java.lang.Integer.parseInt(GetNodeValue(StringTable[20], nodeList));
            String content = GetNodeValue(StringTable[17], nodeList);
            // The content element is optional; without it contentBytes stays null.
            if (content != null)
            {
                contentBytes = Base64.decode(content);
            }
            // Start and end dates sit under the child group named by StringTable[15] and share one
            // pattern; each missing or malformed date throws ParseException.
            NodeList dateNodes = FindChildNodes(StringTable[15], nodeList);
            SimpleDateFormat df = new SimpleDateFormat(StringTable[2]);
            startDate = df.parse(GetNodeValue(StringTable[0], dateNodes));
            endDate = df.parse(GetNodeValue(StringTable[7], dateNodes));
            // Licensee contact fields come from the group named by StringTable[16]; any missing
            // one is left as whatever GetNodeValue returns.
            NodeList ownerNodes = FindChildNodes(StringTable[16], nodeList);
            institutionName = GetNodeValue(StringTable[18], ownerNodes);
            authorizedPerson = GetNodeValue(StringTable[22], ownerNodes);
            email = GetNodeValue(StringTable[13], ownerNodes);
            phoneNumber = GetNodeValue(StringTable[21], ownerNodes);
            fax = GetNodeValue(StringTable[19], ownerNodes);
            address = GetNodeValue(StringTable[14], ownerNodes);
        }
    }
}
