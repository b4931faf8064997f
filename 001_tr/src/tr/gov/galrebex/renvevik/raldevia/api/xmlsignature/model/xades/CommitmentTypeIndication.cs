/*
 * Represents a XAdES commitment type indication in two directions: one constructor checks the
 * given values and writes them as child elements of the base element, the other reads the same
 * values back from an existing element. Both constructors fill the same four fields, and the
 * getters return them as stored. Every element name and message comes from the Texts table, which
 * the static constructor fills once through Decode before any instance can use it.
 */
using IKVM.Attributes;
using java.util;
using org.w3c.dom;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades
{
    public class CommitmentTypeIndication : XAdESBaseElement
    {
        /// <summary>
        /// Null only when parsed from an element that lacks the matching child, because the
        /// building constructor throws on a null id.
        /// </summary>
        private CommitmentTypeId mCommitmentTypeId;

        [Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private List mObjectReferences;

        /// <summary>
        /// When true, the building constructor accepts a null or empty reference list.
        /// </summary>
        private bool mAllSignedDataObjects;

        [Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CommitmentTypeQualifier;>;")]
        private List mCommitmentTypeQualifiers;

        /// <summary>
        /// Texts[4] is the first argument of every select and insert call here; the other indices
        /// pick the child name or the exception message.
        /// </summary>
        private static readonly string[] Texts;

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        [Signature("(Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/Context;Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CommitmentTypeId;Ljava/util/List<Ljava/lang/String;>;ZLjava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CommitmentTypeQualifier;>;)V")]
        public CommitmentTypeIndication(Context aBaglam, CommitmentTypeId aCommitmentTypeId, List aObjectReferences, bool aAllSignedDataObjects, List aCommitmentTypeQualifiers)
            : base(aBaglam)
        {
            // These empty lists are replaced by the arguments a few lines later, so a null
            // argument leaves the field null rather than empty.
            this.mObjectReferences = new ArrayList();
            this.mCommitmentTypeQualifiers = new ArrayList(0);
            this.mCommitmentTypeId = aCommitmentTypeId;
            this.mObjectReferences = aObjectReferences;
            this.mAllSignedDataObjects = aAllSignedDataObjects;
            this.mCommitmentTypeQualifiers = aCommitmentTypeQualifiers;
            // The fields are already assigned when either check throws.
            if ((object)aCommitmentTypeId == null)
            {
                throw new XMLSignatureException(CommitmentTypeIndication.Texts[1], new object[1] { CommitmentTypeIndication.Texts[2] });
            }
            // For example, an empty reference list with aAllSignedDataObjects false throws, while
            // the same empty list with true passes and writes only the marker element.
            if ((aObjectReferences == null || aObjectReferences.size() == 0) && !aAllSignedDataObjects)
            {
                throw new XMLSignatureException(CommitmentTypeIndication.Texts[5]);
            }

            // Children are appended in a fixed order: the id element, then one text element per
            // reference, then the optional marker, then the optional qualifier container.
            addLineBreak();
            this.mElement.appendChild((Node)this.mCommitmentTypeId.getElement());
            addLineBreak();
            // This guard is needed because the reference list may be null when
            // aAllSignedDataObjects is true.
            if (this.mObjectReferences != null && this.mObjectReferences.size() > 0)
            {
                for (int num = 0; num < this.mObjectReferences.size(); num++)
                {
                    string text = (string)this.mObjectReferences.get(num);
                    insertTextElement(CommitmentTypeIndication.Texts[4], CommitmentTypeIndication.Texts[3], text);
                }
            }
            if (this.mAllSignedDataObjects)
            {
                insertElement(CommitmentTypeIndication.Texts[4], CommitmentTypeIndication.Texts[0]);
            }
            if (this.mCommitmentTypeQualifiers != null && this.mCommitmentTypeQualifiers.size() > 0)
            {
                // The container is created only when there is at least one qualifier, so an empty
                // list writes nothing.
                Element qualifiersElement = insertElement(CommitmentTypeIndication.Texts[4], CommitmentTypeIndication.Texts[7]);
                for (int num = 0; num < this.mCommitmentTypeQualifiers.size(); num++)
                {
                    CommitmentTypeQualifier commitmentTypeQualifier = (CommitmentTypeQualifier)this.mCommitmentTypeQualifiers.get(num);
                    ((Node)qualifiersElement).appendChild((Node)commitmentTypeQualifier.getElement());
                    addLineBreak(qualifiersElement);
                }
            }
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
        public CommitmentTypeIndication(Element aElement, Context aContext)
            : base(aElement, aContext)
        {
            mObjectReferences = new ArrayList();
            mCommitmentTypeQualifiers = new ArrayList(0);
            // A missing child leaves mCommitmentTypeId null without an exception; this constructor
            // does not repeat the checks of the building constructor.
            Element element = selectChildElement(Texts[4], Texts[2]);
            if ((object)element != null)
            {
                mCommitmentTypeId = new CommitmentTypeId(element, mContext);
            }

            Element[] array = selectChildren(Texts[4], Texts[3]);
            if (array != null && array.Length > 0)
            {
                for (int num = 0; num < array.Length; num++)
                {
                    string text = XmlUtil.getText(array[num]);
                    mObjectReferences.add(text);
                }
            }

            // True whenever the marker child exists, regardless of its content.
            mAllSignedDataObjects = null != (object)selectChildElement(Texts[4], Texts[0]);

            Element element2 = selectChildElement(Texts[4], Texts[7]);
            if (element2 != null)
            {
                // The search starts at the container's first child and collects the matching
                // qualifier elements below the container.
                Element[] array2 = XmlUtil.selectNodes(element2.getFirstChild(), Texts[4], Texts[8]);
                for (int i = 0; i < array2.Length; i++)
                {
                    CommitmentTypeQualifier commitmentTypeQualifier = new CommitmentTypeQualifier(array2[i], mContext);
                    mCommitmentTypeQualifiers.add(commitmentTypeQualifier);
                }
            }
        }

        /// <summary>
        /// The stored CommitmentTypeId is returned through its ObjectIdentifier base type.
        /// </summary>
        public virtual ObjectIdentifier getCommitmentTypeId()
        {
            return mCommitmentTypeId;
        }

        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        public virtual List getObjectReferences()
        {
            // The stored list itself is returned; changing it does not change the element, which
            // is written only once in the constructor.
            return mObjectReferences;
        }

        public virtual bool isAllSignedDataObjects()
        {
            return mAllSignedDataObjects;
        }

        [Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/xades/CommitmentTypeQualifier;>;")]
        public virtual List getCommitmentTypeQualifiers()
        {
            return mCommitmentTypeQualifiers;
        }

        public override string getLocalName()
        {
            // Gives the local name that identifies this element.
            return Texts[6];
        }

        /// <summary>
        /// C# runs this once before the first instance or static member is used, so Texts is filled
        /// before either constructor reads it.
        /// </summary>
        static CommitmentTypeIndication()
        {
            string[] array = new string[9];
            array[0] = Decode("\tD\t\u000E^/F\09s)\\\u0004\u0012U\"M\u0006)D");
            array[1] = Decode("-Z\u00172E;\u0006\u000B([$");
            array[2] = Decode("\u000BG\u00080^<E\03C\u001CQ\u00158~,");
            array[3] = Decode("\u0007J\u000F8T<z\0;R:M\u000B>R");
            array[4] = Decode("");
            array[5] = Decode("+G\u00178\u0019%G\u00018[fK\n0Z!\\\u00088Y<f\08S\u0007J\u000F8T<z\0;R:M\u000B>R;");
            array[6] = Decode("\u000BG\u00080^<E\03C\u001CQ\u00158~&L\u000C>V<A\n3");
            array[7] = Decode("\u000BG\u00080^<E\03C\u001CQ\u00158f=I\t4Q!M\u0017.");
            array[8] = Decode("\u000BG\u00080^<E\03C\u001CQ\u00158f=I\t4Q!M\u0017");
            CommitmentTypeIndication.Texts = array;
        }

        /// <summary>
        /// Each character is XORed with a key picked by its index modulo 5, and the result is
        /// interned. For example, index 7 gives 7 % 5 = 2, so key 101 is used. An empty input
        /// returns an empty interned string.
        /// </summary>
        private static string Decode(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int key;
                switch (i % 5)
                {
                    case 0:
                        key = 72;
                        break;
                    case 1:
                        key = 40;
                        break;
                    case 2:
                        key = 101;
                        break;
                    case 3:
                        key = 93;
                        break;
                    default:
                        key = 55;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }
    }
}
