/*
 * Builds a dotted path of element names as elements are entered and left, and records bit fields
 * stamped with that path. addElemName pushes a segment and removeLastElemName pops it. newBitField
 * copies the current path into a new field, which it appends to a linked list that iterator
 * returns in creation order. The newest field is kept so setBitOffset can adjust it after
 * creation.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using LinkedList = java.util.LinkedList;

namespace com.garlabex.asn1j.runtime
{
    public class Asn1PerBitFieldList : object
    {
        private LinkedList linkedlist;

        private Asn1PerBitField field;

        private global::java.lang.StringBuffer buffer;

        /// <summary>
        /// Buffer index where the newest segment starts, at its leading dot when it has one, so
        /// truncating there drops exactly that segment.
        /// </summary>
        private int lastNameStart;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1PerBitFieldList()
        {
            this.linkedlist = new LinkedList();
            this.buffer = new global::java.lang.StringBuffer();
            this.lastNameStart = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addElemName(string str, int i)
        {
            lastNameStart = this.buffer.length();
            if (lastNameStart > 0)
            {
                this.buffer.append(".");
            }
            this.buffer.append(str);
            // Only a non-negative index is shown, so ("item", 3) yields "item[3]" and a negative
            // index leaves the bare name.
            if (i >= 0)
            {
                this.buffer.append(new global::java.lang.StringBuffer().append("[").append(i).append("]").toString());
            }
        }

        public virtual Asn1PerBitField getCurrBitField()
        {
            return field;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.Iterator iterator()
        {
            return linkedlist.iterator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Asn1PerBitField newBitField(string str, int i, int i2)
        {
            string text = this.buffer.toString();
            // A non-null str is appended after a space, so path "a.b" and str "len" name the field
            // "a.b len".
            if (str != null)
            {
                text = new global::java.lang.StringBuffer().append(text).append(" ").append(str).toString();
            }
            field = new Asn1PerBitField(text, i, i2);
            linkedlist.addLast(field);
            return field;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removeLastElemName()
        {
            buffer.setLength(lastNameStart);
            if (lastNameStart > 0)
            {
                // Walks back to the previous dot so the next pop removes the parent too. From
                // "a.b.c" the cut leaves "a.b" and lastNameStart moves from 3 to 1; reaching 0
                // means only the first segment remains.
                lastNameStart--;
                while (true)
                {
                    if (lastNameStart <= 0)
                    {
                        break;
                    }
                    if (buffer.charAt(lastNameStart) == '.')
                    {
                        break;
                    }
                    lastNameStart--;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void reset()
        {
            this.linkedlist.clear();
            this.buffer.setLength(0);
            this.lastNameStart = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setBitOffset(int i)
        {
            // Does nothing before the first newBitField call.
            if (field != null)
            {
                field.setBitOffset(i);
            }
        }
    }
}
