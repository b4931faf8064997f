using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.xml
{
    public class XPathUtil : Object
    {
        public XPathUtil()
        {
        }
    }
}
