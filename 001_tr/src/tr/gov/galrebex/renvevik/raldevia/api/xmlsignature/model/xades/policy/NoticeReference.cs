/*
 * Models a notice reference inside a signature policy: one organization name plus a non-empty list
 * of integer notice numbers. The first constructor checks its inputs, stores them and writes the
 * matching DOM subtree at once. That subtree holds an organization text child and a container
 * child with one element per number, with line breaks added between them. The second constructor
 * does the reverse and reads the organization text and every number element from an existing DOM
 * element. Element names and error keys come from the static Names table, which the static
 * constructor fills only after the XAdES base statics are ready.
 */
using System;
using System.Collections.Generic;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using org.w3c.dom;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.policy
{
    public class NoticeReference   : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.XAdESBaseElement {
        /// <summary>
        /// Set once in a constructor and never changed afterwards.
        /// </summary>
        private string organization;

        [IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/Integer;>;")]
        private java.util.List noticeNumbers;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] Names;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void EnsureNoticeInitialized() {
        }

        /// <summary>
        /// Both checks run before any DOM is written, so bad input leaves no partial element
        /// behind. The exception gets Names[4] as its key and the name of the missing child as its
        /// argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NoticeReference(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext, string aOrganization, java.lang.Integer[] aNoticeNumbers) 
    : base(aContext)
{
            noticeNumbers = new java.util.ArrayList(0);
            if (aOrganization == null) {
                throw new XMLSignatureRuntimeException(Names[4], new object[] { Names[3] });
            }
            if (aNoticeNumbers == null || aNoticeNumbers.Length < 1) {
                throw new XMLSignatureRuntimeException(Names[4], new object[] { Names[2] });
            }
            organization = aOrganization;
            // Copies the array's contents into the list, so later changes to the caller's array do
            // not reach noticeNumbers.
            noticeNumbers.addAll(java.util.Arrays.asList(aNoticeNumbers));
            addLineBreak();
            insertTextElement(Names[1], Names[3], organization);
            // Names[1] is the same first argument used for every child created here and for every
            // child looked up when parsing, so the writing and reading constructors stay in step.
            org.w3c.dom.Element numbersElement = insertElement(Names[1], Names[2]);
            addLineBreak(numbersElement);
            java.util.Iterator iterator = noticeNumbers.iterator();
            // Numbers are written in array order, and each one is followed by a line break inside
            // the container. Three numbers therefore give number, break, number, break, number,
            // break after the first break.
            while (iterator.hasNext()) {
                java.lang.Integer number = (java.lang.Integer)iterator.next();
                org.w3c.dom.Element numberElement = createElement(Names[1], Names[0]);
                // Writes the decimal text of the number, which is the form Integer.valueOf reads
                // back in the parsing constructor.
                numberElement.setTextContent(java.lang.String.valueOf((object)number));
                numbersElement.appendChild(numberElement);
                addLineBreak(numbersElement);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
            "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"})]
        public NoticeReference(org.w3c.dom.Element aElement, tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) 
    : base(aElement, aContext)
{
            noticeNumbers = new java.util.ArrayList(0);
            organization = getChildText(Names[1], Names[3]);
            org.w3c.dom.Element numbersElement = selectChildElement(Names[1], Names[2]);
            // The search starts at the container's first child, so it covers the number elements
            // directly under the container.
            org.w3c.dom.Element[] numberElements = XmlUtil.selectNodes(numbersElement.getFirstChild(), Names[1], Names[0]);
            for (int k = 0; k < numberElements.Length; k++) {
                string text = XmlUtil.getText(numberElements[k]);
                // Integer.valueOf throws NumberFormatException if an element's text is not a valid
                // decimal integer.
                noticeNumbers.add(java.lang.Integer.valueOf(text));
            }
        }

        public virtual string getOrganization() {
            return organization;
        }

        [IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/Integer;>;")]
        public virtual java.util.List getNoticeNumbers() {
            return noticeNumbers;
        }

        public override string getLocalName() {
            return Names[5];
        }

        /// <summary>
        /// Uses the same XOR scheme as the base class, but with its own five-step mask cycle (115,
        /// 115, 32, 83, 76). For example, a character with code 0 at index 3 becomes 83.
        /// </summary>
        private static string Decode(string value) {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int mask;
                switch (i % 5) {
                    case 0:
                    mask = 115;
                    break;
                    case 1:
                    mask = 115;
                    break;
                    case 2:
                    mask = 32;
                    break;
                    case 3:
                    mask = 83;
                    break;
                    default:
                    mask = 76;
                    break;
                }
                chars[i] = (char)(chars[i] ^ mask);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// Forces XAdESBaseElement's static setup before building the table. Names is assigned only
        /// after all six entries are filled, so no code can see a partly filled array.
        /// </summary>
        static NoticeReference() {
            tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.XAdESBaseElement.EnsureBaseInitialized();
            string[] names = new string[6];
            names[0] = Decode("\u001A\u001DT");
            names[1] = Decode("");
            names[2] = Decode("");
            names[3] = Decode("");
            names[4] = Decode("");
            names[5] = Decode("=\u001CT:/\u0016!E5");
            Names = names;
        }
    }
}
