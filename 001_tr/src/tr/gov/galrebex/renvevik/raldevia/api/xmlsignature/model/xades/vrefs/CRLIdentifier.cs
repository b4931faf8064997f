/*
 * Holds one CRL identifier for XAdES revocation references: issuer name, issue time, optional
 * number and optional URI. One constructor takes these values, stores them and writes them into
 * the backing DOM element as child text elements plus a URI attribute. The other constructor reads
 * the same children and attribute back out of an existing element. All element, attribute and
 * label names come from the strings table, which the static constructor fills through Decode after
 * the base element's static setup; toString renders the stored fields.
 */
using global::System;
using global::System.Runtime.CompilerServices;


#pragma warning disable 109

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs {
    public class CRLIdentifier : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.XAdESBaseElement {
        /// <summary>
        /// Holds the DN normalized by LDAPDNUtil when built from values, but the element text as-is
        /// when parsed.
        /// </summary>
        private string issuer;
        private global::javax.xml.datatype.XMLGregorianCalendar issueTime;
        private global::java.math.BigInteger number;
        private string uri;
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]

        private static string[] strings;
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void TouchCrlIdentifier () {}
        public virtual string getURI() {
            return uri;
        }

        /// <summary>
        /// aIssueTime must not be null, because its toString is called to write the issue-time
        /// child; number and URI are optional and are written only when non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CRLIdentifier(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext, string aIssuer, global::javax.xml.datatype.XMLGregorianCalendar aIssueTime, global::java.math.BigInteger aNumber, string aURI) : base(aContext) {
            issuer = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.LDAPDNUtil.normalize(aIssuer);
            issueTime = aIssueTime;
            number = aNumber;
            uri = aURI;
            // All three children use strings[7] as namespace, with strings[4], strings[8] and
            // strings[5] as the issuer, issue-time and number local names; the parsing constructor
            // looks up the same pairs.
            insertTextElement(strings[7], strings[4], issuer);
            insertTextElement(strings[7], strings[8], aIssueTime.toString());
            if (number != null) {
                insertTextElement(strings[7], strings[5], ((object) number).ToString());
            }
            if (uri != null) {
                mElement.setAttributeNS((string) null, strings[6], uri);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Throws(new string[] { @"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public CRLIdentifier (global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : base(aElement, aContext) {
            global::org.w3c.dom.Element element = selectChildElement(strings[7], strings[4]);
            issuer = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(element);

            global::org.w3c.dom.Element element1 = selectChildElement(strings[7], strings[8]);
            issueTime = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getDate(element1);
            global::org.w3c.dom.Element element2 = selectChildElement(strings[7], strings[5]);

            if (element2 != null) {
                // The number child is optional; when it is present, its text must parse as a
                // base-10 integer, or the BigInteger constructor throws.
                number = new global::java.math.BigInteger(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(element2));
            }

            uri = mElement.getAttributeNS((string) null, strings[6]);
        }

        public virtual string getIssuer() {
            return issuer;
        }

        public virtual global::javax.xml.datatype.XMLGregorianCalendar getIssueTime() {
            return issueTime;
        }

        public virtual global::java.math.BigInteger getNumber() {
            return number;
        }

        /// <summary>
        /// Writes the URI line only when uri is non-null, then one line with issuer, issue time and
        /// number separated by the labels strings[3], strings[0] and strings[2]; a null number
        /// still goes through the object overload of append.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string toString() {
            global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
            if (uri != null) {
                stringBuilder.append(strings[1]).append(uri).append("\n");
            }
            stringBuilder.append(strings[3]).append(issuer).append(strings[0]).append((object) issueTime).append(strings[2]).append((object) number).append("\n");

            return stringBuilder.toString();
        }

        public override string getLocalName() {
            return strings[9];
        }

        /// <summary>
        /// XORs each character with a key that cycles over five values by index; index 3, for
        /// example, uses 98. XOR with the same key is its own inverse, and the length stays the
        /// same. The result is interned, so equal names share one instance.
        /// </summary>
        private static string Decode(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int key;
                switch (i % 5) {
                case 0:
                    key = 16;
                    break;
                case 1:
                    key = 82;
                    break;
                case 2:
                    key = 117;
                    break;
                case 3:
                    key = 98;
                    break;
                default:
                    key = 102;
                    break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        static CRLIdentifier () {
            XAdESBaseElement.EnsureBaseInitialized();
            // The table is filled in a local array and assigned to strings only after all ten
            // entries are decoded.
            string[] array = new string[10];
            array[0] = Decode("_<z\"*!1z`.)Y|kW\r\f");
            array[1] = Decode("e \u001CXF");
            array[2] = Decode("\u001A<\u001AXF");
            array[3] = Decode("");
            array[4] = Decode("");
            array[5] = Decode("^'\u0018\0\u0003b");
            array[6] = Decode("E\0<");
            array[7] = Decode("");
            array[8] = Decode("");
            array[9] = Decode("S\09+\u0002u<\u0001\u000B\0y7\u0007");
            strings = array;
        }
    }
}
