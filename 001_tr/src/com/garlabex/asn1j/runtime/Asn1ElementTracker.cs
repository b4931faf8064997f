/*
 * Tracks the path of nested elements as a stack of names, pushed by start events and popped by end
 * events, and joins that stack with dots on request. Character data is ignored. One buffer is
 * shared by startElement and getCurrentElement, and each clears it before use.
 */
using java.lang;
using java.util;

namespace com.garlabex.asn1j.runtime
{
    public class Asn1ElementTracker : java.lang.Object, Asn1NamedEventHandler
    {
        private ArrayList elementNames;
        private StringBuffer buffer;

        public Asn1ElementTracker()
        {
            this.elementNames = new ArrayList();
            this.buffer = new StringBuffer();
        }

        /// <summary>
        /// Joins names outermost first, so after startElement("a", -1) then startElement("b", 2)
        /// this returns "a.b[2]"; an empty stack gives an empty string.
        /// </summary>
        public virtual string getCurrentElement()
        {
            this.buffer.setLength(0);
            bool first = true;
            java.util.Iterator iterator = this.elementNames.iterator();
            while (iterator.hasNext())
            {
                string element = (string)(object)iterator.next();
                if (first)
                {
                    first = false;
                }
                else
                {
                    this.buffer.append(".");
                }

                this.buffer.append(element);
            }

            return this.buffer.toString();
        }

        public virtual void characters(string str, short s)
        {
        }

        /// <summary>
        /// Pops the innermost name; with an empty stack the index is -1, which ArrayList.remove
        /// rejects.
        /// </summary>
        public virtual void endElement(string str, int i)
        {
            this.elementNames.remove(this.elementNames.size() - 1);
        }

        public virtual void startElement(string str, int i)
        {
            // A negative index adds the name with no bracketed position suffix.
            if (i >= 0)
            {
                this.buffer.setLength(0);
                this.buffer.append(str);
                this.buffer.append("[");
                this.buffer.append(i);
                this.buffer.append("]");
                this.elementNames.add((object)this.buffer.toString());
            }
            else
            {
                this.elementNames.add((object)str);
            }
        }
    }
}
