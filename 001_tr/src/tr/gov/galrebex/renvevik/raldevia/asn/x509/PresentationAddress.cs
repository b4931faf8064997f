/*
 * Reads and writes a BER-encoded ASN.1 sequence through the asn1j runtime. The sequence has three
 * optional octet-string selectors with context tags [0] to [2] and a required
 * PresentationAddress_nAddresses element with tag [3]. decode reads the fields in tag order,
 * checks each selector's consumed length and rejects field tags that arrive out of order after the
 * last field. encode writes the fields in the reverse order and adds the outer tag last, once the
 * total content length is known. equals and hashCode work field by field, and print and the
 * missing-field errors use a label table that the static constructor fills.
 */
using System;
using System.Runtime.Serialization;
using j = java;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
    /// <summary>
    /// Instances are mutable: callers may set the public fields directly, and decode overwrites all
    /// four fields on every call.
    /// </summary>
    [System.Serializable]
    public class PresentationAddress : global::com.garlabex.asn1j.runtime.Asn1Type {
        
        private const long serialVersionUID = 55L;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void StaticInit()
        {
        }
        
        /// <summary>
        /// A null value means the field is absent, so encode skips it, print omits it, and equals
        /// only matches it against another null.
        /// </summary>
        public global::com.garlabex.asn1j.runtime.Asn1OctetString pSelector;
        
        public global::com.garlabex.asn1j.runtime.Asn1OctetString sSelector;
        
        public global::com.garlabex.asn1j.runtime.Asn1OctetString tSelector;
        
        /// <summary>
        /// This is the only required field: encode throws Asn1MissingRequiredException when it is
        /// null, and decode throws when tag [3] is not found.
        /// </summary>
        public PresentationAddress_nAddresses nAddresses;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PresentationAddress() {
            // init leaves every field null, so a default-constructed instance cannot be encoded
            // until nAddresses is assigned.
            init();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception", 
                "java.io.IOException"})]
        public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength) {
            // With an explicit tag, matchTag consumes the outer sequence tag and yields its
            // content length. Otherwise the caller has already read the tag and passes the length
            // in.
            int num4 = @explicit ? global::com.garlabex.asn1j.runtime.Asn1Type.matchTag(buffer, global::com.garlabex.asn1j.runtime.Asn1Tag.azl) : implicitLength;
            // Clearing all fields first ensures that selectors missing from this input end up null
            // rather than keeping values from an earlier decode.
            init();
            // The context bounds the reads to num4 content bytes, so matchElemTag and expired only
            // look inside this sequence.
            global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext context = new global::com.garlabex.asn1j.runtime.Asn1BerDecodeContext(buffer, num4);
            global::com.garlabex.asn1j.runtime.IntHolder intHolder = new global::com.garlabex.asn1j.runtime.IntHolder();
            // 128 and 32 are the BER context-specific class and constructed form bits, so each
            // selector is an explicitly tagged element. When the tag matches, intHolder receives
            // that element's length.
            if (context.matchElemTag(128, 32, 0, intHolder, true)) {
                int byteCount = buffer.getByteCount();
                this.pSelector = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
                this.pSelector.decode(buffer, true, intHolder.value);
                // The bytes consumed are measured against the declared element length. For
                // example, a length of 6 with only 5 bytes read throws. The check is skipped when
                // the holder carries -9999.
                int byteCount2 = buffer.getByteCount() - byteCount;
                if (byteCount2 != intHolder.value && intHolder.value != -9999) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            if (context.matchElemTag(128, 32, 1, intHolder, true)) {
                int byteCount3 = buffer.getByteCount();
                this.sSelector = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
                this.sSelector.decode(buffer, true, intHolder.value);
                int byteCount4 = buffer.getByteCount() - byteCount3;
                if (byteCount4 != intHolder.value && intHolder.value != -9999) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            if (context.matchElemTag(128, 32, 2, intHolder, true)) {
                int byteCount5 = buffer.getByteCount();
                this.tSelector = new global::com.garlabex.asn1j.runtime.Asn1OctetString();
                this.tSelector.decode(buffer, true, intHolder.value);
                int byteCount6 = buffer.getByteCount() - byteCount5;
                if (byteCount6 != intHolder.value && intHolder.value != -9999) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1InvalidLengthException();
                }
            }
            // Unlike the selectors, a missing [3] element is not skipped: control goes to the else
            // branch, which throws.
            if (context.matchElemTag(128, 32, 3, intHolder, false)) {
                this.nAddresses = new tr.gov.galrebex.renvevik.raldevia.asn.x509.PresentationAddress_nAddresses();
                this.nAddresses.decode(buffer, true, intHolder.value);
                if (tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier.ValidationEnabled) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, PresentationAddress.Strings[4]);
                }
            } else {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(buffer, PresentationAddress.Strings[4]);
            }
            // If content bytes remain and the next tag is one of the four field tags, for example
            // [0] arriving after [3], that field is out of sequence order and the method throws.
            // Any other tag is left unread.
            if (!context.expired()) {
                global::com.garlabex.asn1j.runtime.Asn1Tag asn1Tag = buffer.peekTag();
                if (asn1Tag.equals(128, 32, 0) || asn1Tag.equals(128, 32, 1) || asn1Tag.equals(128, 32, 2) || asn1Tag.equals(128, 32, 3)) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1SeqOrderException();
                }
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Throws(new string[] {
                "com.garlabex.asn1j.runtime.Asn1Exception"})]
        public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit) {
            // num2 accumulates the total number of bytes written for all fields. The outer length
            // is later computed from it.
            int num2 = 0;
            if (this.nAddresses != null) {
                int num3 = this.nAddresses.encode(buffer, true);
                num2 += num3;
                if (tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier.ValidationEnabled) {
                    throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(PresentationAddress.Strings[4]);
                }
            } else {
                throw new global::com.garlabex.asn1j.runtime.Asn1MissingRequiredException(PresentationAddress.Strings[4]);
            }
            // Fields are written in the order [3], [2], [1], [0], the reverse of the order decode
            // reads them. Each selector's own encoding is wrapped in its context tag, and the tag
            // and length bytes are added to that field's count.
            if (this.tSelector != null) {
                int num3 = this.tSelector.encode(buffer, true);
                num3 += buffer.encodeTagAndLength(128, 32, 2, num3);
                num2 += num3;
            }
            if (this.sSelector != null) {
                int num3 = this.sSelector.encode(buffer, true);
                num3 += buffer.encodeTagAndLength(128, 32, 1, num3);
                num2 += num3;
            }
            if (this.pSelector != null) {
                int num3 = this.pSelector.encode(buffer, true);
                num3 += buffer.encodeTagAndLength(128, 32, 0, num3);
                num2 += num3;
            }
            // The outer tag wraps the summed content length num2. Its own bytes are added so that
            // the return value is the complete encoded size.
            if (@explicit) {
                num2 += buffer.encodeTagAndLength(global::com.garlabex.asn1j.runtime.Asn1Tag.azl, num2);
            }
            return num2;
        }
        
        public virtual void init() {
            this.pSelector = null;
            this.sSelector = null;
            this.tSelector = null;
            this.nAddresses = null;
        }
        
        /// <summary>
        /// Each argument is stored as given, so null selectors are allowed. A null nAddresses_ is
        /// also accepted here, but encode will reject it later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PresentationAddress(global::com.garlabex.asn1j.runtime.Asn1OctetString pSelector_, global::com.garlabex.asn1j.runtime.Asn1OctetString sSelector_, global::com.garlabex.asn1j.runtime.Asn1OctetString tSelector_, PresentationAddress_nAddresses nAddresses_) {
            this.pSelector = pSelector_;
            this.sSelector = sSelector_;
            this.tSelector = tSelector_;
            this.nAddresses = nAddresses_;
        }
        
        /// <summary>
        /// The three selectors keep their default null, so an instance built this way encodes only
        /// the [3] element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PresentationAddress(PresentationAddress_nAddresses nAddresses_) {
            this.nAddresses = nAddresses_;
        }
        
        /// <summary>
        /// Each array is wrapped in a new Asn1OctetString, so all three selectors are non-null, and
        /// encode writes all of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PresentationAddress(byte[] pSelector_, byte[] sSelector_, byte[] tSelector_, PresentationAddress_nAddresses nAddresses_) {
            this.pSelector = new global::com.garlabex.asn1j.runtime.Asn1OctetString(pSelector_);
            this.sSelector = new global::com.garlabex.asn1j.runtime.Asn1OctetString(sSelector_);
            this.tSelector = new global::com.garlabex.asn1j.runtime.Asn1OctetString(tSelector_);
            this.nAddresses = nAddresses_;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            // A field pair counts as equal when both values are null or when the left value's
            // equals accepts the right one.
            if (this == obj) {
                return true;
            }
            if (!(obj is tr.gov.galrebex.renvevik.raldevia.asn.x509.PresentationAddress)) {
                return false;
            }
            tr.gov.galrebex.renvevik.raldevia.asn.x509.PresentationAddress presentationAddress = (tr.gov.galrebex.renvevik.raldevia.asn.x509.PresentationAddress)obj;
            if (this.pSelector == null) {
                if (presentationAddress.pSelector != null) {
                    return false;
                }
            } else if (!this.pSelector.equals(presentationAddress.pSelector)) {
                return false;
            }
            if (this.sSelector == null) {
                if (presentationAddress.sSelector != null) {
                    return false;
                }
            } else if (!this.sSelector.equals(presentationAddress.sSelector)) {
                return false;
            }
            if (this.tSelector == null) {
                if (presentationAddress.tSelector != null) {
                    return false;
                }
            } else if (!this.tSelector.equals(presentationAddress.tSelector)) {
                return false;
            }
            if (this.nAddresses == null) {
                if (presentationAddress.nAddresses != null) {
                    return false;
                }
            } else if (!this.nAddresses.equals(presentationAddress.nAddresses)) {
                return false;
            }
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int hashCode() {
            // The hash starts at 1 and folds in only the non-null fields, multiplying by 31 each
            // time. For example, with only nAddresses set to a value hashing to h, the result is
            // 31 + h.
            int num = 1;
            if (this.pSelector != null) {
                num = 31 * num + this.pSelector.hashCode();
            }
            if (this.sSelector != null) {
                num = 31 * num + this.sSelector.hashCode();
            }
            if (this.tSelector != null) {
                num = 31 * num + this.tSelector.hashCode();
            }
            if (this.nAddresses != null) {
                num = 31 * num + this.nAddresses.hashCode();
            }
            return num;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void print(j.io.PrintStream _out, string _varName, int _level) {
            // The heading line is the variable name followed by Strings[0]. Each present field
            // prints one level deeper, and a closing brace ends the block at the original indent.
            this.indent(_out, _level);
            _out.println(new j.lang.StringBuilder().append(_varName).append(PresentationAddress.Strings[0]).toString());
            if (this.pSelector != null) {
                this.pSelector.print(_out, PresentationAddress.Strings[2], _level + 1);
            }
            if (this.sSelector != null) {
                this.sSelector.print(_out, PresentationAddress.Strings[1], _level + 1);
            }
            if (this.tSelector != null) {
                this.tSelector.print(_out, PresentationAddress.Strings[3], _level + 1);
            }
            if (this.nAddresses != null) {
                this.nAddresses.print(_out, PresentationAddress.Strings[4], _level + 1);
            }
            this.indent(_out, _level);
            _out.println("}");
        }
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static string[] Strings;
        
        static PresentationAddress() {
            // The order of entries matters: print looks up indexes 0 to 4, and index 4 is also the
            // field name reported in the missing-field exceptions.
            PresentationAddress.Strings = new string[] {
                Decode("ok"),
                Decode("<C$9&,d.'"),
                Decode("?C$9&,d.'"),
                Decode(";C$9&,d.'"),
                Decode("!Q%11*c200")
            };
            // This runs once, when the class is first used, before any instance is encoded or
            // decoded.
            global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
        }
        
        /// <summary>
        /// Each character is XORed with one of five fixed keys chosen by its position modulo 5. For
        /// example, index 7 gives 7 % 5 = 2 and uses key 65. The result is interned, so equal
        /// labels share one string instance.
        /// </summary>
        private static string Decode(string text) {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++) {
                int key;
                switch (i % 5) {
                    case 0:
                        key = 79;
                        break;
                    case 1:
                        key = 16;
                        break;
                    case 2:
                        key = 65;
                        break;
                    case 3:
                        key = 85;
                        break;
                    default:
                        key = 67;
                        break;
                }
                chars[i] = (char)(chars[i] ^ key);
            }
            return string.Intern(new string(chars));
        }

        /// <summary>
        /// This serialization constructor only passes the serialization data to the base class and
        /// sets no fields itself.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        protected PresentationAddress(SerializationInfo d, StreamingContext e) : 
                base(d, e) {
        }
    }
}
