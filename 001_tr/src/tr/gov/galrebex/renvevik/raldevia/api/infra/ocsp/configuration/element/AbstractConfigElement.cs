/*
 * Base for OCSP configuration elements that keep tag-to-string values in a map and turn them into
 * DOM elements. Subclasses choose the root tag, the allowed child tags and whether each instance
 * needs its own root element.
 */
using java.lang;
using java.util;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.ocsp.configuration.element
{
    public abstract class AbstractConfigElement : Object, IOcspConfigElement
    {
        protected internal Map map;

        public static int InstanceCount;

        /// <summary>
        /// Reuses the first element in the document named after the root tag. A new element is
        /// created when none exists or when isMultiple is true. A created element is not attached
        /// to the document here, so the caller must insert it.
        /// </summary>
        public virtual Element constructElement(Document document)
        {
            NodeList xmlConstructElement = document.getElementsByTagName(getRootTag().getTagName());
            Element xmlConstructElement2 = null;
            
            if (xmlConstructElement != null && xmlConstructElement.getLength() > 0)
            {
                xmlConstructElement2 = (Element)xmlConstructElement.item(0);
            }
            if (xmlConstructElement.getLength() == 0 || isMultiple())
            {
                 xmlConstructElement2 = document.createElement(getRootTag().getTagName());
            }

            // HashMap iteration order is unspecified, so the order of the generated child elements
            // is not guaranteed.
            Iterator iterator = map.keySet().iterator();
            while (iterator.hasNext())
            {
                OcspConfigTags ocspConfigTags = (OcspConfigTags)iterator.next();
                XmlUtil.addElement(xmlConstructElement2, ocspConfigTags.getTagName(), (string)map.get(ocspConfigTags));
            }
            return xmlConstructElement2;
        }

        public AbstractConfigElement()
        {
            map = new HashMap();
        }

        public virtual void addElement(OcspConfigTags tag, string value)
        {
            map.put(tag, value);
        }

        public virtual string getElementValueByTagName(OcspConfigTags tag)
        {
            return (string)map.get(tag);
        }

        public abstract OcspConfigTags getRootTag();

        public abstract bool isMultiple();

        public abstract OcspConfigTags[] getElementNames();
    }
}
