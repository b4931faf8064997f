/*
 * Wraps one responsible certificate authority's configuration: its name and its certificate, kept
 * as Base64 text in the base map, plus a list of status-provider elements. getCaCertificate turns
 * the stored text back into a certificate object. When serialised, the element is built by the
 * base class and then given a StatusProviders child that holds each provider's own XML element.
 * The reader creates these elements with the default constructor and sets the providers through
 * addStatusProviders.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
	[Implements(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element.IResponsibleCaElement" })]
	public class ResponsibleCaElement : AbstractConfigElement, IResponsibleCaElement, ISensitiveConfigElement, IOcspConfigElement
	{
		// Provider elements written under the StatusProviders child; left unset by the default
		// constructor until addStatusProviders assigns a list.
		private java.util.List statusProviders;
		private OcspConfigTags[] elementNames;

		
		public ResponsibleCaElement()
		{
			
            // The reader looks up each of these tags inside the CA's XML node and stores any value
            // it finds.
            this.elementNames = new OcspConfigTags[] { OcspConfigTags.NameTag, OcspConfigTags.CaCertificateTag };
		}

		
		public ResponsibleCaElement(ECertificate caCertificate, string name, java.util.List statusProviders)
		{
            this.elementNames = new OcspConfigTags[] { OcspConfigTags.NameTag, OcspConfigTags.CaCertificateTag };
            base.map.put(OcspConfigTags.NameTag, name);
            // Stores the DER bytes as Base64 text, which getCaCertificate passes back to
            // ECertificate's string constructor.
            base.map.put(OcspConfigTags.CaCertificateTag, Base64.encode(caCertificate.getEncoded()));
            this.statusProviders = statusProviders;
		}

		
		public override org.w3c.dom.Element constructElement(org.w3c.dom.Document document)
		{
			org.w3c.dom.Element element = base.constructElement(document);
			// Providers are nested under one wrapper child rather than appended directly, so the
			// element shape is CA fields followed by a single StatusProviders block.
			org.w3c.dom.Element element2 = document.createElement(OcspConfigTags.StatusProvidersTag.getTagName());
			element.appendChild(element2);
			java.util.Iterator enumerator = this.statusProviders.iterator();
			while (enumerator.hasNext())
			{
				IOcspConfigElement elem = (IOcspConfigElement)enumerator.next();
                element2.appendChild(elem.constructElement(document));
			}
			return element;
		}

		
		public override OcspConfigTags getRootTag()
		{
			return OcspConfigTags.ResponsibleCaTag;
		}

		
		public override OcspConfigTags[] getElementNames()
		{
			return this.elementNames;
		}

		
		public override bool isMultiple()
		{
			return true;
		}

		
		public virtual ECertificate getCaCertificate()
		{
			try
			{
                ECertificate.InitializeStatics();
				ECertificate result = new ECertificate((string)base.map.get(OcspConfigTags.CaCertificateTag));
				return result;
			}
			catch (RALDEVIAException)
			{
			}
			// Reached when ECertificate construction throws RALDEVIAException, so callers get null
			// rather than an exception.
			return null;
		}

		
		public virtual string getName()
		{
			return (string)base.map.get(OcspConfigTags.NameTag);
		}

		
		public virtual java.util.List getStatusProviders()
		{
			return this.statusProviders;
		}

		
		// Replaces the whole list rather than appending to it.
		public virtual void addStatusProviders(java.util.List configElement)
		{
			this.statusProviders = configElement;
		}
	}
}
