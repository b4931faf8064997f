/*
 * Describes one expected child element: the names it may have, whether it may be left out, and the
 * number it is known by. A handler compares an element's local name with matches and uses getID
 * and isOptional to pick the next element.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.garlabex.asn1j.runtime
{
    public class Asn1XerElemInfo : object
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Asn1XerElemInfo(string[] strarr, bool b, int i)
        : base()
        {
            // Turns the flag into 0 or 1 and back, so optional simply equals b.
            int num = b ? 1 : 0;
            this.names = strarr;
            this.optional = num != 0;
            this.id = i;
        }

        /// <summary>
        /// Scans the names in order and returns true at the first exact match. An empty names array
        /// therefore always gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool matches(string str)
        {
            int index = 0;
            while (index < this.names.Length)
            {
                if (java.lang.String.instancehelper_equals(this.names[index], str))
                {
                    return true;
                }
                index++;
            }
            return false;
        }

        public virtual int getID()
        {
            return this.id;
        }

        public virtual bool isOptional()
        {
            return this.optional;
        }


        internal string[] names;
        internal bool optional;
        internal int id;
    }
}
