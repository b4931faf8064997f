/*
 * Parses an OCSP responder configuration from XML into a multimap that holds config elements keyed
 * by tag. read must run first: it parses the stream, then, for each tag in elementNames, finds the
 * matching nodes and turns each one into an element from ElementFactory, filling that element's
 * fields from the node's text. Responsible-CA nodes also collect their nested CRL and DB provider
 * elements through the same builder. The public getters only read multiMap, returning
 * certificates, strings or element lists for the stored tags.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element;
using tr.gov.galrebex.renvevik.raldevia.api.infra.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.reader
{
	public abstract class AbstractOcspConfigurationReader : IOcspConfigurationReader
	{
		/// <summary>
		/// Parsed DOM that is kept after read so later tag lookups search the same tree.
		/// </summary>
		protected internal org.w3c.dom.Document document;

        // HashMultiMap<OcspConfigTags, IOcspConfigElement>
		protected internal HashMultiMap multiMap;

		/// <summary>
		/// Top-level tags that read processes in this order; each tag found becomes a key in
		/// multiMap.
		/// </summary>
		public static OcspConfigTags[] elementNames;

        /// <summary>
        /// Tags searched inside each responsible-CA node for status providers; CRL providers are
        /// added to the list before DB providers.
        /// </summary>
        public static OcspConfigTags[] providerType;

		
		
		
		public virtual void read(java.io.InputStream inputStream)
		{
			javax.xml.parsers.DocumentBuilderFactory instance = javax.xml.parsers.DocumentBuilderFactory.newInstance();
			// Turns off external general entities, external parameter entities and external DTD
			// loading before the builder is created.
			instance.setFeature("http://xml.org/sax/features/external-general-entities", false);
			instance.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
			instance.setFeature("http://apache.org/xml/features/nonvalidating/load-external-dtd", false);
			javax.xml.parsers.DocumentBuilder documentBuilder = instance.newDocumentBuilder();
			this.document = documentBuilder.parse(inputStream);
			// Merges adjacent text nodes so that getTagValue's first child holds a field's whole
			// text.
			this.document.getDocumentElement().normalize();
			OcspConfigTags[] array = AbstractOcspConfigurationReader.elementNames;
			int length = array.Length;
			for (int i = 0; i < length; i++)
			{
				OcspConfigTags tag = array[i];
				this.putValueByTagNameToMap(tag);
			}
		}

		
		
		
		public virtual ECertificate getOcspEncCertificate()
		{
			try
			{
                ECertificate.InitializeStatics();
				// Uses only the first encryption certificate value; returns null if there is none
				// or if parsing throws RALDEVIAException.
				ECertificate result = new ECertificate(this.getStringValue(OcspConfigTags.EncrCertTag));
                return result;
			}
			catch (RALDEVIAException)
			{
			}
            return null;
		}

		
		
		public virtual java.util.List getSupportedSignAlg()
		{
			return this.getStringValues(OcspConfigTags.SupportedSignAlgTag);
		}

		
		
		public virtual string getPreferredSignAlg()
		{
			return this.getStringValue(OcspConfigTags.PreferredSignAlgTag);
		}
        
		
		public virtual java.util.List getSigners()
		{
			return this.multiMap.get(OcspConfigTags.SignerTag);
		}

		
		
		public virtual java.util.List getResponsibleCas()
		{
			return this.multiMap.get(OcspConfigTags.ResponsibleCaTag);
		}

		
		
		/// <summary>
		/// Returns an empty list when no sign certificates exist, and skips any entry whose text
		/// fails to parse.
		/// </summary>
		public virtual java.util.List getOcspSignCertificates()
		{
			java.util.ArrayList list = new java.util.ArrayList();
			java.util.List signCerts = this.multiMap.get(OcspConfigTags.SignCertTag);
			if (signCerts == null)
				return list;
			java.util.Iterator enumerator = signCerts.iterator();
			while (enumerator.hasNext())
			{
				IOcspConfigElement ocspConfigElement = (IOcspConfigElement)enumerator.next();
				try
				{
					ECertificate.InitializeStatics();
					list.add(new ECertificate(ocspConfigElement.getElementValueByTagName(OcspConfigTags.SignCertTag)));
				}
				catch (RALDEVIAException)
				{
				}
			}
			return list;
		}

		
		
		public virtual string getUrl()
		{
			return this.getStringValue(OcspConfigTags.UrlTag);
		}

		
		
		/// <summary>
		/// Searches the whole document, so a matching tag is collected wherever it is nested; no
		/// entry is added when nothing matches.
		/// </summary>
		protected internal virtual void putValueByTagNameToMap(OcspConfigTags tag)
		{
			org.w3c.dom.NodeList xmlNodeList = this.findElementByTagNameFromDocument(tag);
			if (xmlNodeList != null && xmlNodeList.getLength() > 0)
			{
				java.util.Iterator multimapConfigElementList = this.generateIOcspConfigElementList(tag, xmlNodeList).iterator();
				while (multimapConfigElementList.hasNext())
				{
                    IOcspConfigElement multimapConfigElement = (IOcspConfigElement)multimapConfigElementList.next();
					this.multiMap.put(tag, multimapConfigElement);
				}
			}
		}

		
		
		protected internal virtual org.w3c.dom.NodeList findElementByTagNameFromDocument(OcspConfigTags tags)
		{
			return this.document.getElementsByTagName(tags.getTagName());
		}

        
		/// <summary>
		/// Builds one element per DOM node and skips a node when either the node or the factory
		/// result is null. For each of the element's tags, stores the text from getTagValue,
		/// leaving out tags that have no text.
		/// </summary>
		private java.util.List generateIOcspConfigElementList(OcspConfigTags tag, org.w3c.dom.NodeList nodeList)
		{
            java.util.ArrayList elementList = new java.util.ArrayList();
			for (int i = 0; i < nodeList.getLength(); i++)
			{
				org.w3c.dom.Element xmlElement = (org.w3c.dom.Element)nodeList.item(i);
                IOcspConfigElement ocspConfigElement = ElementFactory.createConfigElement(tag);
                if (xmlElement == null || ocspConfigElement == null)
                    continue;
                // Providers are attached before field values are filled; this step recurses into
                // the builder with provider tags.
                if (ocspConfigElement is IResponsibleCaElement)
				{
					((IResponsibleCaElement)ocspConfigElement).addStatusProviders(this.findSignerElementListFromXmlElement(xmlElement));
				}
				// Node type 1 is the DOM element node type.
				if (xmlElement.getNodeType() == 1 && ocspConfigElement.getElementNames() != null)
				{
					foreach (OcspConfigTags config in ocspConfigElement.getElementNames())
					{
						string tagValue = this.getTagValue(config, xmlElement);
						if (tagValue != null)
							ocspConfigElement.addElement(config, tagValue);
					}
				}
                elementList.add(ocspConfigElement);
			}
            return elementList;
		}

        
        /// <summary>
        /// Searches only below the given CA node, so each CA gets just its own CRL and DB
        /// providers.
        /// </summary>
        private java.util.List findSignerElementListFromXmlElement(org.w3c.dom.Element rootElement)
        {
		    java.util.ArrayList list = new java.util.ArrayList();
			foreach (OcspConfigTags tags in AbstractOcspConfigurationReader.providerType)
			{
				org.w3c.dom.NodeList elementList = rootElement.getElementsByTagName(tags.getTagName());
				if (elementList != null && elementList.getLength() > 0)
				{
					java.util.List ocspConfigElementList = this.generateIOcspConfigElementList(tags, elementList);
					if (ocspConfigElementList != null)
						list.addAll(ocspConfigElementList);
				}
			}
            return list;
		}

		
		
		/// <summary>
		/// If the node itself carries the tag, as a SupportedSignAlg node does for its own tag, its
		/// first child's value is used. Otherwise the first descendant with that tag supplies it.
		/// Returns null at the first missing node along the way.
		/// </summary>
		protected internal virtual string getTagValue(OcspConfigTags tags, org.w3c.dom.Element rootElement)
		{
            org.w3c.dom.Node xmlNode;
            string result;
            if (rootElement.getNodeName().Equals(tags.getTagName()))
			{
                xmlNode = rootElement.getChildNodes() == null ? null : rootElement.getChildNodes().item(0);
                result = xmlNode == null ? null : xmlNode.getNodeValue();
			}
			else
			{
				org.w3c.dom.NodeList xmlNodeList = rootElement.getElementsByTagName(tags.getTagName());
				xmlNode = ((xmlNodeList == null) ? null : xmlNodeList.item(0));
				org.w3c.dom.NodeList xmlNodeList2 = (xmlNode == null) ? null : xmlNode.getChildNodes();
				org.w3c.dom.Node xmlNode2 = (xmlNodeList2 == null) ? null : xmlNodeList2.item(0);
				result = ((xmlNode2 == null) ? null : xmlNode2.getNodeValue());
			}
			return result;
		}

		
		
		/// <summary>
		/// Returns null rather than throwing when the tag has no values.
		/// </summary>
		protected internal virtual string getStringValue(OcspConfigTags tag)
		{
			java.util.List stringValues = this.getStringValues(tag);
			return stringValues.isEmpty() ? null : (string)stringValues.get(0);
		}

		
		
		/// <summary>
		/// Values follow multiMap's list order for the tag, with one entry per element, and may
		/// include null where an element lacks that value.
		/// </summary>
		protected internal virtual java.util.List getStringValues(OcspConfigTags tag)
		{
			java.util.ArrayList list = new java.util.ArrayList();
			java.util.List list2 = this.multiMap.get(tag);
			if (list2 != null)
			{
				java.util.Iterator iterator = list2.iterator();
                while (iterator.hasNext())
				{
					IOcspConfigElement elem = (IOcspConfigElement)iterator.next();
					list.add(elem.getElementValueByTagName(tag));       
				}
			}
			return list;
		}

		
		
		public AbstractOcspConfigurationReader()
		{
			
			this.multiMap = new HashMultiMap();
		}

        /// <summary>
        /// Calling this static method makes the static constructor run, which fills both tag
        /// arrays.
        /// </summary>
        public static void InitializeClassState() { }

        /// <summary>
        /// The order of elementNames sets the order in which read fills multiMap.
        /// </summary>
        static AbstractOcspConfigurationReader()
		{
			elementNames = new OcspConfigTags[]
			{
				OcspConfigTags.SignerTag, 
				OcspConfigTags.PreferredSignAlgTag, 
				OcspConfigTags.SupportedSignAlgTag, 
				OcspConfigTags.SignCertTag, 
				OcspConfigTags.EncrCertTag, 
				OcspConfigTags.ResponsibleCaTag, 
				OcspConfigTags.UrlTag
			};
			providerType = new OcspConfigTags[]
			{
				OcspConfigTags.CrlProviderTag, 
				OcspConfigTags.DbProviderTag
			};
		}
	}
}
