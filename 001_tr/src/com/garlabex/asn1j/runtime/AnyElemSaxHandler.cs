namespace com.garlabex.asn1j.runtime {

    /** SAX handler to collect XML elements
     */
    public class AnyElemSaxHandler : Asn1XerSaxHandler
    {
        /// <summary>
        /// Accumulates the markup rebuilt from SAX events; its whole contents become the collected
        /// element's value once the outermost element closes.
        /// </summary>
        internal Asn1XmlEncodeBuffer encodeBuffer;

        /// <summary>
        /// Receives the finished markup string in endElement when the nesting level drops back to
        /// zero.
        /// </summary>
        private readonly Asn1XmlAnyElem anyElem;

        internal AnyElemSaxHandler(Asn1XmlAnyElem aa)
        {
            this.anyElem = aa;
            this.encodeBuffer = new Asn1XmlEncodeBuffer();
            this.encodeBuffer.setIndent(0);
            this.encodeBuffer.setMixedContent(true);
        }

        /** Turns a just written start tag of the given element into an empty element tag
         */
        private bool CollapseEmptyElement(string aa)
        {
            // Works directly on the raw buffer bytes. Example: with "<a>" in the buffer, ae is 2;
            // the loop backs up from the '>' to the '<' at index 0, so af becomes 1, and the name
            // "a" matches. Byte 2 becomes '/', and a '>' is appended, giving "<a/>".
            byte[] ad = this.encodeBuffer.getBuffer();
            int ae = this.encodeBuffer.getMsgLength() - 1;
            // A buffer of zero or one byte cannot end in a start tag, so nothing is collapsed.
            if (ae <= 0)
            {
                return false;
            }
            int af = ae;
            if (ad[af] == 62)
            {
                af--;
                while (af >= 0 && ad[af] != 60)
                {
                    af--;
                }
                af++;

                // Everything between '<' and '>' is compared. A tag with attributes, or an end tag
                // such as "</a>" (which yields "/a"), never matches, so only attribute-less start
                // tags are collapsed.
                if (java.lang.String.instancehelper_equals(aa, (object)java.lang.String.newhelper(ad, af, ae - af)))
                {
                    ad[ae] = 47;
                    this.encodeBuffer.copy((byte)62);
                    return true;
                }
            }
            return false;
        }

        public override void startElement(string str1, string str2, string str3, org.xml.sax.Attributes a)
        {
            try
            {
                this.encodeBuffer.encodeStartElement(str3, null, false);
                if (a != null)
                {
                    for (int ac = 0; ac < a.getLength(); ac++)
                    {
                        this.encodeBuffer.encodeAttr(a.getQName(ac), a.getValue(ac));
                    }
                }
                // The start tag is closed here, so CollapseEmptyElement can later find it ending
                // in '>'.
                this.encodeBuffer.copy(">");
            }
            catch (java.lang.Exception ae)
            {
                throw new org.xml.sax.SAXException(java.lang.Throwable.instancehelper_getMessage(ae));
            }
            // The level only rises after the tag was written without error.
            this.mLevel++;
        }

        public override void characters(char[] charr, int i1, int i2)
        {
            try
            {
                // '&' is escaped before '<' so that the '&' of the new "&lt;" is not escaped a
                // second time.
                this.encodeBuffer.copy(java.lang.String.newhelper(charr, i1, i2).Replace("&", "&amp;").Replace("<", "&lt;"));
            }
            catch (java.lang.Exception ac)
            {
                throw new org.xml.sax.SAXException(java.lang.Throwable.instancehelper_getMessage(ac));
            }
        }

        public override void endElement(string str1, string str2, string str3)
        {
            try
            {
                // Events that arrive after the outermost element has closed are ignored.
                if (!this.isComplete())
                {
                    if (!this.CollapseEmptyElement(str3))
                    {
                        this.encodeBuffer.encodeEndElement(str3, null);
                    }
                    this.mCurrState = 3;
                    this.mLevel--;
                    if (this.mLevel < 0)
                    {
                        throw new org.xml.sax.SAXException("XML state error");
                    }
                    // Level zero means the outermost collected element has just closed.
                    if (this.mLevel == 0)
                    {
                        this.setComplete();
                        this.anyElem.value = java.lang.String.newhelper(this.encodeBuffer.getMsgCopy());
                    }
                }
            }
            catch (org.xml.sax.SAXException)
            {
                throw;
            }
            catch (java.lang.Exception ae)
            {
                throw new org.xml.sax.SAXException(java.lang.Throwable.instancehelper_getMessage(ae));
            }
        }
    }
}
