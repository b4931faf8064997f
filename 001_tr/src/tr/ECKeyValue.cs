/*
 * Maps an elliptic-curve public key to and from an XML key-value element, which has one child with
 * the base64 encoded curve point and one with the curve OID in URN form. One constructor starts
 * from a key object and builds both children, and the other starts from an existing element and
 * reads both children back into a key. Each element and namespace name is taken from a static
 * string table, which the static initializer fills before any instance exists. The getters then
 * return whatever the constructor that ran has stored.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm;
using IKVM;
using gnu;
using java;
using org;
using sun;
namespace tr
{
    namespace gov
    {
        namespace galrebex
        {
            namespace renvevik
            {
                namespace raldevia
                {
                    namespace api
                    {
                        namespace xmlsignature
                        {
                            namespace model
                            {
                                namespace keyinfo
                                {
                                    /// <summary>
                                    /// Serves as the EC variant of the key-value element contract,
                                    /// so callers reach the key through getPublicKey without
                                    /// knowing the curve type.
                                    /// </summary>
                                    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyValueElement"
})]
                                    public class ECKeyValue : global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.BaseElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.KeyValueElement
                                    {
                                        // Obtained once for the class in the static initializer.
                                        private static global::org.slf4j.Logger logger;
                                        // Holds the trimmed text of the curve child as read by the
                                        // element-parsing constructor, and stays null when that
                                        // child is absent.
                                        private string oid;
                                        // Set directly by the key-based constructor, and rebuilt
                                        // by the parsing constructor only when a key child is
                                        // present and parsing succeeds.
                                        private global::gnu.crypto.key.ecdsa.ECDSAPublicKey publicKey;
                                        // Kept as a reference to the child carrying the base64
                                        // point bytes.
                                        private global::org.w3c.dom.Element publicKeyElement;
                                        // Kept as a reference to the child carrying the curve OID
                                        // text.
                                        private global::org.w3c.dom.Element namedCurveElement;
                                        // Holds, by index as used below, the curve child name (0),
                                        // the namespace shared by this element and its children
                                        // (1), the key child name (2), the message and its
                                        // argument for parse failures (3, 4) and this element's
                                        // own local name (5).
                                        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
                                        private static string[] strings;
                                        
                                        #region Constructors
                                        
                                        // Runs before any constructor or getter, so the table and
                                        // logger are ready when instances read them.
                                        static ECKeyValue()
                                        {
                                            // Each entry passes through Decode once and is
                                            // interned, so the names are built a single time per
                                            // class load.
                                            strings = new string[] {
                                                Decode("#GZ\u0005A.SE\u0016@"),
                                                Decode(""),
                                                Decode("=SU\u000CL\u000EmR\u0019"),
                                                Decode(""),
                                                Decode("(es3d"),
                                                Decode("(e|\u0005\\;G[\u0015@")
                                            };
                                            logger = global::org.slf4j.LoggerFactory.getLogger(global::ikvm.@internal.ClassLiteral<global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.keyinfo.ECKeyValue>.Value);
                                        }
                                        
                                        // Builds a new element from an existing key and fills in
                                        // both children; the oid field is not assigned here.
                                        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                                        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
})]
                                        public ECKeyValue(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext, global::gnu.crypto.key.ecdsa.ECDSAPublicKey aPublicKey) : 
                                                base(aContext)
                                        {
                                            // The line break is added before any child is
                                            // inserted.
                                            this.addLineBreak();
                                            this.publicKey = aPublicKey;
                                            // Encodes the key's point as an octet string, which
                                            // becomes the text of the key child.
                                            byte[] input = this.publicKey.getMQ().toOctetString(1);
                                            // Reads the curve OID from the key's domain parameters
                                            // as an array of integers.
                                            int[] oid = this.publicKey.getMParameters().getmParamOID();
                                            // The key child is inserted before the curve child,
                                            // which fixes their order in the produced element.
                                            this.publicKeyElement = this.insertElement(strings[1], strings[2]);
                                            global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.setBase64EncodedText(this.publicKeyElement, input);
                                            // The integer OID is turned into URN text, the same
                                            // form the parsing constructor reads back with
                                            // fromURN.
                                            this.namedCurveElement = this.insertTextElement(strings[1], strings[0], global::tr.gov.galrebex.renvevik.raldevia.api.common.util.OIDUtil.toURN(oid));
                                        }
                                        
                                        // Wraps an element already in a document and rebuilds the
                                        // key from its children.
                                        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                                        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
})]
                                        public ECKeyValue(global::org.w3c.dom.Element aElement, global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.Context aContext) : 
                                                base(aElement, aContext)
                                        {
                                            // Searches for the curve child first, because building
                                            // the key below needs its OID.
                                            this.namedCurveElement = this.selectChildElement(strings[1], strings[0]);
                                            // A missing curve child leaves oid null instead of
                                            // failing here.
                                            if (this.namedCurveElement != null)
                                            {
                                                // The text is trimmed so whitespace around the URN
                                                // in the document does not reach fromURN.
                                                this.oid = global::java.lang.String.instancehelper_trim(global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getText(this.namedCurveElement));
                                            }
                                            // Without a key child the public key stays null and no
                                            // parsing is tried.
                                            this.publicKeyElement = this.selectChildElement(strings[1], strings[2]);
                                            if (this.publicKeyElement != null)
                                            {
                                                // Gets the raw point bytes, which are the inverse of
                                                // the base64 text written by the key-based
                                                // constructor.
                                                byte[] input = global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getBase64DecodedText(this.publicKeyElement);
                                                try 
                                                {
                                                    // Parses the URN back into OID integers, which
                                                    // select the curve's domain parameters on the next
                                                    // line.
                                                    int[] arrOID = global::tr.gov.galrebex.renvevik.raldevia.api.common.util.OIDUtil.fromURN(this.oid);
                                                    global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter domainParameters = global::gnu.crypto.sig.ecdsa.ecmath.curve.ECDomainParameter.getInstance(arrOID);
                                                    // Reset is called before each point construction, so
                                                    // the point is built right after the statics are
                                                    // reset.
                                                    global::gnu.crypto.sig.ecdsa.ecmath.curve.ECPointFp.ResetStatics();
                                                    // Decodes the bytes into a point on the curve taken
                                                    // from the selected domain parameters.
                                                    global::gnu.crypto.sig.ecdsa.ecmath.curve.ECPointFp point = new global::gnu.crypto.sig.ecdsa.ecmath.curve.ECPointFp(domainParameters.getMCurve(), input);
                                                    this.publicKey = new global::gnu.crypto.key.ecdsa.ECDSAPublicKey(domainParameters, point);
                                                }
                                                catch (global::System.Exception caught)
                                                {
                                                    // Converts the caught runtime exception into its
                                                    // Java exception form so that it can be wrapped.
                                                    global::java.lang.Exception ex = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
                                                    // An exception that does not map to a Java exception
                                                    // is rethrown unchanged, with its original stack.
                                                    if (ex == null)
                                                    {
                                                        throw;
                                                    }
                                                    
                                                    // The stack trace is printed before wrapping, so the
                                                    // original cause is visible even if callers drop it.
                                                    global::java.lang.Throwable.instancehelper_printStackTrace(ex);
                                                    // Every mapped failure, whether from OID parsing,
                                                    // curve lookup or point decoding, surfaces as one
                                                    // XMLSignatureException that keeps the original as
                                                    // its cause.
                                                    throw new global::tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException(ex, strings[3], new object[]{
        strings[4]});
                                                }
                                            }
                                        }
                                        
                                        #endregion
                                        #region Methods
                                        
                                        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                                        [global::System.Runtime.CompilerServices.SpecialName]
                                        public static void EnsureLoaded()
                                        {
                                        }
                                        
                                        // Returns the stored key, which is null if the element had
                                        // no key child.
                                        [global::IKVM.Attributes.ThrowsAttribute(new string[] {
"tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"
})]
                                        public virtual global::java.security.PublicKey getPublicKey()
                                        {
                                            return publicKey;
                                        }
                                        
                                        // Returns the trimmed curve text from parsing, or null if
                                        // the key-based constructor was used or no curve child was
                                        // found.
                                        public virtual string getOID()
                                        {
                                            return oid;
                                        }
                                        
                                        // Uses the same namespace entry that the constructors use
                                        // when inserting and selecting children.
                                        public override string getNamespace()
                                        {
                                            return strings[1];
                                        }
                                        
                                        // Uses table entry 5, which differs from the two child
                                        // names at entries 0 and 2.
                                        public override string getLocalName()
                                        {
                                            return strings[5];
                                        }
                                        
                                        // Restores a table entry by XORing each character with one
                                        // of five fixed keys picked by its position, so the output
                                        // always has the same length as the input.
                                        private static string Decode(string text)
                                        {
                                            char[] chars = text.ToCharArray();
                                            for (int i = 0; i < chars.Length; i++)
                                            {
                                                int key;
                                                // The key cycles every five characters; for example,
                                                // position 7 gives 7 % 5 = 2 and uses the third key,
                                                // just as position 2 does.
                                                switch (i % 5)
                                                {
                                                    case 0:
                                                        key = 109;
                                                        break;
                                                    case 1:
                                                        key = 38;
                                                        break;
                                                    case 2:
                                                        key = 55;
                                                        break;
                                                    case 3:
                                                        key = 96;
                                                        break;
                                                    default:
                                                        key = 37;
                                                        break;
                                                }
                                                // XOR with the same key undoes itself, so applying
                                                // this loop twice returns the starting text.
                                                chars[i] = (char)(chars[i] ^ key);
                                            }
                                            // Interning means equal restored names share a single
                                            // string instance.
                                            return string.Intern(new string(chars));
                                        }
                                        
                                        #endregion
                                    }
                                    
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
